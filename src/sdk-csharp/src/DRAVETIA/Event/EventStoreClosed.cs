using System;

namespace DRAVETIA.Event {
    /// <summary>
    /// Event named storeClosed with no setters of its own; version 1.
    /// </summary>
    public sealed class EventStoreClosed : EventEntity<EventStoreClosed> {

        public EventStoreClosed()
            : base("storeClosed") {
        }

        protected override int Version {
            get { return 1; }
        }
    }
}
