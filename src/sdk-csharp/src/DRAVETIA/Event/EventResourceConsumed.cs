/*
 * Builds the resourceConsumed event at version 1, with flow_type fixed to sink and chainable
 * setters for the item id, type, amount and flow name.
 */
using System;

namespace DRAVETIA.Event {
    public sealed class EventResourceConsumed : EventEntity<EventResourceConsumed> {

        public EventResourceConsumed()
            : base("resourceConsumed") {
            // The constructor sets flow_type to sink on every instance, and no setter here changes
            // it. The obtained event writes source under the same key.
            AddParam("flow_type", "sink");
        }

        protected override int Version {
            get { return 1; }
        }

        public EventResourceConsumed SetItemId(string id) {
            AddParam("item_id", id);
            return this;
        }

        public EventResourceConsumed SetItemType(string type) {
            AddParam("item_type", type);
            return this;
        }

        public EventResourceConsumed SetItemAmount(int amount) {
            AddParam("item_amount", amount);
            return this;
        }

        public EventResourceConsumed SetFlowName(string flowName) {
            AddParam("flow_name", flowName);
            return this;
        }
    }
}
