/*
 * Builds the friendInvited event at version 1. Each setter hands one value to AddParam under a
 * fixed key and returns the same instance, so the calls chain in any order.
 */
using System;

namespace DRAVETIA.Event {
    public sealed class EventFriendInvited : EventEntity<EventFriendInvited> {

        public EventFriendInvited()
            : base("friendInvited") {
        }

        protected override int Version {
            get { return 1; }
        }

        /// <summary>
        /// The id is stored under the key network, not network_id.
        /// </summary>
        public EventFriendInvited SetNetworkId(string id) {
            AddParam("network", id);
            return this;
        }

        public EventFriendInvited SetNetworkUserId(string userId) {
            AddParam("network_user_id", userId);
            return this;
        }

        public EventFriendInvited SetNetworkUserName(string userName) {
            AddParam("network_user_name", userName);
            return this;
        }
    }
}
