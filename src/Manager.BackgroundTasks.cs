/*
 * Keeps local copies of the remote file server's folders current, installs the BLE and dongle
 * drivers, writes collected debug rows to CSV files, builds the API message lists and loads the
 * translations. Ftp_renew_connection tries the servers that Init_ftp_servers listed, in order, and
 * fills Remote_server_files_to_download from the first one that answers.
 * Download_files_from_ftp_server then takes one file from that list per call, and
 * Download_stm_files fetches through the same chosen Ftp_server. Results reach the client through
 * Publish events, and the driver flags are saved to the settings.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using Server.Events;
using Server.Properties;
using static Server.GlobalVariables;

namespace Server
{
    public static partial class Manager
    {
        #region File server

        // The file servers in the order they are tried, with the client's user.
        public static List<FtpParamType> Ftp_server_dns_list = new List<FtpParamType>();
        /// <summary>
        /// Set only by Ftp_renew_connection, to the server that answered; while it is null,
        /// Download_stm_files returns without downloading.
        /// </summary>
        private static FtpParamType Ftp_server;

        /// <summary>
        /// A folder name is joined to a file name by plain concatenation (folder + file_name), so
        /// each name has to carry its own trailing separator.
        /// </summary>
        private static readonly string[] Ftp_folders = { FTP_TESTS_IMAGES_FOLDER_NAME, FTP_BUTTONS_ICON_FOLDER_NAME, FTP_LOCAL_DB_FOLDER_NAME, FTP_SOFTWARE_VERSIONS_FOLDER_NAME };

        /// <summary>
        /// A client type that is neither of the first two gets the third user and password. All
        /// three servers share that pair, and replacing the list makes the next renew start again
        /// from the main server.
        /// </summary>
        private static void Init_ftp_servers(ClientType client_type)
        {
            string user_name = (client_type == ClientType.Robotools) ? FTP_ROBOTOOLS_CLIENT_USERNAME : (client_type == ClientType.Robotest) ? FTP_ROBOTESTS_CLIENT_USERNAME : FTP_RNDTOOLS_CLIENT_USERNAME;
            string password = (client_type == ClientType.Robotools) ? FTP_ROBOTOOLS_CLIENT_PASSWORD : (client_type == ClientType.Robotest) ? FTP_ROBOTESTS_CLIENT_PASSWORD : FTP_RNDTOOLS_CLIENT_PASSWORD;
            Ftp_server_dns_list = new List<FtpParamType>
            {
                new FtpParamType(FTP_SERVER_DNS_MAIN, "Main server", user_name, password),
                new FtpParamType(FTP_SERVER_DNS_BACKUP1, "Backup server 1", user_name, password),
                new FtpParamType(FTP_SERVER_DNS_BACKUP2, "Backup server 2", user_name, password),
            };
        }

        /// <summary>
        /// The path is resolved against Dns_path as a base Uri, so the base's last segment is kept
        /// only when Dns_path ends in '/'. GetResponse throws WebException on a network error or an
        /// FTP error status, and callers filter on that status.
        /// </summary>
        private static FtpWebResponse Ftp_request(FtpParamType server, string path, string method)
        {
            FtpWebRequest request = (FtpWebRequest)WebRequest.Create(new Uri(new Uri(server.Dns_path), path));
            request.Method = method;
            request.Credentials = new NetworkCredential(server.User_name, server.Password);
            request.Timeout = 5000;
            return (FtpWebResponse)request.GetResponse();
        }

        // The first file server that lists its folders is used; its files that are missing here,
        // or older here, are to be downloaded.
        private static void Ftp_renew_connection()
        {
            // A server is accepted only when every folder listing and every timestamp query either
            // succeeds or fails with "file unavailable". Any other exception drops that server and
            // the loop tries the next one.
            foreach (FtpParamType server in Ftp_server_dns_list)
            {
                try
                {
                    // The list is built fresh for each server, so a server that fails halfway
                    // leaves no partial list behind.
                    List<FtpFileInfoType> files = new List<FtpFileInfoType>();
                    foreach (string folder in Ftp_folders)
                    {
                        // An unavailable folder keeps this empty array and adds nothing to the
                        // list.
                        string[] file_names = new string[0];
                        try
                        {
                            using (FtpWebResponse response = Ftp_request(server, folder, WebRequestMethods.Ftp.ListDirectory))
                            using (StreamReader reader = new StreamReader(response.GetResponseStream()))
                            {
                                // The listing holds one name per line; splitting on both line
                                // endings and dropping empty entries removes the blank trailing
                                // line.
                                file_names = reader.ReadToEnd().Split(new[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries);
                            }
                        }
                        catch (WebException ex) when ((ex.Response as FtpWebResponse)?.StatusCode == FtpStatusCode.ActionNotTakenFileUnavailable)
                        {
                            // An empty folder lists no file.
                        }
                        // GetFileName strips any folder prefix the server puts on listed names.
                        // For example, "images/a.png" becomes "a.png", and path is then folder +
                        // "a.png".
                        foreach (string file_name in file_names.Select(Path.GetFileName))
                        {
                            string path = folder + file_name;
                            DateTime date_time;
                            try
                            {
                                using (FtpWebResponse response = Ftp_request(server, path, WebRequestMethods.Ftp.GetDateTimestamp))
                                {
                                    date_time = response.LastModified;
                                }
                            }
                            catch (WebException ex) when ((ex.Response as FtpWebResponse)?.StatusCode == FtpStatusCode.ActionNotTakenFileUnavailable)
                            {
                                // A folder has no modified time: it is not a file to download.
                                continue;
                            }
                            string local_path = Path.Combine(Application_local_folder_path, path);
                            // Ftp_download stamps each file with the server's time. A file fetched
                            // earlier therefore compares equal here, is not older, and is skipped
                            // on the next renew.
                            if (!File.Exists(local_path) || File.GetLastWriteTime(local_path) < date_time)
                            {
                                // The size is known once the file is downloaded.
                                files.Add(new FtpFileInfoType(path, date_time, -1));
                            }
                        }
                    }
                    // The shared state changes only after every folder is scanned, and return ends
                    // the search at the first server that answered.
                    Ftp_server = server;
                    Remote_server_files_to_download = files;
                    Remote_files_server_connection = true;
                    return;
                }
                catch (Exception ex)
                {
                    // The failure is logged under the server's address, and the loop moves on to
                    // the next server.
                    Catch_exception(ex, "Ftp_renew_connection", table_name: server.Dns_path);
                }
            }
            // This is reached only when no server answered; Ftp_server and the download list keep
            // their previous values.
            Remote_files_server_connection = false;
        }

        // The file at the server's path, into the same path in the application folder.
        private static string Ftp_download(string path, DateTime date_time)
        {
            string local_path = Path.Combine(Application_local_folder_path, path);
            // Creating the folder tree first lets a download go into a subfolder that does not
            // exist locally yet.
            Directory.CreateDirectory(Path.GetDirectoryName(local_path));
            using (FtpWebResponse response = Ftp_request(Ftp_server, path, WebRequestMethods.Ftp.DownloadFile))
            using (FileStream local_file = File.Create(local_path))
            {
                response.GetResponseStream().CopyTo(local_file);
            }
            // Setting the write time to the server's time is what makes the age check in
            // Ftp_renew_connection pass for this file next time.
            File.SetLastWriteTime(local_path, date_time);
            return local_path;
        }

        // One file a round of the state.
        private static void Download_files_from_ftp_server()
        {
            // The list must not be empty; index 0 throws on an empty list. A failing download
            // throws before RemoveAt, so the same file is tried again on the next round.
            FtpFileInfoType file = Remote_server_files_to_download[0];
            Ftp_download(file.Path, file.Date_time);
            Remote_server_files_to_download.RemoveAt(0);
            // The remaining count goes out with each event, so the client can show how many files
            // are left.
            Publish(new ServerPropertiesEvent(Test_list, Software_version_table, file.Path, Network_connection, Work_offline, true, Remote_server_files_to_download.Count));
        }

        private static void Download_stm_files()
        {
            if (Ftp_server == null)
            {
                return;
            }
            // The archive is stamped with the current time rather than the server's, and each call
            // downloads it again over the last copy.
            string zip_path = Ftp_download(FTP_SOFTWARE_VERSIONS_FOLDER_NAME + LOCAL_ZIP_FILE_NAME_STM_PROGRAMER, DateTime.Now);
            // Overwrite is true, so a new extraction replaces files left by an earlier one.
            ZipFile.ExtractToDirectory(zip_path, SOFTWARE_PROGRAMER_FOLDER, true);
            Stm_files_exist = true;
        }

        // Into the folder Backgrownd_thread_state_is_vaild compares the template with.
        private static void Extract_zip_tamlates()
        {
            // Overwriting replaces the previous extraction in that folder each time the state
            // runs.
            ZipFile.ExtractToDirectory(Application_local_folder_path + LOCAL_ZIP_FILE_NAME_LOCAL_DB_TAMPLATE, Application_local_folder_path + LOCAL_DB_FOLDER_NAME, true);
        }

        #endregion

        #region Drivers (Windows)

        private static void Run_installer(string file_name, string arguments)
        {
            // The "runas" verb asks Windows for elevation and needs UseShellExecute. A refused
            // elevation makes Process.Start throw, which the background thread's catch handles.
            using (Process installer = Process.Start(new ProcessStartInfo(file_name, arguments) { UseShellExecute = true, Verb = "runas" }))
            {
                // The background thread blocks here until the installer exits, so the next state
                // waits for it.
                installer.WaitForExit();
            }
        }

        // The BLE service sets up the dongle's virtual port.
        private static void Install_ble_drivers()
        {
            Run_installer(BLE.BLE_JAVASCRIPT_BAT_FILE, string.Empty);
            // The flag is saved to the settings so the install persists across runs.
            Set_Com0com_driver_install_flag(true);
        }

        // Each driver package in the BLE folder.
        private static void Install_dongle_drivers()
        {
            foreach (string driver in Directory.GetFiles(Application_local_folder_path + BLE_FOLDER_NAME, "*.inf"))
            {
                // pnputil's /add-driver with /install adds each .inf package to the driver store
                // and installs it on matching devices.
                Run_installer("pnputil", "/add-driver \"" + driver + "\" /install");
            }
            Set_ble_dongle_driver_flag(true);
        }

        static void Set_Com0com_driver_install_flag(bool installed)
        {
            Settings.Default.Com0com_driver_install = installed;
            Settings.Default.Save();
        }

        static void Set_ble_dongle_driver_flag(bool installed)
        {
            // Both the in-memory flag and the saved setting are updated, so the current run and
            // later runs agree.
            Ble_dongle_driver_install = installed;
            Settings.Default.Ble_dongle_driver_install = installed;
            Settings.Default.Save();
        }

        #endregion

        #region Debug data and API messages

        // Each debug type's rows as a table Excel opens: the time stamp, the row and its values.
        private static void Save_debug_param()
        {
            string folder = Application_local_folder_path + DEBUG_FILES_FOLDER_NAME;
            Directory.CreateDirectory(folder);
            foreach (DebugSaveType debug_save in Debug_selection_data_to_save.Where(debug => debug.Debug_rows.Count > 0))
            {
                // The header takes its parameter names from the first row only, so every row of a
                // type is written in that row's parameter order.
                List<string> lines = new List<string> { string.Join(",", new[] { DEBUG_SAVED_TIME_STAMP_NAME, debug_save.Debug_name }.Concat(debug_save.Debug_rows[0].Parameters.Select(parameter => parameter.Name))) };
                lines.AddRange(debug_save.Debug_rows.Select(row => string.Join(",", new[] { row.Time_stamp.ToString(DATE_TIME_FORMAT), row.Row_name }.Concat(row.Parameters.Select(parameter => parameter.Value)))));
                // Each type gets its own file, named after the type plus a timestamp whose format
                // uses '-' instead of ':' so it is valid in a file name.
                File.WriteAllLines(Path.Combine(folder, debug_save.Debug_name + " " + DateTime.Now.ToString("yyyy-MM-dd HH-mm-ss") + ".csv"), lines);
            }
            // The whole list is cleared, including types that had no rows, so it stays empty until
            // Init_debug_excel_param builds it again.
            Debug_selection_data_to_save.Clear();
        }

        /// <summary>
        /// This recurses one level: only the mowing-motors id gets a sub-command list, and only
        /// when a sub-id enum is given. Every other entry gets null.
        /// </summary>
        private static List<ApiMessageCommandType> Api_message_commands(Type message_id_type, Type sub_message_id_type = null)
        {
            return Enum.GetValues(message_id_type).Cast<Enum>().Select(message_id => new ApiMessageCommandType(message_id.ToString(), Convert.ToInt32(message_id), new List<string>(), new List<ApiMessageParameterType>(),
                (sub_message_id_type != null && Convert.ToInt32(message_id) == (int)AteAPI.AteMessageId.API_ATE_ID_MOWING_MOTORS) ? Api_message_commands(sub_message_id_type) : null)).ToList();
        }

        // The messages the robot and the rig know, for the client to compose.
        private static void Build_api_message()
        {
            Api_messages = new TwoKeyDictionary<DeviceType, RobotType, List<ApiMessageCommandType>>();
            // The robot's list comes from RkAPI.ApiMessages when that is set; otherwise it is
            // built from RkAPI's message id enum.
            Api_messages.Add(DeviceType.Robot, RobotType.RK_robot, RkAPI.ApiMessages ?? Api_message_commands(typeof(RkAPI.ApiMessageId)));
            Api_messages.Add(DeviceType.Ate, RobotType.None, Api_message_commands(typeof(AteAPI.AteMessageId), typeof(AteAPI.AteMotorMessageId)));
            Publish(new ApiMessageTypeEvent(Api_messages));
        }

        #endregion

        #region Language

        // The translations as the SQL sync reads them: TranslationRowType's fields, then a column
        // per LanguagesType.
        public static DataTable Translations_table;

        public static void Insert_translations_table_to_list(DataTable data_table)
        {
            // The table is stored before Get_selected_language runs, because that method reads
            // Translations_table.
            Translations_table = data_table;
            Get_selected_language(Selected_language);
            Publish(new LanguageTableEvent(data_table));
        }

        // Each text in the language, from the translations once they are read, else the keys' own
        // text; a row with no text in the language keeps its source text.
        static void Get_selected_language(LanguagesType language)
        {
            // Each call builds a new dictionary, so texts from the previous language are not
            // carried over.
            Languages_dictionary = new Dictionary<TranslationRowType, string>();
            // The key texts are used when no table has been read yet or the table has no column
            // for the language.
            if (Translations_table == null || !Translations_table.Columns.Contains(language.ToString()))
            {
                foreach (TranslationRowType translation_key in New_translation_keys)
                {
                    Languages_dictionary[translation_key] = translation_key.Source_string;
                }
                return;
            }

            foreach (DataRow row in Translations_table.Rows)
            {
                // Fields missing from a row keep these empty and zero defaults.
                TranslationRowType translation = new TranslationRowType(string.Empty, string.Empty, 0);
                Get_object_value(ref translation.Index, row["Index"]);
                Get_object_value(ref translation.Source_string, row["Source_string"]);
                Get_object_value(ref translation.Controller_name, row["Controller_name"]);
                Get_object_value(ref translation.Max_witdh, row["Max_witdh"]);
                Get_object_value(ref translation.Font_weight, row["Font_weight"]);
                Get_object_value(ref translation.Font_family, row["Font_family"]);
                Get_object_value(ref translation.Font_style, row["Font_style"]);
                Get_object_value(ref translation.Font_stretch, row["Font_stretch"]);
                Get_object_value(ref translation.Font_size, row["Font_size"]);
                Get_object_value(ref translation.Is_update, row["Is_update"]);

                string text = translation.Source_string;
                Get_object_value(ref text, row[language.ToString()]);
                // An empty translation falls back to the source text, so a row not yet translated
                // still shows its source string.
                Languages_dictionary[translation] = (text == string.Empty) ? translation.Source_string : text;
            }
        }

        #endregion
    }
}
