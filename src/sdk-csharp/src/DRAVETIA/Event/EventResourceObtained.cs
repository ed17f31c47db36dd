/*
 * Builds the resourceObtained event at version 1. The constructor fixes flow_type to source, and
 * chainable setters add the item, flow, product and transaction fields.
 */
using System;

namespace DRAVETIA.Event {
    public sealed class EventResourceObtained : EventEntity<EventResourceObtained> {

        public EventResourceObtained()
            : base("resourceObtained") {
            // Set before any setter can run, and no setter here changes it. The consumed event
            // writes sink under this same key.
            AddParam("flow_type", "source");
        }

        protected override int Version {
            get { return 1; }
        }

        public EventResourceObtained SetItemId(string id) {
            AddParam("item_id", id);
            return this;
        }

        public EventResourceObtained SetItemType(string type) {
            AddParam("item_type", type);
            return this;
        }

        public EventResourceObtained SetItemAmount(int amount) {
            AddParam("item_amount", amount);
            return this;
        }

        public EventResourceObtained SetFlowName(string flowName) {
            AddParam("flow_name", flowName);
            return this;
        }

        /// <summary>
        /// Of the two resource events, only this one has product and transaction setters.
        /// </summary>
        public EventResourceObtained SetProductID(string productId) {
            AddParam("product_id", productId);
            return this;
        }

        /// <summary>
        /// Stored under tx_id, the same key the transaction events use for their transaction id.
        /// </summary>
        public EventResourceObtained SetTransactionID(string transactionId) {
            AddParam("tx_id", transactionId);
            return this;
        }
    }
}
