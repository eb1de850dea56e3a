/*
 * Sets up the database lists and keeps the connection to the SQL servers. Init_sql_tables fills
 * the server list and the table, type and procedure lists held in Manager's shared state. It must
 * run before Renew_network_connection, which otherwise finds an empty server list and goes
 * offline. Renewal picks the first server that answers, reads the listed tables from it or from
 * the local copy, then renews the file server and publishes the outcome. Insert_new_traslations
 * writes pending translation keys to the server, and Update_loacl_db copies one item into the
 * local copy per call.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Server.API;
using Server.Events;
using static Server.GlobalVariables;

namespace Server
{
    public static partial class Manager
    {
        #region SQL

        // Holds the text of each TranslationRowType, one column per LanguagesType.
        private const string SQL_SERVER_TABLE_NAME_TRANSLATIONS = "Translations";

        // The servers in the order they are tried, the tables each sync reads with the loader of
        // each, and the local copy the results are saved to while IsWorkingWithSQLExpress holds.
        private static void Init_sql_tables()
        {
            // Order matters: renewal uses Find, so the main server wins whenever it answers. All
            // three share credentials, port and default database.
            Sql_server_dns_list = new List<SqlParamType>
            {
                new SqlParamType(SQL_SERVER_DNS_MAIN, "Main server", SQL_CLIENT_USERNAME, SQL_CLIENT_PASSWORD, SQL_SERVER_PORT, SQL_SERVER_GENERAL),
                new SqlParamType(SQL_SERVER_DNS_BACKUP1, "Backup server 1", SQL_CLIENT_USERNAME, SQL_CLIENT_PASSWORD, SQL_SERVER_PORT, SQL_SERVER_GENERAL),
                new SqlParamType(SQL_SERVER_DNS_BACKUP2, "Backup server 2", SQL_CLIENT_USERNAME, SQL_CLIENT_PASSWORD, SQL_SERVER_PORT, SQL_SERVER_GENERAL),
            };
            // The local copy has no credentials or port, and its default database is the testing
            // one.
            Local_sql_server_path = new SqlParamType(SQL_SERVER_EXPRESS_INITIAL, "Local DB", "", "", "", SQL_SERVER_TESTING);

            // Each entry names its database, its table and the loader that the table's rows are
            // handed to.
            Db_tables_to_backup = new List<DbTablesType>
            {
                new DbTablesType(SQL_SERVER_TESTING, SQL_SERVER_TABLE_NAME_CLIENT_TEST, Insert_client_test_type_table_to_list),
                new DbTablesType(SQL_SERVER_TESTING, SQL_SERVER_TABLE_NAME_TEST, Insert_tests_type_table_to_list),
                new DbTablesType(SQL_SERVER_TESTING, SQL_SERVER_TABLE_NAME_TEST_DEVICE, Insert_test_devices_table_to_list),
                new DbTablesType(SQL_SERVER_TESTING, SQL_SERVER_TABLE_NAME_TEST_COMMAND, Insert_test_commands_table_to_list),
                new DbTablesType(SQL_SERVER_TESTING, SQL_SERVER_TABLE_NAME_TEST_COMMAND_PARAMS, Insert_test_command_param_table_to_list),
                new DbTablesType(SQL_SERVER_TESTING, SQL_SERVER_TABLE_NAME_BIT, Insert_bit_table_to_list),
                new DbTablesType(SQL_SERVER_PRODUCT_LINE_DATABASE, SQL_SERVER_TABLE_NAME_MODEL, Insert_model_table_to_list),
                new DbTablesType(SQL_SERVER_PRODUCT_LINE_DATABASE, SQL_SERVER_TABLE_NAME_SOFTWARE_VERSIONS, Insert_software_versions_table_to_list),
                new DbTablesType(SQL_SERVER_PRODUCT_LINE_DATABASE, SQL_SERVER_TABLE_NAME_DEBUG_PARAMETERS, Insert_debug_info_table_to_list),
                new DbTablesType(SQL_SERVER_PRODUCT_LINE_DATABASE, SQL_SERVER_TABLE_NAME_ROBOT_MESSAGES, Insert_robot_user_messages_table_to_list),
                new DbTablesType(SQL_SERVER_PRODUCT_LINE_DATABASE, SQL_SERVER_TABLE_NAME_EDGE_END_REASONS, Insert_robot_edge_end_reasons_table_to_list),
                new DbTablesType(SQL_SERVER_GENERAL, SQL_SERVER_TABLE_NAME_MAIL_CONFIGURATION, Get_mail_configurations),
                new DbTablesType(SQL_SERVER_ROBOTOOLS, SQL_SERVER_TABLE_NAME_ROBOTOOLS_TRANSLATE_USERS, Get_robotools_translate_users),
                new DbTablesType(SQL_SERVER_ROBOTOOLS, SQL_SERVER_TABLE_NAME_TRANSLATIONS, Insert_translations_table_to_list),
                // The local copy takes only the structure of the result tables.
                new DbTablesType(SQL_SERVER_TESTING, SQL_SERVER_TABLE_NAME_CLIENT_TEST_RESULTS, table => { }, null, false),
                new DbTablesType(SQL_SERVER_TESTING, SQL_SERVER_TABLE_NAME_CLIENT_TEST_RESULTS_DETAILS, table => { }, null, false),
            };
            // Table types and procedures are copied by name only, so their loaders are null.
            Db_user_defined_tables_to_backup = new[] { "TVP_Test", "TVP_TestDevice", "TVP_TestCommand", "TVP_TestCommandParams", "TVP_ClientTestResult", "TVP_ClientTestResultDetails" }
                .Select(type_name => new DbTablesType(SQL_SERVER_TESTING, type_name, null)).ToList();
            Db_store_procedures_to_backup = new[] { SQL_SERVER_STORED_PROCEDURES_BUILD_TEST, SQL_SERVER_STORED_PROCEDURES_INSERT_CLIENT_TEST_RESULT, SQL_SERVER_STORED_PROCEDURES_GET_TEST_RESULTS, SQL_SERVER_STORED_PROCEDURES_DELETE_TEST, SQL_SERVER_STORED_PROCEDURES_DUPLICATE_TEST }
                .Select(procedure_name => new DbTablesType(SQL_SERVER_TESTING, procedure_name, null)).ToList();
            // Results are written locally and uploaded: their tables keep their own identities.
            Db_local_db_tables_to_upload = new List<DbTablesType>
            {
                new DbTablesType(SQL_SERVER_TESTING, SQL_SERVER_TABLE_NAME_CLIENT_TEST_RESULTS, null, null, false),
                new DbTablesType(SQL_SERVER_TESTING, SQL_SERVER_TABLE_NAME_CLIENT_TEST_RESULTS_DETAILS, null, null, false),
            };
            // Each database named by a backed-up or uploaded table appears once, however many
            // tables it holds.
            Local_Database_files_to_create = Db_tables_to_backup.Concat(Db_local_db_tables_to_upload).Select(table => table.Db_name).Distinct().ToList();

            // Under SQL Express the local testing database is Database_api from the start; a later
            // renewal replaces it if a server answers.
            if (IsWorkingWithSQLExpress)
            {
                Database_api = Local_sql_api(SQL_SERVER_TESTING);
            }
        }

        private static SqlAPI Local_sql_api(string database_name)
        {
            // E.g. the database name Sample gives Sample.mdf under
            // LOCAL_ROBOTOOLS_SQL_SERVER_PATH.
            return new SqlAPI(true) { Database_path = Path.Combine(LOCAL_ROBOTOOLS_SQL_SERVER_PATH, database_name + ".mdf"), Database_initial_catalog = SQL_SERVER_EXPRESS_INITIAL };
        }

        static bool Check_sql_connection(string dns_path, string user_name, string password, string port)
        {
            // The port string is appended to the DNS path as it is, so any separator must be part
            // of it; each check builds a fresh SqlAPI.
            return new SqlAPI(false) { Database_path = dns_path + port, Database_username = user_name, Database_password = password }.Check_connection();
        }

        /// <summary>
        /// The first server that answers becomes Database_api and the tables are read from it;
        /// with none, the tables are read from the local copy while IsWorkingWithSQLExpress holds,
        /// and the renewal is tried again at most three times. Then the file server is looked for,
        /// and the local results waiting for upload are collected last.
        /// </summary>
        private static void Renew_network_connection()
        {
            // Servers are checked one by one in list order, and the search stops at the first that
            // answers. The result is null when none answers, including when the list is empty.
            SqlParamType server = Sql_server_dns_list.Find(sql_server => Check_sql_connection(sql_server.Dns_path, sql_server.User_name, sql_server.Password, sql_server.Port));
            Remote_sql_server_connection = server != null;
            // Work_offline is set to the opposite of Remote_sql_server_connection.
            Work_offline = !Remote_sql_server_connection;

            DatabaseAPI source = null;
            if (Remote_sql_server_connection)
            {
                // Built the same way as in the check, with the server's default database added as
                // the catalog.
                Database_api = new SqlAPI(false) { Database_path = server.Dns_path + server.Port, Database_username = server.User_name, Database_password = server.Password, Database_initial_catalog = server.Default_db };
                source = Database_api;
                Network_connection = true;
                // A success resets the count of failed renewals.
                Renew_communication_retry = 0;
            }
            else
            {
                // Counts each renewal in a row that found no server.
                Renew_communication_retry++;
                if (IsWorkingWithSQLExpress)
                {
                    // Database_api is not changed here; the local copy is only read from.
                    source = Local_sql_api(SQL_SERVER_TESTING);
                }
            }

            // With no server and no SQL Express nothing is read, but the file server renewal and
            // the publish still run.
            if (source != null)
            {
                // Tables come first, then table types, then procedures.
                Sql_server_get_tables(source);
                Sql_server_get_user_defined_tables(source);
                Sql_server_get_stored_procedures(source);
            }
            Ftp_renew_connection();
            // server?.Message is null when offline.
            Publish(new ServerPropertiesEvent(Test_list, Software_version_table, server?.Message, Remote_sql_server_connection, Work_offline));

            if (IsWorkingWithSQLExpress)
            {
                // Runs after a failed renewal too, so local results are collected either way.
                Get_local_tables_to_upload(Local_sql_api(SQL_SERVER_TESTING));
            }
        }

        // The translation keys the server does not have yet are added to its translations.
        private static void Insert_new_traslations()
        {
            // Database_api must be a SqlAPI here or the cast throws InvalidCastException; its
            // catalog stays switched to the translations database after the method returns.
            SqlAPI sql_api = (SqlAPI)Database_api;
            sql_api.Database_initial_catalog = SQL_SERVER_ROBOTOOLS;
            foreach (TranslationRowType translation_key in New_translation_keys)
            {
                // Controller_name is the key column, and the English column gets the source
                // string.
                sql_api.Insert_missing_row(SQL_SERVER_TABLE_NAME_TRANSLATIONS, "Controller_name", new Dictionary<string, object>
                {
                    ["Controller_name"] = translation_key.Controller_name,
                    ["Source_string"] = translation_key.Source_string,
                    ["Max_witdh"] = translation_key.Max_witdh,
                    [LanguagesType.English.ToString()] = translation_key.Source_string,
                });
            }
            // Cleared only after every key has gone through; if an insert throws, all the keys
            // stay pending for the next call.
            New_translation_keys.Clear();
        }

        // The first round of the state creates the local files and drops what is outdated; each
        // round then copies one table, type or procedure.
        private static void Update_loacl_db(bool first_round)
        {
            if (first_round)
            {
                CreateLocalDBFiles();
                // The removal runs only when there are remote procedures to back up.
                if (Remote_sql_server_stored_procedures_to_backup.Count > 0)
                {
                    Remove_SQLExpress_user_defined();
                }
            }
            // Runs on every round, the first one included.
            Backup_To_SQL_Express();
        }

        #endregion
    }
}
