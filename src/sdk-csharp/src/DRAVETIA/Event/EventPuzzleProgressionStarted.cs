/*
 * Builds the puzzleProgressionStarted event at version 1, recording the level id, a moves amount
 * and a dictionary of available power-ups through chainable setters.
 */
using System;
using System.Collections.Generic;

namespace DRAVETIA.Event {
    public sealed class EventPuzzleProgressionStarted : EventEntity<EventPuzzleProgressionStarted> {

        public EventPuzzleProgressionStarted()
            : base("puzzleProgressionStarted") {
        }

        protected override int Version {
            get { return 1; }
        }

        public EventPuzzleProgressionStarted SetLevelId(int levelId) {
            AddParam("puzzle_id", levelId);
            return this;
        }
        
        /// <summary>
        /// Uses puzzle_moves_amount, which is distinct from the player_moves_amount key of the
        /// completed and failed events.
        /// </summary>
        public EventPuzzleProgressionStarted SetLevelMovesAmount(int movesAmount) {
            AddParam("puzzle_moves_amount", movesAmount);
            return this;
        }
        
        /// <summary>
        /// Stored under power_ups_available, whereas the completed and failed events use
        /// power_ups_used.
        /// </summary>
        public EventPuzzleProgressionStarted SetPowerUpsAvailable(Dictionary<string, object> availablePowerUps) {
            AddParam("power_ups_available", availablePowerUps);
            return this;
        }
    }
}
