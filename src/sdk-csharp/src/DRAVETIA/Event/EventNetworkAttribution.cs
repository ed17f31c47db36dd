/*
 * Builds the networkAttribution event at version 1 and derives from EventDUEntity rather than
 * EventEntity. Its constructor records a clock offset up front. Chainable setters then add the
 * network, the campaign, a dictionary of extra attribution data and a deeplink.
 */
using System;
using System.Collections.Generic;

namespace DRAVETIA.Event {
    public sealed class EventNetworkAttribution : EventDUEntity<EventNetworkAttribution> {

        public EventNetworkAttribution()
            : base("networkAttribution") {
            // Every instance starts with clock_offset already set. Because GetClockOffset returns
            // 0, the stored value is 0.
            AddParam("clock_offset", this.GetClockOffset());
        }

        protected override int Version {
            get { return 1; }
        }

        public EventNetworkAttribution SetNetwork(string network) {
            AddParam("network", network);
            return this;
        }

        public EventNetworkAttribution SetCampaign(string campaign) {
            AddParam("campaign", campaign);
            return this;
        }

        public EventNetworkAttribution SetAttributionExtra(Dictionary<string, object> attributionExtra) {
            AddParam("attribution_extra", attributionExtra);
            return this;
        }

        public EventNetworkAttribution SetDeeplink(string deeplink) {
            AddParam("deeplink", deeplink);
            return this;
        }

        /// <summary>
        /// Returns the constant 0 and reads no state.
        /// </summary>
        private int GetClockOffset() {
            return 0;
        }
    }
}
