/*
 * Adds nothing to EventEntity; derived events pass their name straight through.
 */
namespace DRAVETIA.Event {
    public abstract class EventDUEntity<T> : EventEntity<T> {

        protected EventDUEntity(string name)
            : base(name) {
        }
    }
}
