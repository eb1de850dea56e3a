/*
 * Reads robot replies and keeps their values. Set_Connection_Type binds the robot to the one BLE
 * or USB device that every family shares, and makes the robot that device's owner. Each arriving
 * packet then reaches Analyze_incoming_packet. That method reads the header in the long or short
 * layout and picks a parser by the message's name. The parser fills the Response_info slot for the
 * message id, and the answered id is reported through Response_received. Parsers index
 * api_parameters directly, so a slot must already hold enough parameters for what a reply carries.
 * Shared_instance keeps one object per family and rebinds it when it is reused.
 */
using System;
using System.Collections.Generic;
using System.Text;
using static Server.GlobalVariables;

namespace Server
{
    /// <summary>
    /// The base of every robot family: its connection, the replies it keeps in Response_info by
    /// message id, and the parsers of those replies. The base parsers read the short packet
    /// layout; a family overrides those whose offsets differ.
    /// </summary>
    public class RobotAPI : DeviceTypeAPI
    {
        public enum FactoryDefaultType
        {
        }

        /// <summary>
        /// Static in the base class, so one lock object serves the Shared_instance calls of every
        /// family.
        /// </summary>
        protected static object lockObj = new object();
        /// <summary>
        /// Indexed by the raw message id; a reply whose id is at or past Count is dropped without a
        /// response being reported.
        /// </summary>
        public List<ResponseInfoType> Response_info = new List<ResponseInfoType>();
        public RobotType Robot_type;

        /// <summary>
        /// The connection is set last, after Device_type and Robot_type, and at once makes the new
        /// robot the owner of the shared port.
        /// </summary>
        public RobotAPI(ConnectionType connection_type, DeviceType device_type, RobotType robot_type, string com_port)
        {
            Device_type = device_type;
            Robot_type = robot_type;
            Set_Connection_Type(connection_type, com_port);
        }

        // The one instance a family shares, as RkAPI.Instance keeps it: made once, and given the
        // connection again on each later call.
        protected static T Shared_instance<T>(ref T instance, ConnectionType connection_type, string com_port, Func<T> create) where T : RobotAPI
        {
            // Checked twice, around the lock, so that threads racing on the first call build only
            // one object; the constructor already sets the connection, so only a reused instance
            // is given it again.
            if (instance == null)
            {
                lock (lockObj)
                {
                    if (instance == null)
                    {
                        instance = create();
                    }
                }
            }
            else
            {
                instance.Set_Connection_Type(connection_type, com_port);
            }
            return instance;
        }

        /// <summary>
        /// Empty unless a family overrides it; a new array is built on each read.
        /// </summary>
        public virtual string[] Operation_events_log_table_columns
        {
            get { return new string[0]; }
        }

        public virtual string[] Battery_run_time_log_table_columns
        {
            get { return new string[0]; }
        }

        // A BLE robot talks through the dongle's port, any other through the USB port; both are
        // shared by the robot families, and this robot takes their packets from now on.
        public void Set_Connection_Type(ConnectionType connection_type, string com_port)
        {
            Connection_type = connection_type;
            // The ??= creates each device on first need and keeps it in Manager, so switching
            // connection type back and forth reuses the same two objects.
            if (connection_type == ConnectionType.Ble)
            {
                Communication_device = Manager.Ble_communication ??= new BLE(Manager.Incoming_byte_auto_reset_event) { Port_name = BLE.BLE_FIXED_COMPORT };
            }
            else
            {
                Communication_device = Manager.Usb_communication ??= new Usb(Manager.Incoming_byte_auto_reset_event);
            }
            // A null port keeps whatever name the shared device already has.
            if (com_port != null)
            {
                Communication_device.Port_name = com_port;
            }
            Communication_device.Owner = this;
        }

        public ConnectionType Get_robot_connection_type()
        {
            return Connection_type;
        }

        // Any message keeps the robot awake; Dummy asks for nothing else.
        public void Robot_reset_sleep_counter()
        {
            Send_api_message(Manager.Get_api_message_id(ApiMessageIdNames.DUMMY, Device_type), null, false, 500);
        }

        #region Incoming packets

        protected static int Data_start(byte[] incoming_packet)
        {
            // Byte 0x01 in the format position marks the long layout; a short packet's data begins
            // right after its second indication byte.
            return (incoming_packet[COM_LONG_PACKET_INDEX_MESSAGE_FORMAT] == 0x01) ? COM_LONG_PACKET_INDEX_START_DATA : COM_PACKET_INDEX_INDICATION_2 + 1;
        }

        public override void Analyze_incoming_packet(byte[] incoming_packet)
        {
            try
            {
                // The long layout puts each header byte elsewhere and carries a two-byte size; for
                // a long packet, packet_type holds the format byte itself.
                bool is_long = incoming_packet[COM_LONG_PACKET_INDEX_MESSAGE_FORMAT] == 0x01;
                int message_size = is_long ? GlobalFunctions.Convert_byte_array_to_ushort_value(incoming_packet, COM_LONG_PACKET_INDEX_MESSAGE_SIZE_1) : incoming_packet[COM_PACKET_INDEX_MESSAGE_SIZE];
                int packet_type = incoming_packet[is_long ? COM_LONG_PACKET_INDEX_MESSAGE_FORMAT : COM_PACKET_INDEX_MESSAGE_TYPE];
                int message_id = incoming_packet[is_long ? COM_LONG_PACKET_INDEX_MESSAGE_ID : COM_PACKET_INDEX_MESSAGE_ID];
                int indication_byte_1 = incoming_packet[is_long ? COM_LONG_PACKET_INDEX_INDICATION_1 : COM_PACKET_INDEX_INDICATION_1];
                int indication_byte_2 = incoming_packet[is_long ? COM_LONG_PACKET_INDEX_INDICATION_2 : COM_PACKET_INDEX_INDICATION_2];

                // Response_info has a slot for each message id the family knows.
                if (message_id >= Response_info.Count)
                {
                    // Leaves before Response_received, so no response is reported for this id.
                    return;
                }

                // An acknowledge answers the message whose id it carries.
                int answered_message_id = message_id;
                // Ids the switch does not name get no parsing but are still reported as received.
                switch (Manager.Get_api_message_id(message_id, Device_type))
                {
                    case ApiMessageIdNames.ROBOT_CONFIGURATION:
                        Analyze_incoming_configuration_message(incoming_packet, message_size, packet_type, message_id, indication_byte_1, indication_byte_2);
                        break;
                    case ApiMessageIdNames.ACKNOWLEDGE:
                        // The acknowledge's own slot records which message it answered, and
                        // answered_message_id becomes that id, so Response_received marks the
                        // original request rather than the acknowledge.
                        answered_message_id = incoming_packet[Data_start(incoming_packet)];
                        Response_info[message_id].api_parameters[0].parameter = answered_message_id;
                        break;
                    case ApiMessageIdNames.TELEMETRY:
                        Analyze_incoming_telemetry_message(incoming_packet, message_size, packet_type, message_id, indication_byte_1, indication_byte_2);
                        break;
                    case ApiMessageIdNames.A2D:
                        Analyze_incoming_a2d_message(incoming_packet, message_size, packet_type, message_id, indication_byte_1, indication_byte_2);
                        break;
                    case ApiMessageIdNames.EEPROM_PARAM_GET:
                    case ApiMessageIdNames.EEPROM_PARAM_GET_DEFAULT:
                        Analyze_incoming_eeprom_param_message(incoming_packet, message_size, packet_type, message_id, indication_byte_1, indication_byte_2);
                        break;
                    case ApiMessageIdNames.EEPROM_STRING_GET:
                        Analyze_incoming_eeprom_string_message(incoming_packet, message_size, packet_type, message_id, indication_byte_1, indication_byte_2);
                        break;
                    case ApiMessageIdNames.MISCELLANEOUS:
                        Analyze_incoming_miscellaneous_message(incoming_packet, message_size, packet_type, message_id, indication_byte_1, indication_byte_2);
                        break;
                    case ApiMessageIdNames.USER_MESSAGE:
                        Analyze_incoming_user_message(incoming_packet, message_size, packet_type, message_id, indication_byte_1, indication_byte_2);
                        break;
                    case ApiMessageIdNames.BIT:
                        Analyze_incoming_bit_message(incoming_packet, message_size, packet_type, message_id, indication_byte_1, indication_byte_2);
                        break;
                }

                // Not reached when a parser throws: the exception goes to Manager.Catch_exception
                // and no response is reported.
                Response_received(answered_message_id);
            }
            catch (Exception ex)
            {
                Manager.Catch_exception(ex, "Analyze_incoming_packet");
            }
        }

        // Robot type, robot configuration, software configuration id, software release id (u16),
        // software test id (u16), monitor release id (u16), monitor test id (u16), mainboard
        // version, api version, model id, brand id, UI software id (u16), BLE software id (u16).
        public virtual void Analyze_incoming_configuration_message(byte[] incoming_packet, int message_size, int packet_type, int message_id, int indication_byte_1, int indication_byte_2)
        {
            // Byte width of each of the 13 fields, 19 bytes in all; e.g. from data start d, field
            // 3 is read at d+3 and field 4 at d+5.
            int[] field_bytes = { 1, 1, 1, 2, 2, 2, 2, 1, 1, 1, 1, 2, 2 };
            int index = Data_start(incoming_packet);
            for (int field = 0; field < field_bytes.Length; field++)
            {
                Response_info[message_id].api_parameters[field].parameter = (field_bytes[field] == 1) ? incoming_packet[index] : GlobalFunctions.Convert_byte_array_to_ushort_value(incoming_packet, index);
                index += field_bytes[field];
            }

            // The robot type stays in Response_info: Set_robot_type decides when it changes.
            APIParametersType[] values = Response_info[message_id].api_parameters;
            RobotConfigurationInfo robot_info = Manager.Robot_info;
            robot_info.Robot_configuration = (int)values[1].parameter;
            robot_info.Software_configuration_id = (int)values[2].parameter;
            robot_info.Software_release_id = (int)values[3].parameter;
            robot_info.Software_test_id = (int)values[4].parameter;
            robot_info.Monitor_release_id = (int)values[5].parameter;
            robot_info.Monitor_test_id = (int)values[6].parameter;
            robot_info.Mainboard_version = (int)values[7].parameter;
            robot_info.Api_version = (int)values[8].parameter;
            robot_info.Model_id = (int)values[9].parameter;
            robot_info.Brand_id = (int)values[10].parameter;
            robot_info.UI_software_id = (int)values[11].parameter;
            robot_info.BLE_software_id = (int)values[12].parameter;
        }

        // Without telemetry offsets of its own, each data byte is kept at its offset.
        public virtual void Analyze_incoming_telemetry_message(byte[] incoming_packet, int message_size, int packet_type, int message_id, int indication_byte_1, int indication_byte_2)
        {
            // Stops before the packet's last byte and keeps each byte at its packet offset, not
            // counted from zero, so the slot needs at least Length - 1 parameters.
            for (int index = Data_start(incoming_packet); index < incoming_packet.Length - 1; index++)
            {
                Response_info[message_id].api_parameters[index].parameter = incoming_packet[index];
            }
        }

        public virtual void Analyze_incoming_a2d_message(byte[] incoming_packet, int message_size, int packet_type, int message_id, int indication_byte_1, int indication_byte_2)
        {
            // The count byte and the readings sit at fixed indexes, not at Data_start; reading k
            // is the u16 at readings + 2k, e.g. a count of 3 reads readings, +2 and +4.
            int readings_count = incoming_packet[API_MSG_TYPE_A2D_INDEX_A2D_READING_NUMBER];
            for (int count = 0; count < readings_count; count++)
            {
                Response_info[message_id].api_parameters[count].parameter = GlobalFunctions.Convert_byte_array_to_ushort_value(incoming_packet, API_MSG_TYPE_A2D_INDEX_A2D_READINGS + (count * 2));
            }
        }

        public virtual void Analyze_incoming_eeprom_param_message(byte[] incoming_packet, int message_size, int packet_type, int message_id, int indication_byte_1, int indication_byte_2)
        {
            // The short layout's value index; Store_eeprom_param takes the index as an argument,
            // so an override can pass its own.
            Store_eeprom_param(incoming_packet, message_id, API_MSG_TYPE_EEPROM_PARAM_GET_INDEX_PARAM_VALUE);
        }

        // An int32 value at value_index, then its u16 parameter index: kept by index, and in
        // Eeprom_param_values as the value or, for the default's message, the default value.
        protected void Store_eeprom_param(byte[] incoming_packet, int message_id, int value_index)
        {
            // BitConverter reads the four bytes in the machine's byte order.
            int value = BitConverter.ToInt32(incoming_packet, value_index);
            int parameter_index = GlobalFunctions.Convert_byte_array_to_ushort_value(incoming_packet, value_index + 4);
            // The slot is indexed by the parameter's number, so api_parameters must reach the
            // highest index a robot sends.
            Response_info[message_id].api_parameters[parameter_index].parameter = value;

            // When Eeprom_param_values is null or has no entry for this index, only the slot is
            // updated.
            APIEepromParameterType parameter = Eeprom_param_values?.Find(eeprom_parameter => eeprom_parameter.Parameter_id == parameter_index);
            if (parameter != null)
            {
                // One parser serves both EEPROM_PARAM_GET and EEPROM_PARAM_GET_DEFAULT; the
                // message's name tells them apart here.
                if (Manager.Get_api_message_id(message_id, Device_type) == ApiMessageIdNames.EEPROM_PARAM_GET_DEFAULT)
                    parameter.Parameter_default_value = value;
                else
                    parameter.Parameter_value = value;
            }
        }

        // The string id, then the ASCII text.
        public virtual void Analyze_incoming_eeprom_string_message(byte[] incoming_packet, int message_size, int packet_type, int message_id, int indication_byte_1, int indication_byte_2)
        {
            int index = Data_start(incoming_packet);
            // The id byte picks the slot, and the text runs to just before the last byte: with
            // Length 20 and data start 8, it is bytes 9 to 18, ten characters.
            Response_info[message_id].api_parameters[incoming_packet[index]].parameter_string = Encoding.ASCII.GetString(incoming_packet, index + 1, incoming_packet.Length - index - 2);
        }

        // int16 values, in order.
        public virtual void Analyze_incoming_miscellaneous_message(byte[] incoming_packet, int message_size, int packet_type, int message_id, int indication_byte_1, int indication_byte_2)
        {
            int value_count = 0;
            // Both bytes of a value must lie before the last byte; e.g. data start 8 with Length
            // 15 gives values at 8, 10 and 12, and with Length 16 the same three, byte 14 being
            // skipped.
            for (int index = Data_start(incoming_packet); index + 1 < incoming_packet.Length - 1; index += 2)
            {
                Response_info[message_id].api_parameters[value_count++].parameter = BitConverter.ToInt16(incoming_packet, index);
            }
        }

        // The message type (RobotMessageType), then the u16 message id.
        public virtual void Analyze_incoming_user_message(byte[] incoming_packet, int message_size, int packet_type, int message_id, int indication_byte_1, int indication_byte_2)
        {
            int index = Data_start(incoming_packet);
            Response_info[message_id].api_parameters[0].parameter = incoming_packet[index];
            Response_info[message_id].api_parameters[1].parameter = GlobalFunctions.Convert_byte_array_to_ushort_value(incoming_packet, index + 1);
        }

        public virtual void Analyze_incoming_bit_message(byte[] incoming_packet, int message_size, int packet_type, int message_id, int indication_byte_1, int indication_byte_2)
        {
            // Only one byte is read, at a fixed index rather than at Data_start.
            Response_info[message_id].api_parameters[0].parameter = incoming_packet[API_MSG_TYPE_BIT_INDEX_BIT_RESULT];
        }

        #endregion
    }
}
