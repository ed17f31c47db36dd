/*
 * Subclasses record parameters through AddParam and supply Version; ToDictionary bundles the name,
 * version and parameters into one dictionary.
 */
using System.Collections.Generic;

namespace DRAVETIA.Event {
    public abstract class EventEntity<T> {

        private readonly string name;
        private readonly Dictionary<string, object> parameters = new Dictionary<string, object>();

        protected EventEntity(string name) {
            this.name = name;
        }

        protected abstract int Version { get; }

        protected void AddParam(string key, object value) {
            // Setting an existing key again replaces its value.
            parameters[key] = value;
        }

        public Dictionary<string, object> ToDictionary() {
            // Each call builds a new outer dictionary, but "params" is the live parameters
            // instance shared by every result.
            return new Dictionary<string, object> {
                { "name", name },
                { "version", Version },
                { "params", parameters }
            };
        }
    }
}
