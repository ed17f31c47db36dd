/*
 * Builds the puzzleProgressionFailed event at version 1. It shares the puzzle_id, player_score,
 * played_time, player_moves_amount and power_ups_used keys with the completed event. It also adds
 * a failure-reasons string and has no stars setter.
 */
using System;
using System.Collections.Generic;

namespace DRAVETIA.Event {
    public sealed class EventPuzzleProgressionFailed : EventEntity<EventPuzzleProgressionFailed> {

        public EventPuzzleProgressionFailed()
            : base("puzzleProgressionFailed") {
        }

        protected override int Version {
            get { return 1; }
        }

        public EventPuzzleProgressionFailed SetLevelId(int levelId) {
            AddParam("puzzle_id", levelId);
            return this;
        }
        
        public EventPuzzleProgressionFailed SetPlayerScore(int score) {
            AddParam("player_score", score);
            return this;
        }
        
        public EventPuzzleProgressionFailed SetPlayedTime(int playedTime) {
            AddParam("played_time", playedTime);
            return this;
        }
        
        public EventPuzzleProgressionFailed SetPlayerMovesAmount(int movesAmount) {
            AddParam("player_moves_amount", movesAmount);
            return this;
        }
        
        /// <summary>
        /// All reasons travel as one string under player_failed_reasons, so any joining of several
        /// reasons is left to the caller.
        /// </summary>
        public EventPuzzleProgressionFailed SetPlayerFailedReasons(string failReasons) {
            AddParam("player_failed_reasons", failReasons);
            return this;
        }
        
        /// <summary>
        /// Stores the dictionary under power_ups_used, matching the completed event's key.
        /// </summary>
        public EventPuzzleProgressionFailed SetRemnantPowerUps(Dictionary<string, object> usedPowerUps) {
            AddParam("power_ups_used", usedPowerUps);
            return this;
        }
    }
}
