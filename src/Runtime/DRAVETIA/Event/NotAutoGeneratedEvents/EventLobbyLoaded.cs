/*
 * Defines the lobbyLoaded event, which reports version 1 and adds no parameters of its own.
 */
using System;

namespace DRAVETIA.Event
{
    public class EventLobbyLoaded : EventEntity<EventLobbyLoaded>
    {
        public EventLobbyLoaded() : base("lobbyLoaded")
        {

        }

        protected override int Version
        {
            get { return 1; }
        }
    }
}
