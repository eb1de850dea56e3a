using System;
using static Server.GlobalVariables;

namespace Server
{
    public static partial class Manager
    {
        #region Message ids and enums

        // The robot's message ids are RkAPI's, the only family that defines them; the rig has its own.
        private static Type Api_message_id_type(DeviceType device_type)
        {
            return (device_type == DeviceType.Ate) ? typeof(AteAPI.AteMessageId) : typeof(RkAPI.ApiMessageId);
        }

        public static int Get_api_message_id(string api_message_name, DeviceType device_type)
        {
            return (int)Enum.Parse(Api_message_id_type(device_type), api_message_name);
        }

        public static string Get_api_message_id(int api_message_id, DeviceType device_type)
        {
            return Enum.GetName(Api_message_id_type(device_type), api_message_id);
        }

        // The value of a member of an enum of the current robot API (RkAPI while none is
        // connected) or of AteAPI, both by name; -1 where there is no such member.
        public static int Get_index_of_enum_value(string enum_name, string value_name)
        {
            Type enum_type = (Robot_api?.GetType() ?? typeof(RkAPI)).GetNestedType(enum_name) ?? typeof(AteAPI).GetNestedType(enum_name);
            if (enum_type != null && Enum.TryParse(enum_type, value_name, out object value))
            {
                return Convert.ToInt32(value);
            }
            return -1;
        }

        #endregion
    }
}
