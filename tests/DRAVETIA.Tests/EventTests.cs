/*
 * Checks that each event type's ToDictionary output carries the expected name, version and
 * parameter list. Every check goes through AssertEvent, which compares parameters in order, so
 * both setter call order and keys added without a setter matter. The three transaction events
 * share one expected parameter set built by TransactionParams. Two tests change process-wide
 * culture or time-zone settings to show the receipt date still comes out as the same UTC string,
 * and they restore those settings afterwards.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using DRAVETIA.Event;
using Xunit;

namespace DRAVETIA.Tests {
    public class EventTests {

        /// <summary>
        /// This value is built without a DateTimeKind, so it is Unspecified; the tests expect its
        /// clock digits to appear unchanged with a Z suffix, which means it is treated as already
        /// UTC.
        /// </summary>
        private static readonly DateTime Receipt = new DateTime(2026, 12, 11, 2, 21, 9);

        private static Dictionary<string, object> Params(Dictionary<string, object> ev) {
            // The cast works because ToDictionary stores the event's Dictionary<string, object>
            // under "params".
            return (Dictionary<string, object>)ev["params"];
        }

        private static void AssertEvent(Dictionary<string, object> ev, string name, int version, Dictionary<string, object> expected) {
            Assert.Equal(name, ev["name"]);
            Assert.Equal(version, ev["version"]);
            // Both sides become lists of key/value pairs compared element by element, so matching
            // keys in a different order still fail. Values use default equality, so a nested
            // dictionary must be the very same instance as the expected one.
            Assert.Equal(expected.ToList(), Params(ev).ToList());
        }

        [Fact]
        public void Tutorial() {
            // Tutorial started has no setters and must produce an empty parameter list.
            AssertEvent(new EventTutorialStarted().ToDictionary(), "tutorialStarted", 1, new Dictionary<string, object>());
            AssertEvent(new EventTutorialStepPassed().SetTutorialStepNumber(3).ToDictionary(), "tutorialStepPassed", 1,
                new Dictionary<string, object> { { "tutorial_step", 3 } });
            // Tutorial completed is the only event here expected to report version 2; all others
            // expect 1.
            AssertEvent(new EventTutorialCompleted().SetCompletionReason("finished").ToDictionary(), "tutorialCompleted", 2,
                new Dictionary<string, object> { { "complete_reason", "finished" } });
        }

        /// <summary>
        /// Each row holds an already-built event dictionary and its expected name; the theory below
        /// also expects version 1 and no parameters for all four rows.
        /// </summary>
        public static IEnumerable<object[]> ParamLessEvents() {
            yield return new object[] { new EventLobbyLoaded().ToDictionary(), "lobbyLoaded" };
            yield return new object[] { new EventMovieWatched().ToDictionary(), "movieWatched" };
            yield return new object[] { new EventStoreOpened().ToDictionary(), "storeOpened" };
            yield return new object[] { new EventStoreClosed().ToDictionary(), "storeClosed" };
        }

        [Theory]
        [MemberData(nameof(ParamLessEvents))]
        public void ParamLessEvent(Dictionary<string, object> ev, string name) {
            AssertEvent(ev, name, 1, new Dictionary<string, object>());
        }

        [Fact]
        public void Social() {
            // Setter names differ from the keys they fill; for example, SetNetworkId writes
            // "network". The expected order mirrors the call order.
            AssertEvent(new EventFriendInvited().SetNetworkId("fb").SetNetworkUserId("u1").SetNetworkUserName("Ann").ToDictionary(),
                "friendInvited", 1, new Dictionary<string, object> {
                    { "network", "fb" }, { "network_user_id", "u1" }, { "network_user_name", "Ann" } });
            AssertEvent(new EventGiftSent().SetNetworkId("fb").SetReceiverUserId("u2").SetReceiverUserName("Bob")
                .SetGiftType("life").SetGiftAmount(2).ToDictionary(),
                "giftSent", 1, new Dictionary<string, object> {
                    { "network", "fb" }, { "receiver_user_id", "u2" }, { "receiver_user_name", "Bob" },
                    { "gift_type", "life" }, { "gift_amount", 2 } });
            AssertEvent(new EventGiftReceived().SetNetworkId("fb").SetSenderUserId("u3").SetSenderUserName("Cid")
                .SetGiftType("coin").SetGiftAmount(5).ToDictionary(),
                "giftReceived", 1, new Dictionary<string, object> {
                    { "network", "fb" }, { "sender_user_id", "u3" }, { "sender_user_name", "Cid" },
                    { "gift_type", "coin" }, { "gift_amount", 5 } });
        }

        [Fact]
        public void LevelUp() {
            // Calling the previous-level setter before the current-level one gives the key order
            // previous_level_id, current_level_id.
            AssertEvent(new EventLevelUp().SetPreviousUserLevel(4).SetCurrentUserLevel(5).ToDictionary(), "levelUp", 1,
                new Dictionary<string, object> { { "previous_level_id", 4 }, { "current_level_id", 5 } });
        }

        [Fact]
        public void NetworkAttribution() {
            var extra = new Dictionary<string, object> { { "adgroup", "a1" } };
            // "clock_offset" with value 0 is expected first even though no setter for it is
            // called, so the event supplies it ahead of any setter-added key. "attribution_extra"
            // must be the same extra instance, because dictionaries compare by reference.
            AssertEvent(new EventNetworkAttribution().SetNetwork("ads").SetCampaign("winter").SetAttributionExtra(extra)
                .SetDeeplink("game://gift").ToDictionary(),
                "networkAttribution", 1, new Dictionary<string, object> {
                    { "clock_offset", 0 }, { "network", "ads" }, { "campaign", "winter" },
                    { "attribution_extra", extra }, { "deeplink", "game://gift" } });
        }

        [Fact]
        public void PuzzleProgression() {
            // Each of the two maps is passed to an event and reused in the expectation, which
            // relies on reference equality.
            var available = new Dictionary<string, object> { { "bomb", 2 } };
            var used = new Dictionary<string, object> { { "bomb", 1 } };
            AssertEvent(new EventPuzzleProgressionStarted().SetLevelId(7).SetLevelMovesAmount(30)
                .SetPowerUpsAvailable(available).ToDictionary(),
                "puzzleProgressionStarted", 1, new Dictionary<string, object> {
                    { "puzzle_id", 7 }, { "puzzle_moves_amount", 30 }, { "power_ups_available", available } });
            // SetRemnantPowerUps fills the key "power_ups_used".
            AssertEvent(new EventPuzzleProgressionCompleted().SetLevelId(7).SetPlayerScore(900).SetPlayerAchievedStars(3)
                .SetPlayerMovesAmount(25).SetPlayedTime(60).SetRemnantPowerUps(used).ToDictionary(),
                "puzzleProgressionCompleted", 1, new Dictionary<string, object> {
                    { "puzzle_id", 7 }, { "player_score", 900 }, { "player_achieved_stars", 3 },
                    { "player_moves_amount", 25 }, { "played_time", 60 }, { "power_ups_used", used } });
            // The failed event's setters run in a different order than the completed event's
            // (played time before moves), and the expected key order follows that call order.
            AssertEvent(new EventPuzzleProgressionFailed().SetLevelId(8).SetPlayerScore(100).SetPlayedTime(90)
                .SetPlayerMovesAmount(30).SetPlayerFailedReasons("no_moves").SetRemnantPowerUps(used).ToDictionary(),
                "puzzleProgressionFailed", 1, new Dictionary<string, object> {
                    { "puzzle_id", 8 }, { "player_score", 100 }, { "played_time", 90 },
                    { "player_moves_amount", 30 }, { "player_failed_reasons", "no_moves" }, { "power_ups_used", used } });
        }

        [Fact]
        public void Resources() {
            // "flow_type" is expected first with the value "sink" even though no setter sets it;
            // the obtained event below expects "source" in the same position.
            AssertEvent(new EventResourceConsumed().SetItemId("coin").SetItemType("currency").SetItemAmount(10)
                .SetFlowName("shop").ToDictionary(),
                "resourceConsumed", 1, new Dictionary<string, object> {
                    { "flow_type", "sink" }, { "item_id", "coin" }, { "item_type", "currency" },
                    { "item_amount", 10 }, { "flow_name", "shop" } });
            // SetProductID and SetTransactionID fill the keys "product_id" and "tx_id".
            AssertEvent(new EventResourceObtained().SetItemId("gem").SetItemType("currency").SetItemAmount(50)
                .SetFlowName("purchase").SetProductID("pack1").SetTransactionID("tx1").ToDictionary(),
                "resourceObtained", 1, new Dictionary<string, object> {
                    { "flow_type", "source" }, { "item_id", "gem" }, { "item_type", "currency" }, { "item_amount", 50 },
                    { "flow_name", "purchase" }, { "product_id", "pack1" }, { "tx_id", "tx1" } });
        }

        /// <summary>
        /// Builds the parameter list all three transaction tests expect, in the order their setters
        /// are called. Pass null for events that have no error code.
        /// </summary>
        private static Dictionary<string, object> TransactionParams(string error) {
            var expected = new Dictionary<string, object> {
                { "scene_name", "shop" }, { "flow_name", "buy" }, { "store", "google" }, { "product_id", "pack1" },
                { "product_name", "Gems" }, { "product_price", 199 }, { "currency_type", "USD" }, { "tx_id", "tx1" } };
            // The error key sits between tx_id and receipt_date because the failed event calls
            // SetTransactionErrorCode after SetTransactionId and before SetReceiptDate.
            // TransactionParams("declined") gives eleven keys, and null gives ten.
            if (error != null) {
                expected.Add("tx_error", error);
            }
            // Receipt (02:21:09 on 11 Dec 2026) is expected as an ISO 8601 string with seconds and
            // a Z suffix.
            expected.Add("receipt_date", "2026-12-11T02:21:09Z");
            expected.Add("receipt_info", "receipt");
            return expected;
        }

        [Fact]
        public void Transactions() {
            // SetStoreId writes the key "store". The initiated and completed events share the same
            // setter chain and expectation.
            AssertEvent(new EventTransactionInitiated().SetSceneName("shop").SetFlowName("buy").SetStoreId("google")
                .SetProductId("pack1").SetProductName("Gems").SetProductPrice(199).SetCurrencyType("USD")
                .SetTransactionId("tx1").SetReceiptDate(Receipt).SetReceiptInfo("receipt").ToDictionary(),
                "transactionInitiated", 1, TransactionParams(null));
            AssertEvent(new EventTransactionCompleted().SetSceneName("shop").SetFlowName("buy").SetStoreId("google")
                .SetProductId("pack1").SetProductName("Gems").SetProductPrice(199).SetCurrencyType("USD")
                .SetTransactionId("tx1").SetReceiptDate(Receipt).SetReceiptInfo("receipt").ToDictionary(),
                "transactionCompleted", 1, TransactionParams(null));
            // The only chain that sets an error code, matching TransactionParams("declined").
            AssertEvent(new EventTransactionFailed().SetSceneName("shop").SetFlowName("buy").SetStoreId("google")
                .SetProductId("pack1").SetProductName("Gems").SetProductPrice(199).SetCurrencyType("USD")
                .SetTransactionId("tx1").SetTransactionErrorCode("declined").SetReceiptDate(Receipt)
                .SetReceiptInfo("receipt").ToDictionary(),
                "transactionFailed", 1, TransactionParams("declined"));
        }

        [Fact]
        public void SetterCalledTwiceKeepsLastValue() {
            // The second call replaces the value instead of adding a pair, leaving one entry of 3.
            // previous_level_id is absent because its setter was never called, so unset parameters
            // are not emitted.
            AssertEvent(new EventLevelUp().SetCurrentUserLevel(2).SetCurrentUserLevel(3).ToDictionary(), "levelUp", 1,
                new Dictionary<string, object> { { "current_level_id", 3 } });
        }

        [Fact]
        public void ReceiptDateIgnoresCurrentCulture() {
            // The culture is saved so the finally block can restore it; otherwise later tests on
            // this thread would inherit the changed culture.
            var culture = CultureInfo.CurrentCulture;
            // th-TH defaults to the Thai Buddhist calendar, where 2026 is shown as 2569, so a
            // culture-sensitive format would produce a different year.
            CultureInfo.CurrentCulture = new CultureInfo("th-TH");
            try {
                // All three transaction events must give the same invariant string.
                Assert.Equal("2026-12-11T02:21:09Z", Params(new EventTransactionInitiated().SetReceiptDate(Receipt).ToDictionary())["receipt_date"]);
                Assert.Equal("2026-12-11T02:21:09Z", Params(new EventTransactionCompleted().SetReceiptDate(Receipt).ToDictionary())["receipt_date"]);
                Assert.Equal("2026-12-11T02:21:09Z", Params(new EventTransactionFailed().SetReceiptDate(Receipt).ToDictionary())["receipt_date"]);
            } finally {
                CultureInfo.CurrentCulture = culture;
            }
        }

        [Fact]
        public void ReceiptDateConvertsLocalTimeToUtc() {
            // The saved value may be null; passing null back in the finally block removes the
            // variable again.
            var tz = Environment.GetEnvironmentVariable("TZ");
            Environment.SetEnvironmentVariable("TZ", "Asia/Bangkok");
            // TimeZoneInfo caches the local zone, so without this call the TZ change would not be
            // picked up.
            TimeZoneInfo.ClearCachedData();
            try {
                // Asia/Bangkok is UTC+7 with no daylight saving, so 09:21:09 local minus 7 hours
                // gives 02:21:09Z, the same string as the Receipt-based tests.
                var local = new DateTime(2026, 12, 11, 9, 21, 9, DateTimeKind.Local);
                Assert.Equal("2026-12-11T02:21:09Z", Params(new EventTransactionInitiated().SetReceiptDate(local).ToDictionary())["receipt_date"]);
                Assert.Equal("2026-12-11T02:21:09Z", Params(new EventTransactionCompleted().SetReceiptDate(local).ToDictionary())["receipt_date"]);
                Assert.Equal("2026-12-11T02:21:09Z", Params(new EventTransactionFailed().SetReceiptDate(local).ToDictionary())["receipt_date"]);
            } finally {
                Environment.SetEnvironmentVariable("TZ", tz);
                // Clears the cache again so later code sees the restored zone instead of the
                // cached Bangkok one.
                TimeZoneInfo.ClearCachedData();
            }
        }
    }
}
