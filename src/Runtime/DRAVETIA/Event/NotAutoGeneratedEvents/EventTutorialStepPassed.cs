/*
 * Defines the tutorialStepPassed event at version 1, with one chainable setter for the step
 * number.
 */
using System;

namespace DRAVETIA.Event {
    public class EventTutorialStepPassed : EventEntity<EventTutorialStepPassed>
    {
        public EventTutorialStepPassed()
            : base("tutorialStepPassed") {
        }

        protected override int Version {
            get { return 1; }
        }

        /// <summary>
        /// Stores the step number as an int under the tutorial_step key, then returns this instance
        /// so further calls can chain.
        /// </summary>
        public EventTutorialStepPassed SetTutorialStepNumber(int stepNumber) {
            AddParam("tutorial_step", stepNumber);
            return this;
        }
    }
}
