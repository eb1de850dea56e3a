using System;
using Server.Events;

namespace Server.API
{
    // The event bus between the server and the client program that hosts it: the client
    // subscribes to Server_event, and Manager.Publish raises it for every event.
    public static class PublisherAPI
    {
        public static event EventHandler<BaseEventArgs> Server_event;

        public static void Raise_event(BaseEventArgs e)
        {
            Server_event?.Invoke(e.Sender, e);
        }
    }
}
