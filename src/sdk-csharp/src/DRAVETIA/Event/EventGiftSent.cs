/*
 * Builds the giftSent event at version 1. Its chainable setters mirror the gift-received event,
 * except that they record the receiver instead of the sender.
 */
using System;

namespace DRAVETIA.Event {
    public sealed class EventGiftSent : EventEntity<EventGiftSent> {

        public EventGiftSent()
            : base("giftSent") {
        }

        protected override int Version {
            get { return 1; }
        }

        public EventGiftSent SetNetworkId(string id) {
            AddParam("network", id);
            return this;
        }

        /// <summary>
        /// Receiver keys take the place of the gift-received event's sender keys, while gift_type
        /// and gift_amount are shared.
        /// </summary>
        public EventGiftSent SetReceiverUserId(string userId) {
            AddParam("receiver_user_id", userId);
            return this;
        }

        public EventGiftSent SetReceiverUserName(string userName) {
            AddParam("receiver_user_name", userName);
            return this;
        }

        public EventGiftSent SetGiftType(string giftType) {
            AddParam("gift_type", giftType);
            return this;
        }

        public EventGiftSent SetGiftAmount(int amount) {
            AddParam("gift_amount", amount);
            return this;
        }
    }
}
