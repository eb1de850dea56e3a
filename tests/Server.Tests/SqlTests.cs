/*
 * Checks Manager's SQL paths without a working database. RecordingSqlAPI replaces
 * Manager.Database_api to capture procedure names and table-valued parameters. A local TcpListener
 * counts connection attempts from server discovery. Reflection reaches Manager's private static
 * methods Renew_network_connection and Backgrownd_thread_state_is_vaild. The tests write Manager's
 * static fields directly, so each assertion depends on the state the steps before it left, and the
 * last two tests restore what they changed.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using Server.API;
using Server.Events;
using Xunit;
using static Server.GlobalVariables;

namespace Server.Tests
{
    public class SqlTests
    {
        // A server that keeps what each procedure is given and answers 41 for every output.
        private class RecordingSqlAPI : SqlAPI
        {
            /// <summary>
            /// Every Run_stored_procedure call is appended in call order, so Calls[0] is the first
            /// procedure run; each parameters dictionary is kept as it was passed.
            /// </summary>
            public readonly List<(string name, Dictionary<string, object> parameters)> Calls = new List<(string, Dictionary<string, object>)>();

            public RecordingSqlAPI() : base(false)
            {
            }

            public override Dictionary<string, object> Run_stored_procedure(string procedure_name, Dictionary<string, object> parameters, List<string> output_parameters)
            {
                Calls.Add((procedure_name, parameters));
                // Maps every requested output name to 41; the first test later sees this 41 as
                // Client_test_result_id and New_test_id in the published events.
                return output_parameters.ToDictionary(name => name, name => (object)41);
            }
        }

        // Nothing listens on this port of this machine.
        private static SqlParamType No_server()
        {
            // The port string begins with a comma, and the first test appends it to Dns_path to
            // form Database_path.
            return new SqlParamType("127.0.0.1", "No server", "user", "password", ",1", SQL_SERVER_GENERAL);
        }

        private static object Invoke(string method_name, params object[] arguments)
        {
            // Finds a non-public static method of Manager by name and invokes it with no target;
            // GetMethod returns null if no such method exists, and Invoke then throws
            // NullReferenceException.
            return typeof(Manager).GetMethod(method_name, BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, arguments);
        }

        [Fact]
        public void A_finished_test_is_saved_and_built_with_its_rows()
        {
            using EventLog log = new EventLog();
            // Single() requires the loaded definitions to hold exactly one test.
            LoaderTests.Load_test_definitions();
            Test test = Test_list.Single();
            // Marks the test finished and only command 1 performed with a measured value, which
            // decides the rows the insert writes below.
            test.Test_state = TestState.Finish_Success;
            test.Test_commands[1].Command_performed = true;
            test.Test_commands[1].Test_param_list[0].Result_values = "RK2024000123";
            RecordingSqlAPI server = new RecordingSqlAPI() { Database_initial_catalog = SQL_SERVER_GENERAL };
            Manager.Database_api = server;
            Manager.Remote_sql_server_connection = true;

            Manager.Insert_client_test_result(new List<Test> { test });
            Manager.Run_build_test_stored_procedure(new List<Test> { test }, 1, 3);

            Assert.Equal(SQL_SERVER_TESTING, server.Database_initial_catalog);
            (string name, Dictionary<string, object> parameters) = server.Calls[0];
            Assert.Equal(SQL_SERVER_STORED_PROCEDURES_INSERT_CLIENT_TEST_RESULT, name);
            // The test's row goes in as a DataTable under @TVP_ClientTestResult, with its values
            // held as strings.
            DataRow result = ((DataTable)parameters["@TVP_ClientTestResult"]).Rows.Cast<DataRow>().Single();
            Assert.Equal(("10", "Finish_Success", "4"), (result["TestID"], result["Result"], result["RobotType"]));
            // Only the performed command has details.
            DataRow detail = ((DataTable)parameters["@TVP_ClientTestResultDetails"]).Rows.Cast<DataRow>().Single();
            Assert.Equal("1001", detail["TestCommandParamsID"]);
            // The command's Result_values appears in the details JSON under Measured_result.
            Assert.Contains("\"Measured_result\":\"RK2024000123\"", (string)detail["MeasuredResultJSON"]);

            (name, parameters) = server.Calls[1];
            Assert.Equal(SQL_SERVER_STORED_PROCEDURES_BUILD_TEST, name);
            Assert.Equal(3, parameters["@ProjectID"]);
            // The test's robot configuration is sent as comma-joined text, here "1,2".
            Assert.Equal("1,2", ((DataTable)parameters["@TVP_Test"]).Rows[0]["RobotConfiguration"]);
            // One ExpectedValues entry per command parameter, in order, with an empty string where
            // none is set.
            Assert.Equal(new[] { "", "7,8" }, ((DataTable)parameters["@TVP_TestCommandParams"]).Rows.Cast<DataRow>().Select(row => row["ExpectedValues"]));
            // Each procedure publishes a StoredProcedureEvent. The insert sets
            // Client_test_result_id to 41 and the build sets New_test_id to 41, and each leaves
            // the other id 0.
            Assert.Equal(new[] { (41, 0), (0, 41) }, log.Of<StoredProcedureEvent>().Select(e => (e.Client_test_result_id, e.New_test_id)));

            // With no server the save reports its failure.
            Manager.Database_api = new SqlAPI(false) { Database_path = No_server().Dns_path + No_server().Port };
            Manager.Insert_client_test_result(new List<Test> { test });
            // Last() picks this failed insert's event, which is published after the two events
            // above.
            StoredProcedureEvent failure = log.Of<StoredProcedureEvent>().Last();
            Assert.False(failure.Success);
            Assert.NotEmpty(failure.Error_messages);
        }

        [Fact]
        public void A_listed_server_is_reached_and_one_that_speaks_no_sql_counts_as_a_failed_try()
        {
            using EventLog log = new EventLog();
            // Saved here and restored at the end, because IsWorkingWithSQLExpress is a global that
            // later tests also read.
            bool sql_express = IsWorkingWithSQLExpress;
            IsWorkingWithSQLExpress = false;
            // A listener on this machine stands in the listed server: it takes each connection and closes it.
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int reached = 0;
            // Accepts connections in a loop on a pool thread and disposes each client at once; the
            // loop ends when Stop at the end makes the blocked AcceptTcpClient throw.
            Task.Run(() =>
            {
                while (true)
                {
                    using TcpClient client = listener.AcceptTcpClient();
                    Interlocked.Increment(ref reached);
                }
            });
            // Builds the port in the same comma-prefixed form that No_server uses.
            Manager.Sql_server_dns_list = new List<SqlParamType> { new SqlParamType("127.0.0.1", "Listener", "user", "password", "," + ((IPEndPoint)listener.LocalEndpoint).Port, SQL_SERVER_GENERAL) };
            Manager.Remote_sql_server_connection = false;
            Manager.Database_api = new RecordingSqlAPI();

            // The result is -1 because the listener closes each connection without an SQL answer;
            // reached shows that a connection was still made.
            Assert.Equal(-1, Manager.Sql_get_current_identity(SQL_SERVER_TABLE_NAME_CLIENT_TEST_RESULTS));
            Assert.Equal(SQL_SERVER_TESTING, Manager.Database_api.Database_initial_catalog);
            Assert.True(reached > 0);

            // The failed pool answers at once for a while after a failure; a new one goes out again.
            Microsoft.Data.SqlClient.SqlConnection.ClearAllPools();
            reached = 0;
            // Starting from 0, a single Renew_network_connection call moves the retry count to 1.
            Manager.Renew_communication_retry = 0;
            Invoke("Renew_network_connection");
            Assert.True(reached > 0);
            Assert.Equal(1, Manager.Renew_communication_retry);
            // The failed renewal leaves Manager offline and publishes a ServerPropertiesEvent with
            // Remote_server_connection false.
            Assert.True(Manager.Work_offline);
            Assert.False(log.Of<ServerPropertiesEvent>().Last().Remote_server_connection);
            listener.Stop();
            IsWorkingWithSQLExpress = sql_express;
        }

        [Fact]
        public void Sql_states_are_granted_only_with_their_connection()
        {
            // Calls the private validity check through reflection and unboxes its bool result.
            bool Is_vaild(BackgroundThreadState state) => (bool)Invoke("Backgrownd_thread_state_is_vaild", state);
            Manager.Client_type = ClientType.Robotools;
            // Fixed here so the checks below do not depend on a value an earlier test left.
            Manager.Backgrownd_thread_state_max_retry = 20;

            // With no network connection, renewal is granted at retry count 2 and refused at 3;
            // Insert_new_traslations is granted only once Network_connection is true.
            Manager.Network_connection = false;
            Manager.Renew_communication_retry = 2;
            Assert.True(Is_vaild(BackgroundThreadState.Renew_network_connection));
            Assert.False(Is_vaild(BackgroundThreadState.Insert_new_traslations));
            Manager.Renew_communication_retry = 3;
            Assert.False(Is_vaild(BackgroundThreadState.Renew_network_connection));
            Manager.Network_connection = true;
            Assert.True(Is_vaild(BackgroundThreadState.Insert_new_traslations));

            // With both lists holding a pending table, the two update states below are granted or
            // refused by Remote_sql_server_connection.
            Manager.Local_sql_server_tables_to_upload.Add(new LocalDatabaseBackupType(SQL_SERVER_TESTING, SQL_SERVER_TABLE_NAME_CLIENT_TEST_RESULTS, new DataTable(), DateTime.Now, false));
            Manager.Remote_sql_server_tables_to_backup.Add(new LocalDatabaseBackupType(SQL_SERVER_TESTING, SQL_SERVER_TABLE_NAME_TEST, new DataTable(), DateTime.Now, true));
            Manager.Remote_sql_server_connection = false;
            Assert.False(Is_vaild(BackgroundThreadState.Update_remote_sql_data));
            Assert.False(Is_vaild(BackgroundThreadState.Update_loacl_db));
            Manager.Remote_sql_server_connection = true;
            Assert.True(Is_vaild(BackgroundThreadState.Update_remote_sql_data));
            Assert.True(Is_vaild(BackgroundThreadState.Update_loacl_db));

            // Empties the shared lists and clears the flag so later tests see nothing pending.
            Manager.Local_sql_server_tables_to_upload.Clear();
            Manager.Remote_sql_server_tables_to_backup.Clear();
            Manager.Remote_sql_server_connection = false;
        }
    }
}
