/*
 * Every statement goes through Execute<T>, which opens a new connection for that call alone. It
 * binds the named parameters and passes the command to a callback that must finish with any reader
 * before the connection is disposed. The schema methods read one database's system catalog
 * (sys.objects, sys.columns, sys.table_types, OBJECT_DEFINITION) and issue CREATE or DROP on this
 * one. The data methods move whole tables with SELECT * and SqlBulkCopy. Apart from the four
 * connection properties and the express flag, nothing is kept between calls.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Microsoft.Data.SqlClient;
using static Server.GlobalVariables;

namespace Server.API
{
    /// <summary>
    /// SQL Server: the remote server (Database_path is the server and port, with user, password and
    /// catalog), or with is_sql_express the local LocalDB copy (Database_path is the .mdf file and
    /// Database_initial_catalog the LocalDB instance). Names of tables, types and procedures are
    /// the code's own constants; values go as parameters.
    /// </summary>
    public class SqlAPI : DatabaseAPI
    {
        /// <summary>
        /// Used as ConnectTimeout, so against an unreachable server Open, and with it
        /// Check_connection, fails after about five seconds rather than the client's default
        /// fifteen.
        /// </summary>
        private const int CONNECT_TIMEOUT_SECONDS = 5;
        private readonly bool is_sql_express;

        public SqlAPI(bool is_sql_express)
        {
            this.is_sql_express = is_sql_express;
        }

        public override bool Is_sql_express
        {
            get { return is_sql_express; }
        }

        /// <summary>
        /// With attach_database false, the connection goes to the LocalDB instance with no catalog.
        /// Create_new_database needs this because the .mdf file it names does not exist yet.
        /// </summary>
        private string Connection_string(bool attach_database = true)
        {
            SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder() { ConnectTimeout = CONNECT_TIMEOUT_SECONDS, TrustServerCertificate = true };
            if (is_sql_express)
            {
                builder.DataSource = Database_initial_catalog;
                builder.IntegratedSecurity = true;
                if (attach_database)
                {
                    builder.AttachDBFilename = Database_path;
                    // Create_new_database attached the file under this name.
                    builder.InitialCatalog = System.IO.Path.GetFileNameWithoutExtension(Database_path);
                }
            }
            else
            {
                builder.DataSource = Database_path;
                // A null catalog becomes empty, which leaves the login's default database.
                builder.InitialCatalog = Database_initial_catalog ?? "";
                builder.UserID = Database_username;
                builder.Password = Database_password;
            }
            return builder.ConnectionString;
        }

        /// <summary>
        /// The connection and the command are both disposed when this returns, so run has to read
        /// everything inside the callback, as Get_table does with DataTable.Load. A null value goes
        /// as DBNull.Value because a parameter whose value is null is not sent at all.
        /// </summary>
        private T Execute<T>(string sql, Func<SqlCommand, T> run, params (string name, object value)[] parameters)
        {
            using SqlConnection connection = new SqlConnection(Connection_string());
            connection.Open();
            using SqlCommand command = new SqlCommand(sql, connection);
            foreach ((string name, object value) in parameters)
            {
                command.Parameters.AddWithValue(name, value ?? DBNull.Value);
            }
            return run(command);
        }

        private void Execute(string sql, params (string name, object value)[] parameters)
        {
            Execute(sql, command => command.ExecuteNonQuery(), parameters);
        }

        // "[Software Versions]" and "Software Versions" both name [Software Versions].
        private static string Quoted(string name)
        {
            return "[" + name.Trim('[', ']') + "]";
        }

        /// <summary>
        /// Any exception while opening, such as a wrong server, login or file, counts as no
        /// connection; the connection is closed again at once.
        /// </summary>
        public bool Check_connection()
        {
            try
            {
                using SqlConnection connection = new SqlConnection(Connection_string());
                connection.Open();
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        public override void Create_new_database(string database_name, string folder)
        {
            System.IO.Directory.CreateDirectory(folder);
            using SqlConnection connection = new SqlConnection(Connection_string(false));
            connection.Open();
            using SqlCommand command = new SqlCommand("DECLARE @sql nvarchar(max) = N'CREATE DATABASE ' + QUOTENAME(@name) + N' ON (NAME = ' + QUOTENAME(@name) + N', FILENAME = ' + QUOTENAME(@file, '''') + N')'; EXEC (@sql);", connection);
            command.Parameters.AddWithValue("@name", database_name);
            command.Parameters.AddWithValue("@file", System.IO.Path.Combine(folder, database_name + ".mdf"));
            command.ExecuteNonQuery();
        }

        public override void Delete_all_records(string table_name)
        {
            Execute("DELETE FROM " + Quoted(table_name));
        }

        /// <summary>
        /// A table type is not found by OBJECT_ID under its own name; its columns hang off the
        /// type_table_object_id listed in sys.table_types.
        /// </summary>
        private static string Object_id_sql(DataBaseItemType item_type)
        {
            return (item_type == DataBaseItemType.USER_DEFINED_TYPE) ? "(SELECT type_table_object_id FROM sys.table_types WHERE name = @name)" : "OBJECT_ID(@name)";
        }

        // A table's data was last updated at its last write (its creation when none is known), a
        // type or procedure at its last change; DateTime.MinValue where there is no such item.
        public override DateTime Get_last_updated_date_time(string item_name, DataBaseItemType item_type)
        {
            string object_id = Object_id_sql(item_type);
            // For a table, this is the latest last_user_update across its indexes in this
            // database. ISNULL falls back to the object's modify_date when the usage statistics
            // hold no write.
            string sql = (item_type == DataBaseItemType.TABLE)
                ? "SELECT ISNULL((SELECT MAX(last_user_update) FROM sys.dm_db_index_usage_stats WHERE database_id = DB_ID() AND object_id = " + object_id + "), (SELECT modify_date FROM sys.objects WHERE object_id = " + object_id + "))"
                : "SELECT modify_date FROM sys.objects WHERE object_id = " + object_id;
            // Brackets are trimmed because sys.table_types compares the bare name.
            object date = Execute(sql, command => command.ExecuteScalar(), ("@name", item_name.Trim('[', ']')));
            // A missing object gives no row or NULL, neither of which is a DateTime.
            return (date is DateTime date_time) ? date_time : DateTime.MinValue;
        }

        public override DateTime Get_last_updated_structure_date_time(string table_name)
        {
            // NONE takes the OBJECT_ID path and the modify_date query, so this returns when the
            // table's definition last changed, not its data.
            return Get_last_updated_date_time(table_name, DataBaseItemType.NONE);
        }

        public override void Delete_table(string item_name, DataBaseItemType item_type)
        {
            // IF EXISTS makes dropping an item that is not there a no-op.
            switch (item_type)
            {
                case DataBaseItemType.USER_DEFINED_TYPE:
                    Execute("DROP TYPE IF EXISTS " + Quoted(item_name));
                    break;
                case DataBaseItemType.STORED_PROCEDURE:
                    Execute("DROP PROCEDURE IF EXISTS " + item_name);
                    break;
                default:
                    Execute("DROP TABLE IF EXISTS " + Quoted(item_name));
                    break;
            }
        }

        /// <summary>
        /// Copies the definition of a table, a table type or a stored procedure from the source.
        /// A table keeps its identity column only when keep_identity is set: a table whose rows
        /// come from the source takes their ids as they are.
        /// </summary>
        public override void Create_table(DatabaseAPI source, string item_name, DataBaseItemType item_type, bool keep_identity)
        {
            // The source has to be a SqlAPI as well; any other DatabaseAPI throws
            // InvalidCastException here.
            SqlAPI source_api = (SqlAPI)source;
            if (item_type == DataBaseItemType.STORED_PROCEDURE)
            {
                // OBJECT_DEFINITION returns the procedure's full CREATE PROCEDURE text, which is
                // run unchanged on this database.
                string definition = (string)source_api.Execute("SELECT OBJECT_DEFINITION(OBJECT_ID(@name))", command => command.ExecuteScalar(), ("@name", item_name));
                Execute(definition);
                return;
            }

            // Each sys.columns row, in column order, becomes one column definition; only name,
            // type, size, identity and nullability are carried over.
            List<string> columns = source_api.Execute("SELECT c.name, TYPE_NAME(c.user_type_id), c.max_length, c.precision, c.scale, c.is_nullable, c.is_identity FROM sys.columns c WHERE c.object_id = " + Object_id_sql(item_type) + " ORDER BY c.column_id",
                command =>
                {
                    List<string> definitions = new List<string>();
                    using SqlDataReader reader = command.ExecuteReader();
                    while (reader.Read())
                    {
                        string type_name = reader.GetString(1);
                        int max_length = reader.GetInt16(2);
                        string size = string.Empty;
                        switch (type_name)
                        {
                            case "nvarchar":
                            case "nchar":
                                // max_length counts bytes, and these types use two per character,
                                // so 100 gives (50); -1 marks max.
                                size = (max_length < 0) ? "(max)" : "(" + (max_length / 2) + ")";
                                break;
                            case "varchar":
                            case "char":
                            case "varbinary":
                            case "binary":
                                size = (max_length < 0) ? "(max)" : "(" + max_length + ")";
                                break;
                            case "decimal":
                            case "numeric":
                                size = "(" + reader.GetByte(3) + "," + reader.GetByte(4) + ")";
                                break;
                            case "datetime2":
                            case "time":
                                // For these types, scale holds the fractional-seconds precision,
                                // as in datetime2(7).
                                size = "(" + reader.GetByte(4) + ")";
                                break;
                        }
                        // Other types, such as int or bit, get no size. For example, an int
                        // identity column that is not nullable, with keep_identity set, becomes
                        // "[ID] int IDENTITY(1,1) NOT NULL".
                        definitions.Add(Quoted(reader.GetString(0)) + " " + type_name + size + ((keep_identity && reader.GetBoolean(6)) ? " IDENTITY(1,1)" : "") + (reader.GetBoolean(5) ? " NULL" : " NOT NULL"));
                    }
                    return definitions;
                }, ("@name", item_name.Trim('[', ']')));

            // A table type takes the same column list inside CREATE TYPE … AS TABLE.
            Execute(((item_type == DataBaseItemType.USER_DEFINED_TYPE) ? "CREATE TYPE " + Quoted(item_name) + " AS TABLE (" : "CREATE TABLE " + Quoted(item_name) + " (") + string.Join(", ", columns) + ")");
        }

        public override void Backup_sql_table_to_local_db(DataTable table, string table_name, bool delete_old_records)
        {
            using SqlConnection connection = new SqlConnection(Connection_string());
            connection.Open();
            if (delete_old_records)
            {
                using SqlCommand delete = new SqlCommand("DELETE FROM " + Quoted(table_name), connection);
                delete.ExecuteNonQuery();
            }
            using SqlBulkCopy bulk_copy = new SqlBulkCopy(connection, SqlBulkCopyOptions.KeepIdentity, null) { DestinationTableName = Quoted(table_name) };
            foreach (DataColumn column in table.Columns)
            {
                bulk_copy.ColumnMappings.Add(column.ColumnName, column.ColumnName);
            }
            bulk_copy.WriteToServer(table);
        }

        public override DataTable Get_table(string table_name, List<string> sort_columns)
        {
            // Each sort column is bracketed like the table. With null or no sort columns, the rows
            // come in whatever order the server returns.
            string order = (sort_columns != null && sort_columns.Count > 0) ? " ORDER BY " + string.Join(", ", sort_columns.Select(Quoted)) : string.Empty;
            return Execute("SELECT * FROM " + Quoted(table_name) + order, command =>
            {
                DataTable table = new DataTable(table_name);
                using SqlDataReader reader = command.ExecuteReader();
                table.Load(reader);
                return table;
            });
        }

        public override int Get_current_identity(string table_name)
        {
            // IDENT_CURRENT gives the last identity value generated for the table in any session,
            // returned as a decimal and converted to int.
            return Convert.ToInt32(Execute("SELECT IDENT_CURRENT(@table)", command => command.ExecuteScalar(), ("@table", table_name)));
        }

        // Adds the row unless the table has one with the same key value.
        public void Insert_missing_row(string table_name, string key_column, Dictionary<string, object> values)
        {
            // Parameters are numbered by position, and a Dictionary enumerates Keys and Values in
            // the same order, so @p0 pairs with the first column. For {TestID: 100, Name: "x"}
            // with key TestID, the batch inserts ([TestID], [Name]) VALUES (@p0, @p1) only when no
            // row has TestID = 100. The key column must be among the keys, or the lookup throws.
            string columns = string.Join(", ", values.Keys.Select(Quoted));
            string parameters = string.Join(", ", values.Keys.Select((column, index) => "@p" + index));
            Execute("IF NOT EXISTS (SELECT 1 FROM " + Quoted(table_name) + " WHERE " + Quoted(key_column) + " = @key) INSERT INTO " + Quoted(table_name) + " (" + columns + ") VALUES (" + parameters + ")",
                values.Values.Select((value, index) => ("@p" + index, value)).Append(("@key", values[key_column])).ToArray());
        }

        /// <summary>
        /// Runs the procedure with the given parameters (a DataTable goes as a table-valued
        /// parameter) and returns the listed output parameters by name.
        /// </summary>
        public virtual Dictionary<string, object> Run_stored_procedure(string procedure_name, Dictionary<string, object> parameters, List<string> output_parameters)
        {
            // Execute uses procedure_name as the command text; setting CommandType inside the
            // callback turns it into a procedure call.
            return Execute(procedure_name, command =>
            {
                command.CommandType = CommandType.StoredProcedure;
                foreach (KeyValuePair<string, object> parameter in parameters)
                {
                    if (parameter.Value is DataTable table)
                        command.Parameters.Add(new SqlParameter(parameter.Key, SqlDbType.Structured) { Value = table });
                    else
                        command.Parameters.AddWithValue(parameter.Key, parameter.Value ?? DBNull.Value);
                }
                foreach (string output_parameter in output_parameters)
                {
                    // Every output parameter is declared as int.
                    command.Parameters.Add(new SqlParameter(output_parameter, SqlDbType.Int) { Direction = ParameterDirection.Output });
                }
                command.ExecuteNonQuery();
                // Output values are read after execution; one the procedure leaves unset comes
                // back as DBNull.Value.
                return output_parameters.ToDictionary(output_parameter => output_parameter, output_parameter => command.Parameters[output_parameter].Value);
            });
        }
    }
}
