using System;
using System.Collections.Generic;
using System.Data;
using static Server.GlobalVariables;

namespace Server.API
{
    public class SqlAPI : DatabaseAPI
    {
        public SqlAPI(bool is_sql_express)
        {
        }

        public override bool Is_sql_express { get { throw new NotImplementedException("SQL: DatabaseAPI and SqlAPI, loading the tables, saving results and tests, the local copy"); } }

        public override void Create_new_database(string database_name, string folder)
        {
            throw new NotImplementedException("SQL: DatabaseAPI and SqlAPI, loading the tables, saving results and tests, the local copy");
        }

        public override void Delete_all_records(string table_name)
        {
            throw new NotImplementedException("SQL: DatabaseAPI and SqlAPI, loading the tables, saving results and tests, the local copy");
        }

        public override DateTime Get_last_updated_date_time(string item_name, DataBaseItemType item_type)
        {
            throw new NotImplementedException("SQL: DatabaseAPI and SqlAPI, loading the tables, saving results and tests, the local copy");
        }

        public override DateTime Get_last_updated_structure_date_time(string table_name)
        {
            throw new NotImplementedException("SQL: DatabaseAPI and SqlAPI, loading the tables, saving results and tests, the local copy");
        }

        public override void Delete_table(string item_name, DataBaseItemType item_type)
        {
            throw new NotImplementedException("SQL: DatabaseAPI and SqlAPI, loading the tables, saving results and tests, the local copy");
        }

        public override void Create_table(DatabaseAPI source, string item_name, DataBaseItemType item_type, bool structure_only)
        {
            throw new NotImplementedException("SQL: DatabaseAPI and SqlAPI, loading the tables, saving results and tests, the local copy");
        }

        public override void Backup_sql_table_to_local_db(DataTable table, string table_name, bool delete_old_records)
        {
            throw new NotImplementedException("SQL: DatabaseAPI and SqlAPI, loading the tables, saving results and tests, the local copy");
        }

        public override DataTable Get_table(string table_name, List<string> sort_columns)
        {
            throw new NotImplementedException("SQL: DatabaseAPI and SqlAPI, loading the tables, saving results and tests, the local copy");
        }

        public override int Get_current_identity(string table_name)
        {
            throw new NotImplementedException("SQL: DatabaseAPI and SqlAPI, loading the tables, saving results and tests, the local copy");
        }

        public Dictionary<string, object> Run_stored_procedure(string procedure_name, Dictionary<string, object> parameters, List<string> output_parameters)
        {
            throw new NotImplementedException("SQL: DatabaseAPI and SqlAPI, loading the tables, saving results and tests, the local copy");
        }
    }
}
