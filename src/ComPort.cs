using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Linq;
using System.Threading;
using static Server.GlobalVariables;

namespace Server
{
    /// <summary>
    /// One serial port: it opens the port by name, writes to it, and frames what comes in into
    /// packets for the device that owns the port. Every outgoing packet goes through the one
    /// Outgoing_packets_queue, whose sender thread writes it to the item's port.
    /// </summary>
    public class ComPort
    {
        #region CONSTANTS
        public const int COM_INCOMING_BUFFER_BYTES_NUMBER_MAX = 4096;
        private const int COM_BAUD_RATE = 115200;
        private const byte COM_LONG_PACKET_FORMAT = 0x01;
        #endregion

        #region Varibles
        public static readonly OutgoingPacketsQueue Outgoing_packets_queue = new OutgoingPacketsQueue();
        private static Thread Packets_sender_thread;

        public AutoResetEvent Incoming_byte_auto_reset_event;
        public int Robot_get_configuration_wait_time;
        public byte[] Incomming_buffer = new byte[COM_INCOMING_BUFFER_BYTES_NUMBER_MAX];
        private int Incomming_count;
        public List<string> Ports_name = new List<string>();
        public string Port_name;
        // The device whose packets come in on this port.
        public DeviceTypeAPI Owner;
        private SerialPort Serial_port;
        #endregion

        #region METHODS
        public ComPort(AutoResetEvent incoming_byte_auto_reset_event)
        {
            Incoming_byte_auto_reset_event = incoming_byte_auto_reset_event;
            Start_packets_sender();
        }

        private static void Start_packets_sender()
        {
            lock (Outgoing_packets_queue)
            {
                if (Packets_sender_thread == null)
                {
                    // Replies come in through thread-pool callbacks while the senders wait for them
                    // on pool threads; with a pool as small as the machine's cores, the callbacks
                    // would queue behind those waits until they time out.
                    ThreadPool.GetMinThreads(out int worker_threads, out int completion_port_threads);
                    ThreadPool.SetMinThreads(Math.Max(worker_threads, 32), completion_port_threads);
                    Packets_sender_thread = new Thread(Packets_sender) { IsBackground = true, Name = "Packets sender" };
                    Packets_sender_thread.Start();
                }
            }
        }

        // Sends the queued packets, highest priority first; a packet whose time ran out is dropped.
        private static void Packets_sender()
        {
            while (true)
            {
                Outgoing_packets_queue.m_outgoing_communication_auto_reset_event.WaitOne(100);

                int index;
                while ((index = Outgoing_packets_queue.Index_get_by_priority()) >= 0)
                {
                    bool is_timeout = Outgoing_packets_queue.Item_is_timeout(index);
                    OutgoingPacketsQueue.OutgoingPacketsQueueItem item = Outgoing_packets_queue.Dequeue(index);
                    if (item != null && !is_timeout)
                    {
                        ((ComPort)item.Communication).Write(item.Values, 0, item.Values.Length);
                    }
                }
            }
        }

        public virtual void Incoming_Handler(object sender, SerialDataReceivedEventArgs e)
        {
            try
            {
                SerialPort port = sender as SerialPort;
                lock (Incomming_buffer)
                {
                    int bytes_to_read = Math.Min(port.BytesToRead, Incomming_buffer.Length - Incomming_count);
                    Incomming_count += port.Read(Incomming_buffer, Incomming_count, bytes_to_read);
                    Take_packets();
                }
            }
            catch (Exception ex)
            {
                Manager.Catch_exception(ex, "Incoming_Handler");
            }
        }

        // Hands each whole packet in the buffer to the owner and keeps the rest for the next read.
        // Bytes before a preamble are skipped, and so is a preamble whose size or checksum does not
        // hold, or that is still waiting for its bytes while a whole packet stands after it.
        private void Take_packets()
        {
            int start = 0;
            while (start < Incomming_count)
            {
                int size = (Incomming_buffer[start] == API_MSG_PREAMBLE) ? Packet_size_at(start) : 0;
                if (size < 0)
                {
                    int next = start + 1;
                    while (next < Incomming_count && !(Incomming_buffer[next] == API_MSG_PREAMBLE && Packet_size_at(next) > 0))
                    {
                        next++;
                    }
                    if (next == Incomming_count)
                    {
                        break;
                    }
                    start = next;
                    continue;
                }
                if (size == 0)
                {
                    start++;
                    continue;
                }

                byte[] packet = new byte[size];
                Array.Copy(Incomming_buffer, start, packet, 0, size);
                start += size;

                Owner?.Analyze_incoming_packet(packet);
                Incoming_byte_auto_reset_event?.Set();
            }

            Array.Copy(Incomming_buffer, start, Incomming_buffer, 0, Incomming_count - start);
            Incomming_count -= start;
        }

        // The size of the whole packet whose preamble is at index: 0 where the bytes there cannot
        // start a packet, -1 while not all of it has come.
        private int Packet_size_at(int index)
        {
            int available = Incomming_count - index;
            if (available < COM_LONG_PACKET_INDEX_MESSAGE_ID)
            {
                return -1;
            }

            bool is_long = Incomming_buffer[index + COM_LONG_PACKET_INDEX_MESSAGE_FORMAT] == COM_LONG_PACKET_FORMAT;
            int size = is_long ? GlobalFunctions.Convert_byte_array_to_ushort_value(Incomming_buffer, index + COM_LONG_PACKET_INDEX_MESSAGE_SIZE_1) : Incomming_buffer[index + COM_PACKET_INDEX_MESSAGE_SIZE];
            int size_min = (is_long ? COM_LONG_PACKET_INDEX_START_DATA : COM_PACKET_INDEX_INDICATION_2 + 1) + 1;
            if (size < size_min || size > Incomming_buffer.Length)
            {
                return 0;
            }
            if (available < size)
            {
                return -1;
            }

            int checksum = 0;
            for (int i = index; i < index + size - 1; i++)
            {
                checksum += Incomming_buffer[i];
            }
            return ((byte)checksum == Incomming_buffer[index + size - 1]) ? size : 0;
        }

        // Selects the port by name and opens it.
        public virtual void Connect(string port_name)
        {
            Port_name = port_name;
            Try_open();
        }

        public virtual List<string> Get_available_port_names()
        {
            return SerialPort.GetPortNames().ToList();
        }

        public virtual List<string> Get_ports_name()
        {
            return Ports_name;
        }

        public bool Try_open()
        {
            try
            {
                if (Serial_port != null && Serial_port.PortName != Port_name)
                {
                    Close();
                }
                if (Serial_port == null)
                {
                    Serial_port = new SerialPort(Port_name, COM_BAUD_RATE);
                    Serial_port.DataReceived += Incoming_Handler;
                }
                if (!Serial_port.IsOpen)
                {
                    Serial_port.Open();
                }
            }
            catch (Exception)
            {
                Close();
            }
            return Is_open();
        }

        public void Open(int retries, bool publish_error)
        {
            for (int retry = 0; retry < retries && !Try_open(); retry++)
            {
                Thread.Sleep(100);
            }
            if (!Is_open() && publish_error)
            {
                Manager.Send_notifications("The port " + Port_name + " cannot be opened.");
            }
        }

        public bool Is_open()
        {
            return Serial_port != null && Serial_port.IsOpen;
        }

        public void Close()
        {
            if (Serial_port != null)
            {
                Serial_port.DataReceived -= Incoming_Handler;
                Serial_port.Dispose();
                Serial_port = null;
            }
        }

        public bool Write(byte[] buffer, int offset, int count)
        {
            try
            {
                if (!Try_open())
                {
                    return false;
                }
                Serial_port.Write(buffer, offset, count);
                return true;
            }
            catch (Exception ex)
            {
                // The next write opens the port again, e.g. when the device came back.
                Close();
                Manager.Catch_exception(ex, "Write");
                return false;
            }
        }
        #endregion
    }
}
