/*
 * Finds serial ports through WMI and sets up the base port for them. The constructor gives the
 * base class a 120 wait time and a buffer of the largest incoming size, then lists the ports and
 * publishes them in a ServerSettingEvent. Discovery keeps the Plug and Play entities of one device
 * class whose caption holds a fixed text, and cuts each port name out of its caption.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.IO.Ports;
using System.Management;
using Server.Events;

namespace Server
{
    public class Usb : ComPort
    {
        #region CONSTANTS
        private const int ROBOT_GET_CONFIGURATION_WAIT_TIME = 120;
        #endregion

        #region METHODS
        public Usb(AutoResetEvent incoming_byte_auto_reset_event) : base(incoming_byte_auto_reset_event)
        {
            Incoming_byte_auto_reset_event = incoming_byte_auto_reset_event;
            Robot_get_configuration_wait_time = ROBOT_GET_CONFIGURATION_WAIT_TIME;
            Incomming_buffer = new byte[COM_INCOMING_BUFFER_BYTES_NUMBER_MAX];
            Ports_name = Get_available_port_names();
            Manager.Publish(new ServerSettingEvent() { Server_com_ports = Ports_name });
        }
        public override List<string> Get_available_port_names()
        {
            List<string> list = new List<string>();
            using ManagementObjectSearcher searcher = new ManagementObjectSearcher("root\\cimv2", "SELECT * FROM Win32_PnPEntity WHERE ClassGuid=\"{4d36e978-e325-11ce-bfc1-08002be10318}\"");
            using ManagementObjectCollection devices = searcher.Get();

            foreach (ManagementObject queryObj in devices)
            {
                // Each object is let go at the end of its pass, as are the collection and the
                // searcher at the end of the method.
                using ManagementObject device = queryObj;
                if (queryObj["Caption"].ToString().Contains("STMicro"))
                {
                    int paramPosition = queryObj["Caption"].ToString().IndexOf("(COM");
                    // Takes the text from just after "(" up to the last character: "Device (COM7)"
                    // gives start 8 and length 13 - 7 - 2 = 4, so "COM7". With no "(COM" the index
                    // is -1, so the caption minus its last character is kept.
                    list.Add((queryObj["Caption"].ToString()).Substring(paramPosition + 1 , (queryObj["Caption"].ToString()).Length - paramPosition - 2));
                }
            }
            return list;
        }
        public override List<string> Get_ports_name()
        {
            Ports_name = Get_available_port_names();
            // The refreshed list is stored in Ports_name with any repeats; only the returned copy
            // is made distinct.
            return Ports_name.Distinct().ToList();
        }
        #endregion
    }
}
