/*
 * Finds robots by name and controls the link to them over a serial port, using text commands that
 * start with "$". Scan empties the name list, turns search mode on, sends the scan command and
 * waits 2.5 s. During that wait Incoming_Handler runs on the serial event and adds comma-separated
 * names to the same list, which Scan then returns. Connect turns search mode off, so later bytes
 * go to the base handler, and sends the chosen name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using System.IO.Ports;
using System.Management;
using System.Net.Sockets;
using Newtonsoft.Json;
using Server.Events;

namespace Server
{
    public class BLE : ComPort
    {
        public const string BLE_JAVASCRIPT_BAT_FILE = "C:/RenbeLio/Robotools/Project/Files/Robotools Ble/synodor_ble_service.bat";
        public const string BLE_FIXED_COMPORT = "COM101";

        /// <summary>
        /// While true, incoming serial data is read as a scan reply; while false it goes to the
        /// base handler. Scan sets it and Connect clears it, while Disconnect and Terminate leave
        /// it as it is.
        /// </summary>
        public bool Search_enable;
        public List<string> Robot_ble_list;

        private const int ROBOT_GET_CONFIGURATION_BLE_WAIT_TIME = 300;

        // ***************************** Methods *****************************
        public BLE(AutoResetEvent incoming_byte_auto_reset_event) : base(incoming_byte_auto_reset_event)
        {
            Robot_ble_list = new List<string>();
            Search_enable = false;
            // Gives the base class a wait time of 300, where the USB port uses 120.
            Robot_get_configuration_wait_time = ROBOT_GET_CONFIGURATION_BLE_WAIT_TIME;
        }

        public override void Incoming_Handler(object sender, SerialDataReceivedEventArgs e)
        {
            try
            {

                if (Search_enable)
                {
                    // The names gather over every serial event of the scan; Scan empties the list
                    // when it starts.
                    SerialPort sp = sender as SerialPort;
                    string indata = sp.ReadExisting();

                    // For example "ab,Robot_01,x??yz" yields "ab", dropped as too short,
                    // "Robot_01", kept, and "x??yz", dropped for its "??".
                    List<string> s_list = indata.Split(',').ToList();
                    foreach (string s in s_list)
                    {
                        try
                        {
                            // Names containing "??" or of five characters or fewer are dropped, as
                            // are repeats.
                            if ((s != null) && !Robot_ble_list.Contains(s) && !s.Contains("??") && s.Count() > 5)
                            {
                                Robot_ble_list.Add(s);
                            }
                        }
                        catch (Exception)
                        {

                        }
                    }
                    Robot_ble_list = Robot_ble_list.Distinct().ToList();
                }
                else { base.Incoming_Handler(sender, e); }
            }
            catch (Exception ex)
            {
                Manager.Catch_exception(ex, "Incoming_Handler");
            }
        }

        public List<string> Scan()
        {
            try
            {
                Robot_ble_list = new List<string>();
                Search_enable = true;

                // Six bytes hold the five ASCII letters, so the command goes out followed by one
                // zero byte; the other commands are sent without it.
                byte[] buffer = new byte[6];
                Encoding.ASCII.GetBytes("$SCAN", 0, 5, buffer, 0);

                Try_open();
                Write(buffer, 0, 6);
                // Replies arrive on the serial event, so this pause is the window in which names
                // are gathered before the list is returned. Search mode stays on after Scan
                // returns, until Connect clears it.
                Thread.Sleep(2500);
            }
            catch (Exception e)
            {
                Manager.Catch_exception(e, "Scan");
            }
            return Robot_ble_list;
        }

        public override void Connect(string robot_name)
        {
            Search_enable = false;
            byte[] buffer = System.Text.Encoding.ASCII.GetBytes("$CONNECT " + robot_name);
            Write(buffer, 0, buffer.Length);
            Thread.Sleep(50);
        }

        public void Disconnect()
        {
            byte[] buffer = Encoding.ASCII.GetBytes("$DISCONNECT");
            Write(buffer, 0, buffer.Length);
        }

        public void Terminate()
        {
            byte[] buffer = Encoding.ASCII.GetBytes("$TERMINATE");
            Write(buffer, 0, buffer.Length);
        }

    }
}
