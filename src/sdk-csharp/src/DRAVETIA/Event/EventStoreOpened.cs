using System;

namespace DRAVETIA.Event {
    /// <summary>
    /// Event named storeOpened with no setters of its own; version 1.
    /// </summary>
    public sealed class EventStoreOpened : EventEntity<EventStoreOpened> {

        public EventStoreOpened()
            : base("storeOpened") {
        }

        protected override int Version {
            get { return 1; }
        }
    }
}
