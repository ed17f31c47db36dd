/*
 * Builds four sample events through chained setters and prints each one as name, version and
 * comma-joined key=value parameters, for example "tutorialStepPassed v1: tutorial_step=3".
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DRAVETIA.Event;

namespace DRAVETIA.Example {
    public static class Program {

        public static void Main() {
            Print(new EventTutorialStepPassed().SetTutorialStepNumber(3).ToDictionary());
            Print(new EventLevelUp().SetPreviousUserLevel(4).SetCurrentUserLevel(5).ToDictionary());
            Print(new EventResourceObtained().SetItemId("gem").SetItemAmount(50).SetProductID("pack1").ToDictionary());
            Print(new EventTransactionCompleted().SetProductId("pack1").SetProductPrice(199)
                .SetReceiptDate(new DateTime(2026, 12, 11, 2, 21, 9)).ToDictionary());
        }

        private static void Print(Dictionary<string, object> ev) {
            // The cast holds because ToDictionary stores the event's own parameter dictionary
            // under "params"; an event with no parameters prints nothing after the colon.
            var parameters = (Dictionary<string, object>)ev["params"];
            Console.WriteLine("{0} v{1}: {2}", ev["name"], ev["version"],
                string.Join(", ", parameters.Select(p => p.Key + "=" + p.Value)));
        }
    }
}
