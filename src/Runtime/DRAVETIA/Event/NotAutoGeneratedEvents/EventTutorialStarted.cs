/*
 * Defines the tutorialStarted event, which reports version 1 and adds no parameters of its own.
 */
using System;

namespace DRAVETIA.Event
{
    public class EventTutorialStarted : EventEntity<EventTutorialStarted>
    {
        public EventTutorialStarted() : base("tutorialStarted")
        {

        }

        protected override int Version
        {
            get { return 1; }
        }
    }
}
