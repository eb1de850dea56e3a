using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Threading;

namespace Server
{
    public class ComPort
    {
        public const int COM_INCOMING_BUFFER_BYTES_NUMBER_MAX = 4096;
        public AutoResetEvent Incoming_byte_auto_reset_event;
        public int Robot_get_configuration_wait_time;
        public byte[] Incomming_buffer;
        public List<string> Ports_name;

        public ComPort(AutoResetEvent incoming_byte_auto_reset_event)
        {
            Incoming_byte_auto_reset_event = incoming_byte_auto_reset_event;
        }

        public virtual void Incoming_Handler(object sender, SerialDataReceivedEventArgs e)
        {
            throw new NotImplementedException("Serial ports and the stand-ins: USB port discovery, the BLE dongle's scan and connect");
        }

        public virtual void Connect(string name)
        {
            throw new NotImplementedException("Serial ports and the stand-ins: USB port discovery, the BLE dongle's scan and connect");
        }

        public virtual List<string> Get_available_port_names()
        {
            throw new NotImplementedException("Serial ports and the stand-ins: USB port discovery, the BLE dongle's scan and connect");
        }

        public virtual List<string> Get_ports_name()
        {
            throw new NotImplementedException("Serial ports and the stand-ins: USB port discovery, the BLE dongle's scan and connect");
        }

        public bool Try_open()
        {
            throw new NotImplementedException("Serial ports and the stand-ins: USB port discovery, the BLE dongle's scan and connect");
        }

        public void Open(int retries, bool publish_error)
        {
            throw new NotImplementedException("Serial ports and the stand-ins: USB port discovery, the BLE dongle's scan and connect");
        }

        public bool Is_open()
        {
            throw new NotImplementedException("Serial ports and the stand-ins: USB port discovery, the BLE dongle's scan and connect");
        }

        public bool Write(byte[] buffer, int offset, int count)
        {
            throw new NotImplementedException("Serial ports and the stand-ins: USB port discovery, the BLE dongle's scan and connect");
        }
    }
}
