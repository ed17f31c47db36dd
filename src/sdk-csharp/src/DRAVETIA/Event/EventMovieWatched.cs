/*
 * Defines the movieWatched event, which reports version 1 and adds no parameters of its own.
 */
using System;

namespace DRAVETIA.Event {
    public sealed class EventMovieWatched : EventEntity<EventMovieWatched> {

        public EventMovieWatched()
            : base("movieWatched") {
        }

        protected override int Version {
            get { return 1; }
        }
    }
}
