/*
 * Builds the transactionInitiated event at version 1. Its chainable setters cover the same scene,
 * flow, store, product, price, currency, transaction id and receipt fields as the completed event,
 * each written under a fixed key through AddParam. The receipt date is the only value reshaped
 * before it is stored.
 */
using System;
using System.Globalization;

namespace DRAVETIA.Event {
    public sealed class EventTransactionInitiated : EventEntity<EventTransactionInitiated> {

        public EventTransactionInitiated()
            : base("transactionInitiated") {
        }

        protected override int Version {
            get { return 1; }
        }

        public EventTransactionInitiated SetSceneName(string sceneName) {
            AddParam("scene_name", sceneName);
            return this;
        }

        public EventTransactionInitiated SetFlowName(string flowName) {
            AddParam("flow_name", flowName);
            return this;
        }

        public EventTransactionInitiated SetStoreId(string storeId) {
            AddParam("store", storeId);
            return this;
        }

        public EventTransactionInitiated SetProductId(string productId) {
            AddParam("product_id", productId);
            return this;
        }

        public EventTransactionInitiated SetProductName(string productName) {
            AddParam("product_name", productName);
            return this;
        }

        /// <summary>
        /// The price is taken as an int, and no conversion happens here.
        /// </summary>
        public EventTransactionInitiated SetProductPrice(int productPrice) {
            AddParam("product_price", productPrice);
            return this;
        }

        public EventTransactionInitiated SetCurrencyType(string currencyType) {
            AddParam("currency_type", currencyType);
            return this;
        }
        
        public EventTransactionInitiated SetTransactionId(string transactionId) {
            AddParam("tx_id", transactionId);
            return this;
        }

        /// <summary>
        /// A Local time is converted to UTC before formatting. Utc and Unspecified values pass
        /// through unchanged, and every result ends in a literal Z. The invariant culture fixes the
        /// digits and separators. For example, a local 23:10:05.900 in a zone three hours behind
        /// UTC becomes 02:10:05Z on the following day, with the fraction dropped.
        /// </summary>
        public EventTransactionInitiated SetReceiptDate(DateTime date) {
            AddParam("receipt_date", (date.Kind == DateTimeKind.Local ? date.ToUniversalTime() : date).ToString("yyyy-MM-ddTHH:mm:ssZ", CultureInfo.InvariantCulture));
            return this;
        }

        public EventTransactionInitiated SetReceiptInfo(string info) {
            AddParam("receipt_info", info);
            return this;
        }
    }
}
