/*
 * Declares, with no code of its own, what the server needs from a test database. It holds the
 * connection settings in four properties, copies and drops table, table-type and procedure
 * definitions, reads their last change times, and reads and writes whole tables. SqlAPI is the
 * implementation shown.
 */
using System;
using System.Collections.Generic;
using System.Data;
using static Server.GlobalVariables;

namespace Server.API
{
    // A database the server reads tests from and writes results to: the remote server or the
    // local copy.
    public abstract class DatabaseAPI
    {
        public string Database_path { get; set; }
        public string Database_initial_catalog { get; set; }
        public string Database_username { get; set; }
        public string Database_password { get; set; }
        public abstract bool Is_sql_express { get; }

        public abstract void Create_new_database(string database_name, string folder);
        public abstract void Delete_all_records(string table_name);
        public abstract DateTime Get_last_updated_date_time(string item_name, DataBaseItemType item_type);
        public abstract DateTime Get_last_updated_structure_date_time(string table_name);
        public abstract void Delete_table(string item_name, DataBaseItemType item_type);
        /// <summary>
        /// source is the database the definition is read from; keep_identity decides whether its
        /// identity column stays one here.
        /// </summary>
        public abstract void Create_table(DatabaseAPI source, string item_name, DataBaseItemType item_type, bool keep_identity);
        public abstract void Backup_sql_table_to_local_db(DataTable table, string table_name, bool delete_old_records);
        public abstract DataTable Get_table(string table_name, List<string> sort_columns);
        public abstract int Get_current_identity(string table_name);
    }
}
