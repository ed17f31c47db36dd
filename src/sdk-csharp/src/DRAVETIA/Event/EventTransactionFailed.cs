/*
 * Builds the transactionFailed event at version 1. It carries the same scene, flow, store,
 * product, price, currency, transaction id and receipt fields as the completed and initiated
 * events, plus an error entry. Each setter passes one value to AddParam under a fixed key and
 * returns the same instance for chaining.
 */
using System;
using System.Globalization;

namespace DRAVETIA.Event {
    public sealed class EventTransactionFailed : EventEntity<EventTransactionFailed> {

        public EventTransactionFailed()
            : base("transactionFailed") {
        }

        protected override int Version {
            get { return 1; }
        }

        public EventTransactionFailed SetSceneName(string sceneName)
        {
            AddParam("scene_name", sceneName);
            return this;
        }

        public EventTransactionFailed SetFlowName(string flowName)
        {
            AddParam("flow_name", flowName);
            return this;
        }

        public EventTransactionFailed SetStoreId(string StoreId)
        {
            AddParam("store", StoreId);
            return this;
        }

        public EventTransactionFailed SetProductId(string productId)
        {
            AddParam("product_id", productId);
            return this;
        }

        public EventTransactionFailed SetProductName(string productName)
        {
            AddParam("product_name", productName);
            return this;
        }

        /// <summary>
        /// The price is taken as an int and stored under product_price unchanged.
        /// </summary>
        public EventTransactionFailed SetProductPrice(int productPrice)
        {
            AddParam("product_price", productPrice);
            return this;
        }

        public EventTransactionFailed SetCurrencyType(string currencyType)
        {
            AddParam("currency_type", currencyType);
            return this;
        }

        /// <summary>
        /// Stored under tx_id, the key shared with the other transaction events and the
        /// resource-obtained event.
        /// </summary>
        public EventTransactionFailed SetTransactionId(string transactionId)
        {
            AddParam("tx_id", transactionId);
            return this;
        }

        /// <summary>
        /// The error is stored as a string under tx_error, whatever form the caller's response
        /// originally had, and only this transaction event has that key.
        /// </summary>
        public EventTransactionFailed SetTransactionErrorCode(string errorResponse)
        {
            AddParam("tx_error", errorResponse);
            return this;
        }

        /// <summary>
        /// Local times are converted to UTC first, while Utc and Unspecified values are formatted
        /// as they are, and all of them end in a literal Z. The invariant culture keeps the output
        /// independent of the thread's culture. For example, 09:30:15.400 local in a zone one hour
        /// ahead of UTC becomes 08:30:15Z, and the fraction is dropped.
        /// </summary>
        public EventTransactionFailed SetReceiptDate(DateTime date)
        {
            AddParam("receipt_date", (date.Kind == DateTimeKind.Local ? date.ToUniversalTime() : date).ToString("yyyy-MM-ddTHH:mm:ssZ", CultureInfo.InvariantCulture));
            return this;
        }

        public EventTransactionFailed SetReceiptInfo(string info)
        {
            AddParam("receipt_info", info);
            return this;
        }
    }
}
