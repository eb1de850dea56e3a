/*
 * Drives single background states of Manager directly: each test points Manager at a fresh
 * temporary application folder, then calls the private validity check and work method by
 * reflection, round after round, the way the background thread loops. The file-server test runs a
 * local FTP server over a temporary folder and checks which files are listed and fetched; the
 * others extract the database template zip and write the selected debug data to a CSV file, build
 * the API message table for Robotest, and switch languages over a translations table. Each run
 * leaves the state at Finish, and the folder is removed afterwards.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net.Sockets;
using System.Reflection;
using Server.Events;
using Server.Properties;
using Xunit;
using static Server.GlobalVariables;

namespace Server.Tests
{
    // The background states that run here, each through its validity check and its work, in an
    // application folder of the test's own.
    public class OtherStatesTests : IDisposable
    {
        /// <summary>
        /// A unique folder per test instance, ending with the directory separator because the code
        /// joins names to it by plain concatenation.
        /// </summary>
        private readonly string application_folder = Path.Combine(Path.GetTempPath(), "server-tests-" + Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;
        /// <summary>
        /// Read before the constructor replaces it, so Dispose can put the previous path back.
        /// </summary>
        private readonly string previous_application_folder = Manager.Application_local_folder_path;

        public OtherStatesTests()
        {
            Directory.CreateDirectory(application_folder);
            Manager.Application_local_folder_path = application_folder;
            // xUnit builds a new instance for each test, so every test starts with a budget of 20
            // and state Finish, and its first check sees a change of state.
            Manager.Backgrownd_thread_state_max_retry = 20;
            Manager.Background_thread_state = BackgroundThreadState.Finish;
        }

        public void Dispose()
        {
            Manager.Application_local_folder_path = previous_application_folder;
            Directory.Delete(application_folder, true);
        }

        /// <summary>
        /// Manager's state methods are private and static, so they are looked up by name and
        /// invoked with a null target.
        /// </summary>
        private static object Invoke(string method_name, params object[] arguments)
        {
            return typeof(Manager).GetMethod(method_name, BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, arguments);
        }

        // The state's work, for as long as it is granted, as the background thread does it.
        private static int Run_state(BackgroundThreadState state)
        {
            int rounds = 0;
            // The work gets true only on its first round; the loop ends when the check refuses,
            // and the tests expect one round per state, so the second check is the refusal.
            while ((bool)Invoke("Backgrownd_thread_state_is_vaild", state))
            {
                Manager.Background_thread_state = state;
                Invoke("Background_thread_state_work", state, rounds == 0);
                rounds++;
            }
            // Back to Finish so the next Run_state call starts as a new state with a fresh budget.
            Manager.Background_thread_state = BackgroundThreadState.Finish;
            return rounds;
        }

        [Fact]
        public void Files_missing_or_older_here_are_downloaded_from_the_file_server()
        {
            string served = Path.Combine(application_folder, "served");
            // The served tree mirrors the server's Files folder with the four folders the client
            // looks in.
            foreach (string folder in new[] { FTP_TESTS_IMAGES_FOLDER_NAME, FTP_BUTTONS_ICON_FOLDER_NAME, FTP_LOCAL_DB_FOLDER_NAME, FTP_SOFTWARE_VERSIONS_FOLDER_NAME })
            {
                Directory.CreateDirectory(Path.Combine(served, "Files", folder));
            }
            File.WriteAllText(Path.Combine(served, "Files", FTP_TESTS_IMAGES_FOLDER_NAME, "lift.png"), "image");
            // A folder among the files is no file to download.
            Directory.CreateDirectory(Path.Combine(served, "Files", FTP_TESTS_IMAGES_FOLDER_NAME, "Old"));
            File.WriteAllText(Path.Combine(served, "Files", FTP_BUTTONS_ICON_FOLDER_NAME, "ok.png"), "icon");
            // Already here and newer than the server's.
            Directory.CreateDirectory(Path.Combine(application_folder, FTP_BUTTONS_ICON_FOLDER_NAME));
            File.WriteAllText(Path.Combine(application_folder, FTP_BUTTONS_ICON_FOLDER_NAME, "ok.png"), "icon");
            // The local copy is dated a day ahead, so only lift.png, absent here, should be listed
            // for download.
            File.SetLastWriteTime(Path.Combine(application_folder, FTP_BUTTONS_ICON_FOLDER_NAME, "ok.png"), DateTime.Now.AddDays(1));

            // Binding to port 0 lets the system pick a free port, which is then released for the
            // FTP server to take.
            TcpListener free_port = new TcpListener(System.Net.IPAddress.Loopback, 0);
            free_port.Start();
            int port = ((System.Net.IPEndPoint)free_port.LocalEndpoint).Port;
            free_port.Stop();
            using Process ftp_server = Process.Start(new ProcessStartInfo("/usr/bin/python3", "-m pyftpdlib -i 127.0.0.1 -p " + port + " -d \"" + served + "\" -u " + FTP_ROBOTOOLS_CLIENT_USERNAME + " -P \"" + FTP_ROBOTOOLS_CLIENT_PASSWORD + "\"") { RedirectStandardError = true });
            ftp_server.BeginErrorReadLine();
            try
            {
                // Waits until the port accepts a TCP connection, that is until the server is
                // listening.
                StandIn.Wait_for(() => { try { using TcpClient client = new TcpClient("127.0.0.1", port); return true; } catch (SocketException) { return false; } }, "the file server");
                using EventLog log = new EventLog();
                Manager.Ftp_server_dns_list = new List<FtpParamType> { new FtpParamType("ftp://127.0.0.1:" + port + "/Files/", "Test server", FTP_ROBOTOOLS_CLIENT_USERNAME, FTP_ROBOTOOLS_CLIENT_PASSWORD) };

                // Ftp_renew_connection connects and builds the download list; each path is the
                // folder constant followed directly by the file name.
                Invoke("Ftp_renew_connection");
                Assert.True(Manager.Remote_files_server_connection);
                Assert.Equal(new[] { FTP_TESTS_IMAGES_FOLDER_NAME + "lift.png" }, Manager.Remote_server_files_to_download.Select(file => file.Path));

                // One granted round downloads the single file; the next check refuses the state.
                Assert.Equal(1, Run_state(BackgroundThreadState.Download_files_from_ftp_server));
                Assert.Equal("image", File.ReadAllText(Path.Combine(application_folder, FTP_TESTS_IMAGES_FOLDER_NAME, "lift.png")));
                // The first properties event published during the state already reports a count of
                // 0.
                Assert.Equal(0, log.Of<ServerPropertiesEvent>().First().Download_files_count);
                // Nothing left: the client is told the download is over.
                Assert.False(log.Of<ServerPropertiesEvent>().Last().Download_files);
            }
            finally
            {
                // Killed in finally so the server process does not outlive a failing assertion.
                ftp_server.Kill();
            }
        }

        [Fact]
        public void The_templates_are_extracted_and_the_debug_data_saved()
        {
            Manager.Client_type = ClientType.Robotools;
            // The template zip holds one entry and sits at the path the extract state reads, with
            // the database folder created beside it.
            using (ZipArchive zip = ZipFile.Open(application_folder + LOCAL_ZIP_FILE_NAME_LOCAL_DB_TAMPLATE, ZipArchiveMode.Create))
            {
                using StreamWriter writer = new StreamWriter(zip.CreateEntry("SW_TESTING.mdf").Open());
                writer.Write("template");
            }
            Directory.CreateDirectory(application_folder + LOCAL_DB_FOLDER_NAME);

            Assert.Equal(1, Run_state(BackgroundThreadState.Extract_zip_tamlates));
            Assert.True(Manager.Local_db_tamplates_exist);
            Assert.Equal("template", File.ReadAllText(Path.Combine(application_folder + LOCAL_DB_FOLDER_NAME, "SW_TESTING.mdf")));

            // Enable_excel_file is static, so it is turned on for the save and off again at the
            // end.
            Manager.Enable_excel_file = true;
            DateTime time_stamp = new DateTime(2026, 12, 14, 10, 30, 0);
            // Two debug types: Drive with one row of two parameters, and Wire with no rows.
            Manager.Debug_selection_data_to_save = new List<DebugSaveType>
            {
                new DebugSaveType(5, "Drive", new List<DebugSaveType.RowType> { new DebugSaveType.RowType("D1", new List<DebugSaveType.RowType.Parameter> { new DebugSaveType.RowType.Parameter("speed", "12", true), new DebugSaveType.RowType.Parameter("current", "300", false) }, time_stamp) }),
                new DebugSaveType(6, "Wire", new List<DebugSaveType.RowType>()),
            };

            Assert.Equal(1, Run_state(BackgroundThreadState.Save_debug_param));
            string saved = Directory.GetFiles(application_folder + DEBUG_FILES_FOLDER_NAME).Single();
            // The header is Time Stamp, the type name and its parameter names; each row gives the
            // stamp as day/month/year hour:minute, the row name and the values. Wire, without
            // rows, adds nothing.
            Assert.Equal(new[] { "Time Stamp,Drive,speed,current", "14/12/2026 10:30,D1,12,300" }, File.ReadAllLines(saved));
            // The saved selection is cleared once the file is written.
            Assert.Empty(Manager.Debug_selection_data_to_save);
            Manager.Enable_excel_file = false;
        }

        [Fact]
        public void The_api_message_table_is_built_for_robotest()
        {
            using EventLog log = new EventLog();
            // Cleared so the state builds the table from nothing.
            Manager.Client_type = ClientType.Robotest;
            Manager.Api_messages.Clear();

            Assert.Equal(1, Run_state(BackgroundThreadState.Build_api_message));
            Assert.Contains(Manager.Api_messages[DeviceType.Robot, RobotType.RK_robot], message => message.Name == "Telemetry" && message.Api_message_id == 2);
            // The ATE table is keyed with RobotType.None; its mowing-motors command has two sub
            // commands.
            ApiMessageCommandType motors = Manager.Api_messages[DeviceType.Ate, RobotType.None].Single(message => message.Api_message_id == (int)AteAPI.AteMessageId.API_ATE_ID_MOWING_MOTORS);
            Assert.Equal(2, motors.Sub_api_command.Count);
            Assert.Same(Manager.Api_messages, log.Of<ApiMessageTypeEvent>().Single().Api_messages);
            // Client_type is static, so it is set back to Robotools for the other tests.
            Manager.Client_type = ClientType.Robotools;
        }

        [Fact]
        public void A_language_choice_translates_saves_and_is_announced_once()
        {
            using EventLog log = new EventLog();
            // Two rows: Reset with a German text, and No Comm whose German cell is null.
            DataTable translations = EventLog.Table(new[] { "Index", "Source_string", "Controller_name", "Max_witdh", "Font_weight", "Font_family", "Font_style", "Font_stretch", "Font_size", "Is_update", "English", "German" },
                new object[] { 1, "Reset", "reset_label_translate", 0.0, "", "", "", "", 12.0, false, "Reset", "Zurücksetzen" },
                new object[] { 2, "No Comm", "no_comm_label_translate", 0.0, "", "", "", "", 12.0, false, "No Comm", null });
            // English is selected first so that the German choice is a change.
            Manager.Select_language(LanguagesType.English);
            Manager.Insert_translations_table_to_list(translations);

            Manager.Select_language(LanguagesType.German);
            // The second identical choice publishes nothing more; the null German cell yields No
            // Comm, the row's own text.
            Manager.Select_language(LanguagesType.German);

            Assert.Equal(new[] { "Zurücksetzen", "No Comm" }, Languages_dictionary.Values);
            Assert.Equal("reset_label_translate", Languages_dictionary.Keys.First().Controller_name);
            // The choice is stored in the settings as the enum's number.
            Assert.Equal((int)LanguagesType.German, Settings.Default.Selected_language);
            Assert.Equal(LanguagesType.German, log.Of<SelectedLanguageChangedEvent>().Single().Selected_languages);

            // Before the translations are read, each key shows its own text.
            Manager.Translations_table = null;
            // Without a translations table each key in New_translation_keys maps to its own
            // Source_string.
            Manager.Select_language(LanguagesType.English);
            Assert.All(Languages_dictionary, translation => Assert.Equal(translation.Key.Source_string, translation.Value));
            Assert.Equal(New_translation_keys.Count, Languages_dictionary.Count);
        }
    }
}
