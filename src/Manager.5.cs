using System;
using System.Collections.Generic;
using static Server.GlobalVariables;

namespace Server
{
    public static partial class Manager
    {
        static void Get_selected_language(LanguagesType language)
        {
            throw new NotImplementedException("The other background states and the language choice");
        }

        static void Set_Com0com_driver_install_flag(bool installed)
        {
            throw new NotImplementedException("The other background states and the language choice");
        }

        static void Set_ble_dongle_driver_flag(bool installed)
        {
            throw new NotImplementedException("The other background states and the language choice");
        }
    }
}
