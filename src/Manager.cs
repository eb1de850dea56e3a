/*
 * Keeps a local SQL Server LocalDB copy in step with a remote SQL server, decides which background
 * job may run next, and tracks the connected robot. The backup and upload methods handle one item
 * per call from shared queues in GlobalVariables. Each takes the first entry, compares
 * last-modified dates, rebuilds or uploads, then removes the entry, so repeated calls drain the
 * queue. Backgrownd_thread_state_is_vaild checks each job's preconditions against the same queues
 * and flags, and caps how often one state repeats. Robot_lost_connection probes the robot and
 * falls back to Set_robot_type(None). Set_robot_type swaps the robot API, reads the EEPROM strings
 * and reloads robot data when the robot changed.
 */
using Server.API;
using Server.Events;
using Server.Properties;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.IO.Compression;
using System.IO.Ports;
using System.Linq;
using System.Management;
using System.Threading;
using static Server.GlobalVariables;

namespace Server
{
    public static partial class Manager
    {
        /// <summary>
        /// Creates an empty .mdf file for each name in Local_Database_files_to_create that has no
        /// file yet, so existing databases are left untouched. For example, "SW_TESTING" becomes
        /// SW_TESTING.mdf under LOCAL_ROBOTOOLS_SQL_SERVER_PATH. The list is not cleared here, so
        /// calling again only retries names whose file is still missing.
        /// </summary>
        static void CreateLocalDBFiles()
        {
            // An empty list does nothing; the foreach alone would behave the same.
            if (Local_Database_files_to_create.Count > 0)
            {
                foreach (String table_name in Local_Database_files_to_create)
                {
                    // The database file is named after the list entry, and the entry is also
                    // passed as the database name on the next lines.
                    String newDbName = Path.Combine(GlobalVariables.LOCAL_ROBOTOOLS_SQL_SERVER_PATH, table_name + ".mdf");

                    // create canlocal DB
                    if (!File.Exists(newDbName))
                    {

                        // The LocalDB instance name goes into Database_initial_catalog, and the
                        // target file goes into Database_path; the same pattern opens every local
                        // database below.
                        DatabaseAPI new_api = new Server.API.SqlAPI(true) { Database_path = newDbName, Database_initial_catalog = "(LocalDB)\\MSSQLLocalDB" };
                        // The folder is passed separately so the new database files are written
                        // next to the path checked above.
                        new_api.Create_new_database(table_name, GlobalVariables.LOCAL_ROBOTOOLS_SQL_SERVER_PATH);

                    }


                }

            }

        }

        //Find last updates client test result from local db and upload it to remote db
        static void Upload_Local_Tables_To_Remote_DB()
        {

            // Both tables must already be queued in Local_sql_server_tables_to_upload. If either
            // name is missing, ToList()[0] throws ArgumentOutOfRangeException before the try block
            // is reached.
            DataTable local_Client_Test_Result = Local_sql_server_tables_to_upload.Where(x => x.Table_name == "ClientTestResult").ToList()[0].Table;
            DataTable local_Client_Test_Result_Details = Local_sql_server_tables_to_upload.Where(x => x.Table_name == "ClientTestResultDetails").ToList()[0].Table;

            // Any failure, including a failing stored procedure call, propagates to the caller.
            // The current row is then not removed, so the next call retries the same result.
            try
            {
                // Get top client test result
                if (local_Client_Test_Result != null && local_Client_Test_Result.Rows.Count > 0)
                {
                    // The two DataTables in SQLTestingTableType define which columns are sent.
                    // Only those columns are copied from the local tables, and extra local columns
                    // are ignored.
                    SQLTestingTableType tables_to_upload = new SQLTestingTableType();

                    // Row 0 is always the result sent on this call. The ID is parsed from its
                    // string form, so a non-integer value throws FormatException.
                    int top_client_test_result_id = int.Parse(local_Client_Test_Result.Rows[0]["ClientTestResultID"].ToString());

                    // The result table parameter gets exactly one row per call.
                    tables_to_upload.TVP_client_test_result.Rows.Add(tables_to_upload.TVP_client_test_result.NewRow());


                    // Every column of the table parameter must also exist in the local table;
                    // otherwise Columns[name] is null and reading DataType throws.
                    foreach (DataColumn col in tables_to_upload.TVP_client_test_result.Columns)
                    {
                        // A DateTime column must hold a real DateTime value, because a DBNull
                        // value would fail the cast.
                        if (local_Client_Test_Result.Columns[col.ColumnName].DataType == typeof(DateTime))
                        {
                            // convert from date time object to a spesiphic string, because of the sql is set in the server to get a propertie date formated string 
                            tables_to_upload.TVP_client_test_result.Rows[0][col.ColumnName] = ((DateTime)local_Client_Test_Result.Rows[0][col.ColumnName]).ToString("yyyy-MM-dd HH:mm:ss:fff");
                        }
                        else
                        {

                            // Columns that are not DateTime are copied as they are, DBNull
                            // included.
                            tables_to_upload.TVP_client_test_result.Rows[0][col.ColumnName] = local_Client_Test_Result.Rows[0][col.ColumnName];
                        }
                    }

                    // Get all rows of the client test result details
                    foreach (DataRow client_test_result_detail in local_Client_Test_Result_Details.Rows)
                    {
                        // if they are match to the client test result which we just uploaded , the upload it to remote server
                        if (client_test_result_detail["ClientTestResultID"].ToString() == top_client_test_result_id.ToString())
                        {
                            // A fresh row is appended for each matching detail, and the loop below
                            // fills the last row through Rows.Count - 1.
                            tables_to_upload.TVP_client_test_result_details.Rows.Add(tables_to_upload.TVP_client_test_result_details.NewRow());

                            // The same column rules as for the result row apply to each detail
                            // row.
                            foreach (DataColumn col in tables_to_upload.TVP_client_test_result_details.Columns)
                            {
                                if (local_Client_Test_Result_Details.Columns[col.ColumnName].DataType == typeof(DateTime))
                                {
                                    // convert from date time object to a spesiphic string, because of the sql is set in the server to get a propertie date formated string 
                                    tables_to_upload.TVP_client_test_result_details.Rows[tables_to_upload.TVP_client_test_result_details.Rows.Count - 1][col.ColumnName] = ((DateTime)client_test_result_detail[col.ColumnName]).ToString("yyyy-MM-dd HH:mm:ss:fff");
                                }
                                else
                                {
                                    // The target is always the row added just above, because it is
                                    // the last row in the table.
                                    tables_to_upload.TVP_client_test_result_details.Rows[tables_to_upload.TVP_client_test_result_details.Rows.Count - 1][col.ColumnName] = client_test_result_detail[col.ColumnName];
                                }
                            }

                        }
                    }

                    // ClientID is read back from the copied row, so the table parameter must
                    // contain a ClientID column.
                    int client_id = int.Parse(tables_to_upload.TVP_client_test_result.Rows[0]["ClientID"].ToString());
                    // The result row and all of its matching detail rows are sent together in one
                    // stored procedure call.
                    Run_insert_client_test_result_stored_procedure(client_id, tables_to_upload.TVP_client_test_result, tables_to_upload.TVP_client_test_result_details);

                    // Because uploaded we can removed it from client table
                    local_Client_Test_Result.Rows.RemoveAt(0);

                }
                else
                {
                    // Remove all the data from Local sql express because it was uploaded to the remote sql server
                    String newDbName = Path.Combine(GlobalVariables.LOCAL_ROBOTOOLS_SQL_SERVER_PATH, "SW_TESTING.mdf");
                    // All local tables are emptied in SW_TESTING.mdf, whatever database each
                    // queued entry came from.
                    DatabaseAPI local_api_database = new Server.API.SqlAPI(true) { Database_path = newDbName, Database_initial_catalog = "(LocalDB)\\MSSQLLocalDB" };

                    foreach (LocalDatabaseBackupType table in Local_sql_server_tables_to_upload)
                    {
                        // Each queued table name is emptied in the single database opened above.
                        local_api_database.Delete_all_records(table.Table_name);
                    }

                    // Clearing the list makes the Update_remote_sql_data state invalid, because
                    // that check requires a non-empty list.
                    Local_sql_server_tables_to_upload.Clear();
                }
            }
            catch (Exception e)
            {
                throw e;
            }

        }




        //Sql express managment for tables,user defined tables  and store procedures update / insert 
        static void Backup_To_SQL_Express()
        {

            // Handles one item per call in a fixed priority: all tables first, then user-defined
            // types, then stored procedures. Each handler removes its head entry. For example, 2
            // tables, 1 type and 3 procedures take six calls to drain.
            if (Remote_sql_server_tables_to_backup.Count > 0)
            {
                // Tables come first so that their data is in place before the types and procedures
                // are rebuilt.
                Backup_To_SQLExpress_tables();
            }
            else if (Remote_sql_server_user_defined_tables_to_backup.Count > 0)
            {
                // Reached only when no tables are left in the queue.
                Backup_To_SQLExpress_User_defined_tables();

            }
            else if (Remote_sql_server_stored_procedures_to_backup.Count > 0)
            {
                // Reached only when both the table queue and the type queue are empty.
                Backup_To_SQLExpress_stored_procedures();
            }

        }

        //Remove all local sql express tables
        static void Remove_SQLExpress_tables()
        {
            // Needs a non-empty table queue, because First() throws InvalidOperationException on
            // an empty list. The database file is named after the entry's
            // Database_initial_catalog.
            String newDbName = Path.Combine(GlobalVariables.LOCAL_ROBOTOOLS_SQL_SERVER_PATH, Remote_sql_server_tables_to_backup.First().Database_initial_catalog + ".mdf");
            DatabaseAPI local_api_database = new Server.API.SqlAPI(true) { Database_path = newDbName, Database_initial_catalog = "(LocalDB)\\MSSQLLocalDB" };
            String table_name = Remote_sql_server_tables_to_backup.First().Table_name;

            // The local data date is compared with the remote Last_modify. A local copy that is
            // older is dropped.
            DateTime local_table_modified_date = local_api_database.Get_last_updated_date_time(table_name, DataBaseItemType.TABLE);
            if (local_table_modified_date < Remote_sql_server_tables_to_backup.First().Last_modify)
            {

                // Only the local table is dropped here; it is rebuilt elsewhere.
                local_api_database.Delete_table(table_name, DataBaseItemType.NONE);

            }
            // The head entry is removed even when nothing was dropped, so each call moves on by
            // one entry.
            Remote_sql_server_tables_to_backup.Remove(Remote_sql_server_tables_to_backup.First());
        }


        // Insert diagnostic results to sql express
        static void Backup_To_SQLExpress_tables()
        {
            // The local file name comes from the entry's catalog; for example, a catalog of
            // "SW_TESTING" opens SW_TESTING.mdf.
            String newDbName = Path.Combine(GlobalVariables.LOCAL_ROBOTOOLS_SQL_SERVER_PATH, Remote_sql_server_tables_to_backup.First().Database_initial_catalog + ".mdf");
            DatabaseAPI local_api_database = new Server.API.SqlAPI(true) { Database_path = newDbName, Database_initial_catalog = "(LocalDB)\\MSSQLLocalDB" };
            String table_name = Remote_sql_server_tables_to_backup.First().Table_name;
            // This is the date the local data was last changed; it decides whether data needs
            // copying.
            DateTime local_table_modified_date = local_api_database.Get_last_updated_date_time(table_name, DataBaseItemType.TABLE);
            // This is the date the local structure was last changed; it is used only for entries
            // whose Update flag is false.
            DateTime local_table_structure_modified_date = local_api_database.Get_last_updated_structure_date_time(table_name);
            // Both dates are logged before any change, which helps trace why a table was or was
            // not rebuilt.
            Add_line_to_log_file("Local Db Test", "Table name - " + table_name + ", local db last update - " + local_table_modified_date.ToString() + ", remote db last update - " + Remote_sql_server_tables_to_backup.First().Last_modify.ToString());
            // Entries with Update set are rebuilt with their data when the remote data is newer.
            // Entries without Update only get their schema refreshed in the else-if branch below.
            if (local_table_modified_date < Remote_sql_server_tables_to_backup.First().Last_modify && Remote_sql_server_tables_to_backup.First().Update)
            {
                // table has updated need to update the local sql table
                local_api_database.Delete_table(table_name, DataBaseItemType.NONE);
                // Points the shared remote Database_api at this entry's database so Create_table
                // reads the right schema. The change remains after this method returns.
                Database_api.Database_initial_catalog = Remote_sql_server_tables_to_backup.First().Database_initial_catalog;
                // The last argument is !Update, which is false in this branch.
                local_api_database.Create_table(Database_api, table_name, DataBaseItemType.TABLE, !Remote_sql_server_tables_to_backup.First().Update);
                // Copies the rows already held in the entry's Table into the new local table.
                local_api_database.Backup_sql_table_to_local_db(Remote_sql_server_tables_to_backup.First().Table, table_name, true);

                // The count still includes the current entry, because it is removed only at the
                // end. With three queued tables, the first rebuild reports 3.
                Publish(new ServerPropertiesEvent(GlobalVariables.Test_list, GlobalVariables.Software_version_table, null, null, Work_offline, true, Remote_sql_server_tables_to_backup.Count, null, true));

            }
            else if (local_table_structure_modified_date < Remote_sql_server_tables_to_backup.First().Last_modify_structure && !Remote_sql_server_tables_to_backup.First().Update)
            {
                // Structure-only refresh: the table is dropped and rebuilt from the remote schema
                // with no rows copied.
                local_api_database.Delete_table(table_name, DataBaseItemType.NONE);
                Database_api.Database_initial_catalog = Remote_sql_server_tables_to_backup.First().Database_initial_catalog;
                // Here the last argument is !Update, which is true, so this call differs from the
                // one in the data branch.
                local_api_database.Create_table(Database_api, table_name, DataBaseItemType.TABLE, !Remote_sql_server_tables_to_backup.First().Update);
            }


            // The head entry is removed whichever branch ran. If any call above throws, it stays
            // at the head and is retried on the next call.
            Remote_sql_server_tables_to_backup.Remove(Remote_sql_server_tables_to_backup.First());
        }

        /// <summary>
        /// Rebuilds a user-defined type on every call with no date check; the dates are only
        /// logged. Any needed drop is done beforehand by Remove_SQLExpress_user_defined.
        /// </summary>
        static void Backup_To_SQLExpress_User_defined_tables()
        {
            String newDbName = Path.Combine(GlobalVariables.LOCAL_ROBOTOOLS_SQL_SERVER_PATH, Remote_sql_server_user_defined_tables_to_backup.First().Database_initial_catalog + ".mdf");
            DatabaseAPI local_api_database = new Server.API.SqlAPI(true) { Database_path = newDbName, Database_initial_catalog = "(LocalDB)\\MSSQLLocalDB" };

            // Local names have the "@" removed, so a remote entry "@ResultList" is created locally
            // as "ResultList".
            String userDefinedName = Remote_sql_server_user_defined_tables_to_backup.First().Table_name.Replace("@", "");

            DateTime local_user_defined_modified_date = local_api_database.Get_last_updated_date_time(userDefinedName, GlobalVariables.DataBaseItemType.USER_DEFINED_TYPE);

            Add_line_to_log_file("Local Db Test", "Table name - " + userDefinedName + ", local db last update - " + local_user_defined_modified_date.ToString() + ", remote db last update - " + Remote_sql_server_user_defined_tables_to_backup.First().Last_modify.ToString());

            // Create_table reads the definition through the shared remote API, so its catalog is
            // switched to this entry's database first.
            Database_api.Database_initial_catalog = Remote_sql_server_user_defined_tables_to_backup.First().Database_initial_catalog;
            // The type is created under its stripped name with the last flag set to false.
            local_api_database.Create_table(Database_api, userDefinedName, GlobalVariables.DataBaseItemType.USER_DEFINED_TYPE, false);



            // Removing the entry lets the next Backup_To_SQL_Express call move to the next type or
            // to the procedures.
            Remote_sql_server_user_defined_tables_to_backup.Remove(Remote_sql_server_user_defined_tables_to_backup.First());

        }


        //Delete local stored procedure if needed
        static void Remove_SQLExpress_user_defined()
        {
            // check if the one of the store procedure need to update ,if yes we will drop all the procedures 
            String newDbName = Path.Combine(GlobalVariables.LOCAL_ROBOTOOLS_SQL_SERVER_PATH, Remote_sql_server_stored_procedures_to_backup.First().Database_initial_catalog + ".mdf");
            // Set as soon as any stored procedure or user-defined type is newer on the remote
            // side. This needs a non-empty stored procedure queue, because First() on the line
            // above throws on an empty list.
            bool have_modifies = false;
            DatabaseAPI local_api_database = new Server.API.SqlAPI(true) { Database_path = newDbName, Database_initial_catalog = "(LocalDB)\\MSSQLLocalDB" };

            //Added on 23-11-2018 to check if store procedure or user defined type has changes
            foreach (LocalDatabaseBackupType stored_proc in Remote_sql_server_stored_procedures_to_backup)
            {
                // Each procedure's local date is looked up by its name; the first stale one ends
                // the scan.
                DateTime local_stored_procedure_modified_date = local_api_database.Get_last_updated_date_time(stored_proc.Table_name, GlobalVariables.DataBaseItemType.STORED_PROCEDURE);
                if (local_stored_procedure_modified_date < stored_proc.Last_modify)
                {
                    have_modifies = true;
                    break;
                }
            }

            foreach (LocalDatabaseBackupType user_defined in Remote_sql_server_user_defined_tables_to_backup)
            {
                // A type is kept locally with its "@" stripped, the name it is dropped under below.
                DateTime local_user_defined_modified_date = local_api_database.Get_last_updated_date_time(user_defined.Table_name.Replace("@", ""), GlobalVariables.DataBaseItemType.USER_DEFINED_TYPE);

                // A single stale type is enough to force all procedures and types to be rebuilt.
                if (local_user_defined_modified_date < user_defined.Last_modify)
                {
                    have_modifies = true;
                    break;
                }
            }

            // All procedures are dropped before any type. SQL Server refuses to drop a table type
            // that a procedure parameter still uses.
            if (have_modifies)
            {
                foreach (LocalDatabaseBackupType stored_proc in Remote_sql_server_stored_procedures_to_backup)
                {
                    // DataBaseItemType.STORED_PROCEDURE tells Delete_table to drop a procedure
                    // rather than a table.
                    local_api_database.Delete_table(stored_proc.Table_name, DataBaseItemType.STORED_PROCEDURE);
                }
            }

            if (have_modifies)
            {
                foreach (LocalDatabaseBackupType user_defined in Remote_sql_server_user_defined_tables_to_backup)
                {
                    // Types are dropped under their stripped names, the same names used when they
                    // were created.
                    local_api_database.Delete_table(user_defined.Table_name.Replace("@", ""), DataBaseItemType.USER_DEFINED_TYPE);
                }
            }

            // When nothing is stale, both queues are emptied, so Backup_To_SQL_Express skips
            // rebuilding procedures and types. Update_loacl_db also stops being valid once the
            // table queue is empty.
            if (!have_modifies)
            {
                Remote_sql_server_stored_procedures_to_backup.Clear();
                Remote_sql_server_user_defined_tables_to_backup.Clear();
            }

        }


        //Functions that create local stored procedure and update / insert if needed
        static void Backup_To_SQLExpress_stored_procedures()
        {
            // Creates one stored procedure per call, using the database file named after the
            // entry's catalog.
            String newDbName = Path.Combine(GlobalVariables.LOCAL_ROBOTOOLS_SQL_SERVER_PATH, Remote_sql_server_stored_procedures_to_backup.First().Database_initial_catalog + ".mdf");
            DatabaseAPI local_api_database = new Server.API.SqlAPI(true) { Database_path = newDbName, Database_initial_catalog = "(LocalDB)\\MSSQLLocalDB" };
            String stored_procedure_name = Remote_sql_server_stored_procedures_to_backup.First().Table_name;
            // The date is only logged; it does not decide whether the procedure is created.
            DateTime local_stored_procedure_modified_date = local_api_database.Get_last_updated_date_time(stored_procedure_name, GlobalVariables.DataBaseItemType.STORED_PROCEDURE);

            Add_line_to_log_file("Local Db Test", "Table name - " + stored_procedure_name + ", local db last update - " + local_stored_procedure_modified_date.ToString() + ", remote db last update - " + Remote_sql_server_stored_procedures_to_backup.First().Last_modify.ToString());

            // Create_table reads the definition through the shared remote API, so its catalog is
            // switched to this entry's database first.
            Database_api.Database_initial_catalog = Remote_sql_server_stored_procedures_to_backup.First().Database_initial_catalog;
            // Runs after any drop done by Remove_SQLExpress_user_defined, which leaves the local
            // name free.
            local_api_database.Create_table(Database_api, stored_procedure_name, GlobalVariables.DataBaseItemType.STORED_PROCEDURE, false);



            // Removing the entry advances the queue; once it is empty, Backup_To_SQL_Express has
            // nothing left to do.
            Remote_sql_server_stored_procedures_to_backup.Remove(Remote_sql_server_stored_procedures_to_backup.First());

        }


        /// <summary>
        /// Returns whether the requested background state should run now. When the request equals
        /// the current Background_thread_state the retry budget drops by one; otherwise it is reset
        /// to a per-state value. For example, Get_settings starts at 10 and falls by one on each
        /// repeat. Once the budget is 0, the next call returns false and resets it to 10, whatever
        /// state was asked for.
        /// </summary>
        static bool Backgrownd_thread_state_is_vaild(BackgroundThreadState requsted_state)
        {
            // This check runs before any state is examined, so an exhausted budget blocks even
            // Finish once.
            if (Backgrownd_thread_state_max_retry == 0)
            {
                Backgrownd_thread_state_max_retry = 10;
                return false;
            }

            switch (requsted_state)
            {
                // Start never returns true here, because the break falls through to the final
                // false.
                case BackgroundThreadState.Start:
                    // There isn't a state , after the start the Background_thread function will activate
                    break;
                case BackgroundThreadState.Search_robot_configuration:
                    // Valid only while a robot is connected and its configuration has not been
                    // received yet. The budget for this state is 20.
                    if (Robot_info.Is_connected && !Robot_info.Robot_configuration_recived)
                    {
                        if (Background_thread_state == requsted_state)
                            Backgrownd_thread_state_max_retry--;
                        else
                            Backgrownd_thread_state_max_retry = 20;


                        // Get the robot configuration , if it is new robot we wil deprecate all reliable data
                        return true;
                    }
                    break;
                case BackgroundThreadState.Get_settings:
                    // Requires both the get-settings switch and a live robot connection.
                    if (Robot_get_setting_enable && Robot_info.Is_connected)
                    {
                        // if it is testing we cannot disturb the test
                        if (Background_thread_state == requsted_state)
                            Backgrownd_thread_state_max_retry--;
                        else
                            Backgrownd_thread_state_max_retry = 10;


                        return true;
                    }
                    break;
                case BackgroundThreadState.Renew_network_connection:
                    // Renew_communication_retry below 3 caps how many renewals this check allows.
                    if (Network_connection == false && Renew_communication_retry < 3)
                    {
                        if (Background_thread_state == requsted_state)
                            Backgrownd_thread_state_max_retry--;
                        else
                            Backgrownd_thread_state_max_retry = 10;

                        return true;
                    }
                    break;
                case BackgroundThreadState.Insert_new_traslations:
                    // Runs only when there is a network connection and at least one new
                    // translation key is queued.
                    if (Network_connection && GlobalVariables.New_translation_keys.Count > 0)
                    {
                        if (Background_thread_state == requsted_state)
                            Backgrownd_thread_state_max_retry--;
                        else
                            Backgrownd_thread_state_max_retry = 10;

                        return true;
                    }

                    break;
                case BackgroundThreadState.Download_files_from_ftp_server:

                    // The budget here reuses LONG_TIME_FOR_ROBOT_RESPONSE as a retry count.
                    if (Remote_files_server_connection && Remote_server_files_to_download.Count() > 0)
                    {
                        if (Background_thread_state == requsted_state)
                            Backgrownd_thread_state_max_retry--;
                        else
                            Backgrownd_thread_state_max_retry = LONG_TIME_FOR_ROBOT_RESPONSE;

                        return true;
                    }
                    else
                    {
                        // When there is no file server connection or nothing to download, an
                        // update event is published on every check as a side effect.
                        Publish(new ServerPropertiesEvent(GlobalVariables.Test_list, GlobalVariables.Software_version_table, "", Network_connection, Work_offline, false));
                    }
                    break;
                case BackgroundThreadState.Extract_zip_tamlates:
                    // Every zip entry's FullName must match a bare file name found anywhere under
                    // "Local DB". An entry stored with a folder path therefore never matches. A
                    // missing zip file makes ZipFile.Open throw, and the exception propagates.
                    if (Client_type == ClientType.Robotools)
                    {
                        // Starts as true and becomes false at the first entry with no matching
                        // local file; the flag keeps the result after this method returns.
                        Local_db_tamplates_exist = true;
                        using (ZipArchive archive = ZipFile.Open(Application_local_folder_path + "Local DB Tamplate.zip", ZipArchiveMode.Read))
                        {
                            foreach (ZipArchiveEntry file_in_archive in archive.Entries)
                            {
                                // The folder is listed again for each zip entry, and only file
                                // names are compared, not relative paths.
                                if (Directory.GetFiles(Application_local_folder_path + "Local DB\\", "*", SearchOption.AllDirectories).Select(file => Path.GetFileName(file)).Contains(file_in_archive.FullName) == false)
                                {
                                    Local_db_tamplates_exist = false;
                                    break;
                                }
                            }
                        }

                        // The extraction state is requested only while some template is missing,
                        // with a budget of 50.
                        if (Local_db_tamplates_exist == false)
                        {
                            if (Background_thread_state == requsted_state)
                                Backgrownd_thread_state_max_retry--;
                            else
                                Backgrownd_thread_state_max_retry = 50;

                            return true;
                        }

                    }
                    break;
                case BackgroundThreadState.Update_remote_sql_data:
                    // Valid only while queued local results exist, which
                    // Upload_Local_Tables_To_Remote_DB drains and finally clears.
                    if (Remote_sql_server_connection && Local_sql_server_tables_to_upload.Count() > 0 && Client_type == ClientType.Robotools)
                    {
                        if (Background_thread_state == requsted_state)
                            Backgrownd_thread_state_max_retry--;
                        else
                            Backgrownd_thread_state_max_retry = 50;

                        return true;
                    }

                    break;
                case BackgroundThreadState.Update_loacl_db:
                    // Any one of the three backup queues being non-empty is enough to request the
                    // state.
                    if (Remote_sql_server_connection && (Remote_sql_server_tables_to_backup.Count() > 0 || Remote_sql_server_user_defined_tables_to_backup.Count() > 0 || Remote_sql_server_stored_procedures_to_backup.Count() > 0) && Client_type == ClientType.Robotools)
                    {
                        if (Background_thread_state == requsted_state)
                            Backgrownd_thread_state_max_retry--;
                        else
                            Backgrownd_thread_state_max_retry = 50;

                        return true;
                    }

                    break;
                case BackgroundThreadState.Download_stm_files:
                    // Stays valid, with a budget of 10, until Stm_files_exist becomes true.
                    if (Stm_files_exist == false)
                    {
                        if (Background_thread_state == requsted_state)
                            Backgrownd_thread_state_max_retry--;
                        else
                            Backgrownd_thread_state_max_retry = 10;

                        return true;
                    }
                    break;
                case BackgroundThreadState.Install_ble_drivers:
                    try
                    {
                        // Only dev users go through the driver checks; all other user types get
                        // false at once.
                        if (User_type != UserType.Dev)
                        {
                            return false;
                        }
                        // When neither install flag is set, opening COM101 and closing it again
                        // probes whether the port exists. A port that opens, or is already open,
                        // leads to false.
                        if (!Settings.Default.Com0com_driver_install && !Ble_dongle_driver_install)
                        {
                            var Ble = new SerialPort("COM101");
                            if (!Ble.IsOpen)
                            {
                                Ble.Open();
                                Ble.Close();
                            }
                        }
                        else
                        {
                            // When a flag is already set, the method waits two seconds, clears the
                            // Com0com flag and returns false.
                            Thread.Sleep(2000);
                            Set_Com0com_driver_install_flag(false);
                        }

                    }
                    catch (Exception ex)
                    {
                        // Only this exact exception message makes the state valid. Any other
                        // exception, such as UnauthorizedAccessException when another process
                        // holds the port, is swallowed and ends in false.
                        if (ex.Message == "The port 'COM101' does not exist.")
                        {
                            if (Background_thread_state == requsted_state)
                                Backgrownd_thread_state_max_retry--;
                            else
                                Backgrownd_thread_state_max_retry = 10;

                            return true;
                        }
                    }
                    break;
                case BackgroundThreadState.Install_dongle_drivers:
                    // This state also applies only to dev users.
                    if (User_type != UserType.Dev)
                    {
                        return false;
                    }
                    // Both the searcher and the result collection are disposed when the block
                    // ends, including on the early return.
                    using (var searcher = new ManagementObjectSearcher("Select * from Win32_PnPSignedDriver"))
                    using (var collection = searcher.Get())
                    {
                        // Once the saved setting is true, the scan is skipped and the state is
                        // never valid again.
                        if (!Settings.Default.Ble_dongle_driver_install)
                        {
                            foreach (var device in collection)
                            {
                                // Finding the expected device name marks the driver as installed
                                // and returns false, so no install is requested.
                                if (device["DeviceName"] != null && device["DeviceName"].ToString() == "CSR8510 A10")
                                {
                                    Set_ble_dongle_driver_flag(true);
                                    return false;
                                }
                            }
                            // No device with that name was found, so the install state is
                            // requested with a budget of 10.
                            if (Background_thread_state == requsted_state)
                                Backgrownd_thread_state_max_retry--;
                            else
                                Backgrownd_thread_state_max_retry = 10;

                            return true;
                        }
                    }
                    break;
                case BackgroundThreadState.Save_debug_param:
                    // Requires the Excel option and a non-null, non-empty selection of debug data.
                    if (Enable_excel_file && Debug_selection_data_to_save != null && Debug_selection_data_to_save.Count() > 0)
                    {
                        if (Background_thread_state == requsted_state)
                            Backgrownd_thread_state_max_retry--;
                        else
                            Backgrownd_thread_state_max_retry = 10;

                        return true;
                    }
                    break;
                case BackgroundThreadState.Build_api_message:
                    // Valid only for ClientType.Robotest, and only while Api_messages is empty.
                    if (Client_type == ClientType.Robotest && Api_messages.Count == 0)
                    {
                        if (Background_thread_state == requsted_state)
                            Backgrownd_thread_state_max_retry--;
                        else
                            Backgrownd_thread_state_max_retry = 10;

                        return true;
                    }
                    break;
                case BackgroundThreadState.Finish:
                    // Finish is always valid and resets the budget to 20 for the next cycle.
                    Backgrownd_thread_state_max_retry = 20; //Back ground thrread finished

                    return true;
                default:
                    break;
            }

            // Every state whose conditions are not met ends here with false.
            return false;

        }


        /// <summary>
        /// User_type decides whether the two driver-install states can ever be valid.
        /// </summary>
        public static void Set_user_type(UserType user_type)
        {
            User_type = user_type;
        }

        /// <summary>
        /// Probes the robot for up to 7 rounds. Each round makes one Robot_get_type call, or up to
        /// three spaced 30 ms apart in debug mode, so there are at most 7 or 21 probes. Only when
        /// all fail does the robot type become None. A successful probe changes nothing else here.
        /// </summary>
        public static void Robot_lost_connection()
        {
            // we check the robot type during the search, therefor we are checking if there is a robot

            robot_lost_connection = 0;

            // Stays true until a probe returns a robot type other than None.
            bool have_lost_connection = true;

            // This value is passed as the probe's wait argument. It is 150 by default and 300 for
            // an HTTP client connection.
            int time_for_100ms = 150;
            if (Robot_api.Get_robot_connection_type() == ConnectionType.Http_client)
            {
                // in http response the response may be slow
                time_for_100ms = 300;
            }



            // robot_lost_connection is shared static state that counts the rounds. It is reset to
            // 0 both at the start of this method and in Set_robot_type.
            while (robot_lost_connection < 7 && have_lost_connection)
            {
                robot_lost_connection++;
                // Each round is logged with its index and the current connection-check time.
                Add_line_to_log_file("Robot Lost Connection", "index - " + robot_lost_connection.ToString() + ", check connection time -" + Robot_Check_connection_time.ToString());

                if (Get_robot_debug_enable() == false)
                {
                    // In normal mode one answer per round is enough to keep the connection.
                    if (Robot_get_type(true, time_for_100ms) != RobotType.None)
                    {
                        have_lost_connection = false;
                        break;
                    }
                }
                else
                {
                    // The inner break ends only this for loop; the while condition then sees
                    // have_lost_connection as false and stops.
                    for (int i = 0; i < 3; i++)
                    {
                        if (Robot_get_type(true, time_for_100ms) != RobotType.None)
                        {
                            have_lost_connection = false;
                            break;
                        }
                        // The wait between the probes in debug mode.
                        Thread.Sleep(30);// lets wait a moment
                    }
                }


            }

            if (have_lost_connection)
            {
                // After all rounds fail, the None path of Set_robot_type marks the robot
                // disconnected and turns robot search back on.
                Set_robot_type(RobotType.None);

            }

        }


        /// <summary>
        /// Switches the shared robot state to the given type. It replaces Robot_api with that
        /// type's Instance, keyed by the current device's connection type and the port name. For
        /// None, the existing Robot_api is kept and only the state is reset. It reloads robot data
        /// when the robot is new or changed, then publishes a change event.
        /// </summary>
        static void Set_robot_type(RobotType robot_type, String port_name = null)
        {
            bool configuration_changed = false;
            bool need_to_update_robot_info = false;
            // The type before this call: Robot_info.Robot_type takes the new one below.
            RobotType last_robot_type = Robot_info.Robot_type;

            // Every robot API is built from Devices[0].Connection_type, so Devices[0] must already
            // be set before this call.
            switch (robot_type)
            {
                case RobotType.RS_robot:
                    Robot_api = RsAPI.Instance(Devices[0].Connection_type, port_name);
                    break;
                case RobotType.RC_robot:
                    Robot_api = RcAPI.Instance(Devices[0].Connection_type, port_name);
                    break;
                case RobotType.RX_robot:
                    Robot_api = RxAPI.Instance(Devices[0].Connection_type, port_name);
                    break;
                case RobotType.RK_robot:
                    Robot_api = RkAPI.Instance(Devices[0].Connection_type, port_name);
                    break;
                case RobotType.RT_robot:
                    Robot_api = RtAPI.Instance(Devices[0].Connection_type, port_name);
                    break;
                default:
                    break;

            }

            // Compared before Robot_info is updated below, so it reflects a real change of type.
            if (robot_type != Robot_info.Robot_type)
            {
                configuration_changed = true;
            }
            // we have lost connection, lets put default setup
            if (robot_type == RobotType.None)
            {

                // Marks the robot as disconnected and turns robot search back on.
                Robot_info.Robot_type = GlobalVariables.RobotType.None;
                Robot_info.Is_connected = false;
                Search_robot_enable = true;

                // The EEPROM event carries no data, so listeners see no EEPROM data.
                Publish(new EepromParametersResponseEvent(null, null, false, false, true));
            }
            else
            {
                // The new API replaces the first device, which later calls use as the current
                // connection.
                Devices[0] = Robot_api;
                Robot_info.Robot_type = robot_type;
                Robot_info.Is_connected = true;
                // The communication channel is opened only when it is not already open.
                if (Robot_api.Communication_device.Is_open() == false)
                {
                    Robot_api.Communication_device.Open(5, false);
                }

                //We reset the robot lost connection, means that what is read befor is no more reliable
                //We need to ask for the configuration, recived configuration and version

                Add_line_to_log_file("GET First EEprom String.", "Start");
                // when the robot is reset, it takes time to  answer the requests
                for (int i = 0; i < 20; i++)
                {
                    // Tries up to 20 times, 50 ms apart, to read EEPROM strings 0 to 3. This gives
                    // a reset robot time to answer. If all reads fail, the code still continues.
                    if (Get_robot_eeprom_strings(0, 3, LONG_TIME_FOR_ROBOT_RESPONSE))
                    {
                        break;
                    }
                    Thread.Sleep(50); // wait a moment

                    Add_line_to_log_file("GET First EEprom String Failed.", i.ToString());
                }

                // A reload happens on the first connection, when the mainboard serial differs, or
                // when the type changes between two real types. For example, RS to RC with the
                // same serial reloads, but None to RS with the same serial does not.
                if (last_mainboard_serial == null || last_mainboard_serial != Robot_info.Mainboard_serial_number || robot_type == RobotType.None || robot_type != last_robot_type && robot_type != RobotType.None && last_robot_type != RobotType.None)
                {
                    need_to_update_robot_info = true;
                }
                // The connection check is restarted when it is disabled or its interval is not
                // 2000.
                if (!Robot_connection_enable || Robot_Check_connection_time != 2000)
                {
                    Robot_check_connection(true, -1);
                }

                // The loss counter and search flag are reset so that a working robot is not
                // searched for again.
                robot_lost_connection = 0;
                Search_robot_enable = false;


                // This reload updates the configuration, notifications, settings and debug Excel
                // parameters. Any exception from Update_setting_last_com is ignored.
                if (need_to_update_robot_info)
                {
                    Robot_info.Robot_configuration_recived = Find_robot_configuration();
                    Clear_notification();
                    Check_for_notifications();
                    Robot_enable_get_settings();

                    Init_debug_excel_param();


                    try
                    {
                        Update_setting_last_com();
                    }
                    catch (Exception)
                    {

                    }

                }

                // Kept for the next call, where it is the previous serial in the reload check.
                last_mainboard_serial = Robot_info.Mainboard_serial_number;
            }
            if (configuration_changed || need_to_update_robot_info)
            {
                // For None, Devices[0] still holds the previous device, so its connection type is
                // the one reported.
                Publish(new ConnectedRobotChangeEvent(Robot_info.Robot_type, Devices[0].Connection_type));
            }
            // Every call is logged with its outcome, including calls where nothing changed.
            Add_line_to_log_file("Set Robot Type", "Robot type - " + Robot_info.Robot_type.ToString() + ", robot connection state changed - " + configuration_changed.ToString() + ", robot_change - " + need_to_update_robot_info.ToString());

        }


        /// <summary>
        /// Records the client identity, sets the client type and turns on periodic robot
        /// communication. The type gates several background states. Client_up_pause_event is set
        /// only after these fields are assigned, so threads waiting on it see them already set.
        /// </summary>
        public static void Client_up(ClientType client_type, String app_name, String version, int project_id)
        {

            App_name = app_name;
            App_version = version;
            Set_client_type(client_type);
            Project_id = project_id;
            Robot_enable_periodic_communication(true, 0);


            // Setting the event releases any thread blocked waiting on Client_up_pause_event.
            Client_up_pause_event.Set();
            Add_line_to_log_file(App_name + ": " + client_type.ToString() + " Version -", version);


        }


    }



}
