using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using static Server.GlobalVariables;

namespace Server
{
    /// <summary>
    /// The base of every device the server talks to, the robot and the test rig: its port, the
    /// long packets it sends through the outgoing queue, and the wait for their replies.
    /// </summary>
    public class DeviceTypeAPI
    {
        private const byte COM_LONG_PACKET_FORMAT = 0x01;
        private const int OUTGOING_PACKET_PRIORITY = 5;

        public ConnectionType Connection_type;
        public DeviceType Device_type;
        public ComPort Communication_device;

        // How many replies each message id has had; a sender waits for its count to grow.
        private readonly Dictionary<int, int> Responses_count = new Dictionary<int, int>();

        // Each whole packet that comes in on the device's port.
        public virtual void Analyze_incoming_packet(byte[] packet)
        {
        }

        protected void Response_received(int message_id)
        {
            lock (Responses_count)
            {
                Responses_count[message_id] = Responses_count.GetValueOrDefault(message_id) + 1;
                Monitor.PulseAll(Responses_count);
            }
        }

        /// <summary>
        /// Queues a long packet to the device; with wait_for_response, waits up to timeout ms for a
        /// reply to this message id (or its acknowledge) and tells whether one came.
        /// </summary>
        public bool Send_api_message(int message_id, List<byte> data, bool wait_for_response, int timeout, byte indication_1 = 0, byte indication_2 = 0)
        {
            if (Communication_device == null)
            {
                return false;
            }

            List<byte> packet = new List<byte> { API_MSG_PREAMBLE, COM_LONG_PACKET_FORMAT, 0, 0, (byte)Device_type, (byte)message_id, indication_1, indication_2 };
            if (data != null)
            {
                packet.AddRange(data);
            }
            int size = packet.Count + 1;
            packet[COM_LONG_PACKET_INDEX_MESSAGE_SIZE_1] = (byte)size;
            packet[COM_LONG_PACKET_INDEX_MESSAGE_SIZE_2] = (byte)(size >> 8);
            packet.Add((byte)packet.Sum(value => value));

            lock (Responses_count)
            {
                int responses_before = Responses_count.GetValueOrDefault(message_id);
                object communication = Communication_device;
                // The queue keeps the packet at most until the reply could still be awaited.
                ComPort.Outgoing_packets_queue.Enqueue(packet.ToArray(), ref communication, OUTGOING_PACKET_PRIORITY, timeout / 1000 + 1);
                if (!wait_for_response)
                {
                    return true;
                }

                Stopwatch watch = Stopwatch.StartNew();
                while (Responses_count.GetValueOrDefault(message_id) == responses_before)
                {
                    int remaining = timeout - (int)watch.ElapsedMilliseconds;
                    if (remaining <= 0)
                    {
                        return false;
                    }
                    Monitor.Wait(Responses_count, remaining);
                }
                return true;
            }
        }
    }
}
