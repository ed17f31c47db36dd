/*
 * Builds the giftReceived event at version 1, describing a gift from another user. Each of its
 * five setters passes one value to AddParam under a fixed key and returns the same instance for
 * chaining.
 */
using System;

namespace DRAVETIA.Event {
    public sealed class EventGiftReceived : EventEntity<EventGiftReceived> {

        public EventGiftReceived()
            : base("giftReceived") {
        }

        protected override int Version {
            get { return 1; }
        }

        /// <summary>
        /// Stored under network, the same key that the gift-sent and friend-invited events use.
        /// </summary>
        public EventGiftReceived SetNetworkId(string id) {
            AddParam("network", id);
            return this;
        }

        public EventGiftReceived SetSenderUserId(string userId) {
            AddParam("sender_user_id", userId);
            return this;
        }

        public EventGiftReceived SetSenderUserName(string userName) {
            AddParam("sender_user_name", userName);
            return this;
        }

        public EventGiftReceived SetGiftType(string giftType) {
            AddParam("gift_type", giftType);
            return this;
        }

        /// <summary>
        /// The amount is passed as an int, not as a string.
        /// </summary>
        public EventGiftReceived SetGiftAmount(int amount) {
            AddParam("gift_amount", amount);
            return this;
        }
    }
}
