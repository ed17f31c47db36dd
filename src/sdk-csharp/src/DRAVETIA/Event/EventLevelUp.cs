/*
 * Builds the levelUp event at version 1, with chainable setters for the previous and current user
 * levels.
 */
using System;

namespace DRAVETIA.Event {
    public sealed class EventLevelUp : EventEntity<EventLevelUp> {

        public EventLevelUp()
            : base("levelUp") {
        }

        protected override int Version {
            get { return 1; }
        }

        /// <summary>
        /// Both levels are ints and are sent under keys ending in _level_id.
        /// </summary>
        public EventLevelUp SetPreviousUserLevel(int previousLevel) {
            AddParam("previous_level_id", previousLevel);
            return this;
        }

        public EventLevelUp SetCurrentUserLevel(int currentLevel) {
            AddParam("current_level_id", currentLevel);
            return this;
        }
    }
}
