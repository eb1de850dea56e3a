using System;
using Server.API;

// The client program's part: it listens to the server's events and prints them.
PublisherAPI.Server_event += (sender, e) => Console.WriteLine(e.GetType().Name);
