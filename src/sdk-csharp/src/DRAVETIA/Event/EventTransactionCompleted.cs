/*
 * Builds the transactionCompleted event at version 1. Chainable setters each pass one value to
 * AddParam under a fixed key, covering scene, flow, store, product, price, currency, transaction
 * id and receipt data. Only the receipt date is transformed before it is stored.
 */
using System;
using System.Globalization;

namespace DRAVETIA.Event {
    public sealed class EventTransactionCompleted : EventEntity<EventTransactionCompleted> {

        public EventTransactionCompleted()
            : base("transactionCompleted") {
        }

        protected override int Version {
            get { return 1; }
        }

        public EventTransactionCompleted SetSceneName(string sceneName) {
            AddParam("scene_name", sceneName);
            return this;
        }
        
        public EventTransactionCompleted SetFlowName(string flowName) {
            AddParam("flow_name", flowName);
            return this;
        }

        /// <summary>
        /// The store id is stored under the plain key store.
        /// </summary>
        public EventTransactionCompleted SetStoreId(string storeId) {
            AddParam("store", storeId);
            return this;
        }

        public EventTransactionCompleted SetProductId(string productId) {
            AddParam("product_id", productId);
            return this;
        }

        public EventTransactionCompleted SetProductName(string productName) {
            AddParam("product_name", productName);
            return this;
        }

        /// <summary>
        /// The price is taken as an int, and no conversion happens here.
        /// </summary>
        public EventTransactionCompleted SetProductPrice(int productPrice) {
            AddParam("product_price", productPrice);
            return this;
        }

        public EventTransactionCompleted SetCurrencyType(string currencyType) {
            AddParam("currency_type", currencyType);
            return this;
        }
        
        public EventTransactionCompleted SetTransactionId(string transactionId) {
            AddParam("tx_id", transactionId);
            return this;
        }

        /// <summary>
        /// A Local time is converted to UTC first. Utc and Unspecified values are formatted
        /// unchanged, yet all of them get the literal Z suffix. The invariant culture keeps the
        /// digits and separators fixed. For example, a local 14:05:09.750 in a zone two hours ahead
        /// of UTC is written with the time 12:05:09Z, and the fraction is dropped.
        /// </summary>
        public EventTransactionCompleted SetReceiptDate(DateTime date) {
            AddParam("receipt_date", (date.Kind == DateTimeKind.Local ? date.ToUniversalTime() : date).ToString("yyyy-MM-ddTHH:mm:ssZ", CultureInfo.InvariantCulture));
            return this;
        }

        public EventTransactionCompleted SetReceiptInfo(string info) {
            AddParam("receipt_info", info);
            return this;
        }
    }
}
