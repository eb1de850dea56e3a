using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Server.API;
using Server.Events;
using Xunit;

// Manager and Testing keep their state in statics, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Server.Tests
{
    // Collects what the server publishes while a test runs, as the client program would.
    public sealed class EventLog : IDisposable
    {
        public readonly List<BaseEventArgs> Events = new List<BaseEventArgs>();

        public EventLog()
        {
            PublisherAPI.Server_event += On_event;
        }

        private void On_event(object sender, BaseEventArgs e)
        {
            lock (Events) Events.Add(e);
        }

        public List<T> Of<T>() where T : BaseEventArgs
        {
            lock (Events) return Events.OfType<T>().ToList();
        }

        public void Dispose()
        {
            PublisherAPI.Server_event -= On_event;
        }

        // A long packet as the robot sends it.
        public static byte[] Long_packet(byte message_id, params byte[] data)
        {
            List<byte> packet = new List<byte> { 0xAA, 0x01, (byte)(9 + data.Length), 0, 0, message_id, 0, 0 };
            packet.AddRange(data);
            packet.Add((byte)packet.Sum(b => b));
            return packet.ToArray();
        }

        // A table shaped like a SQL result: each column takes the type of its first non-null value.
        public static DataTable Table(string[] columns, params object[][] rows)
        {
            DataTable table = new DataTable();
            for (int c = 0; c < columns.Length; c++)
            {
                object sample = rows.Select(row => row[c]).FirstOrDefault(value => value != null);
                table.Columns.Add(columns[c], sample?.GetType() ?? typeof(object));
            }
            foreach (object[] row in rows)
            {
                table.Rows.Add(row.Select(value => value ?? DBNull.Value).ToArray());
            }
            return table;
        }
    }
}
