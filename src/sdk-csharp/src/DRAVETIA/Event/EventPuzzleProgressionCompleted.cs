/*
 * Builds the puzzleProgressionCompleted event at version 1 for a finished puzzle level. Each
 * chainable setter puts one int or dictionary value under a fixed key through AddParam.
 */
using System;
using System.Collections.Generic;

namespace DRAVETIA.Event {
    public sealed class EventPuzzleProgressionCompleted : EventEntity<EventPuzzleProgressionCompleted> {

        public EventPuzzleProgressionCompleted()
            : base("puzzleProgressionCompleted") {
     }

        protected override int Version {
            get { return 1; }
        }
        
        /// <summary>
        /// The level id goes under puzzle_id, the same key that the started and failed puzzle
        /// events use.
        /// </summary>
        public EventPuzzleProgressionCompleted SetLevelId(int levelId) {
            AddParam("puzzle_id", levelId);
            return this;
        }
        
        public EventPuzzleProgressionCompleted SetPlayerScore(int score) {
            AddParam("player_score", score);
            return this;
        }
        
        /// <summary>
        /// The star count is recorded only on the completed event, and the failed event has no
        /// matching setter.
        /// </summary>
        public EventPuzzleProgressionCompleted SetPlayerAchievedStars(int starsAmount) {
            AddParam("player_achieved_stars", starsAmount);
            return this;
        }
        
        public EventPuzzleProgressionCompleted SetPlayerMovesAmount(int movesAmount) {
            AddParam("player_moves_amount", movesAmount);
            return this;
        }
        
        public EventPuzzleProgressionCompleted SetPlayedTime(int playedTime) {
            AddParam("played_time", playedTime);
            return this;
        }
        /// <summary>
        /// The dictionary is stored under power_ups_used, the same key the failed event uses. The
        /// started event reports power_ups_available instead.
        /// </summary>
        public EventPuzzleProgressionCompleted SetRemnantPowerUps(Dictionary<string, object> usedPowerUps) {
            AddParam("power_ups_used", usedPowerUps);
            return this;
        }
    }
}
