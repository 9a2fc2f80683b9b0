using System;
using System.Data;
using System.Data.Common;
using System.Data.OleDb;
using System.Data.SqlClient;
using MySqlConnector;

namespace Will
{
    /// <summary>
    /// The DB layer. The site's database (UserDB) and the system database (SysDB) each have a
    /// connection string and a type: "mysql" goes through MySqlConnector, "mssql" through SqlClient,
    /// and the Access types (mdb, accdb, diymdblp) through OleDb. The settings are static: the start
    /// sets them once and every later instance reads them.
    /// </summary>
    public class Con
    {
        private static string _userDB;
        private static string _userDBType;
        private static string _sysDB;
        private static string _sysDBType;

        public string UserDB
        {
            get { return _userDB; }
            set { _userDB = value; }
        }

        public string UserDBType
        {
            get { return _userDBType; }
            set { _userDBType = value; }
        }

        public string SysDB
        {
            get { return _sysDB; }
            set { _sysDB = value; }
        }

        public string SysDBType
        {
            get { return _sysDBType; }
            set { _sysDBType = value; }
        }

        /// <summary>
        /// A parameter of the site database's provider. The OleDb type that callers give is mapped
        /// onto the provider's own type.
        /// </summary>
        public static IDataParameter OleParam(string Name, OleDbType Type, int Size, object Value)
        {
            DbParameter parameter = NewParameter(_userDBType);
            parameter.ParameterName = Name;
            parameter.DbType = ToDbType(Type);
            parameter.Size = Size;
            parameter.Value = Value ?? DBNull.Value;
            return parameter;
        }

        public DataSet _ExecuteDataset(DBSource Source, string Sql)
        {
            return _ExecuteDataset(Source, Sql, null);
        }

        /// <summary>
        /// The rows that the query gives, as table "Table"; a DataSet with no table when the
        /// database refuses the query.
        /// </summary>
        public DataSet _ExecuteDataset(DBSource Source, string Sql, IDataParameter[] Parameters)
        {
            DataSet result = new DataSet();
            string type = TypeOf(Source);
            try
            {
                using (DbConnection connection = NewConnection(type, ConnectionOf(Source)))
                using (DbCommand command = NewCommand(connection, Sql, Parameters))
                {
                    DbDataAdapter adapter = NewAdapter(type);
                    adapter.SelectCommand = command;
                    adapter.Fill(result);
                }
            }
            catch (DbException)
            {
                return new DataSet();
            }
            return result;
        }

        public bool _ExecuteNonQuery(DBSource Source, string Sql)
        {
            return _ExecuteNonQuery(Source, new string[] { Sql }, null);
        }

        public bool _ExecuteNonQuery(DBSource Source, string Sql, IDataParameter[] Parameters)
        {
            return _ExecuteNonQuery(Source, new string[] { Sql }, Parameters);
        }

        public bool _ExecuteNonQuery(DBSource Source, string[] Sqls)
        {
            return _ExecuteNonQuery(Source, Sqls, null);
        }

        /// <summary>
        /// Runs the commands in one transaction: true when all of them ran, false (and nothing
        /// kept) when the database refused one.
        /// </summary>
        private bool _ExecuteNonQuery(DBSource Source, string[] Sqls, IDataParameter[] Parameters)
        {
            try
            {
                using (DbConnection connection = NewConnection(TypeOf(Source), ConnectionOf(Source)))
                {
                    connection.Open();
                    using (DbTransaction transaction = connection.BeginTransaction())
                    {
                        foreach (string sql in Sqls)
                        {
                            using (DbCommand command = NewCommand(connection, sql, Parameters))
                            {
                                command.Transaction = transaction;
                                command.ExecuteNonQuery();
                                command.Parameters.Clear();
                            }
                        }
                        transaction.Commit();
                    }
                }
                return true;
            }
            catch (DbException)
            {
                return false;
            }
        }

        private static bool IsSys(DBSource Source)
        {
            return Source == DBSource.Sys || Source == DBSource.System;
        }

        private static string TypeOf(DBSource Source)
        {
            return IsSys(Source) ? _sysDBType : _userDBType;
        }

        private static string ConnectionOf(DBSource Source)
        {
            return IsSys(Source) ? _sysDB : _userDB;
        }

        private static DbConnection NewConnection(string Type, string ConnectionString)
        {
            switch (Type)
            {
                case "mysql":
                    return new MySqlConnection(ConnectionString);
                case "mssql":
                    return new SqlConnection(ConnectionString);
                default:
                    return new OleDbConnection(ConnectionString);
            }
        }

        private static DbDataAdapter NewAdapter(string Type)
        {
            switch (Type)
            {
                case "mysql":
                    return new MySqlDataAdapter();
                case "mssql":
                    return new SqlDataAdapter();
                default:
                    return new OleDbDataAdapter();
            }
        }

        private static DbParameter NewParameter(string Type)
        {
            switch (Type)
            {
                case "mysql":
                    return new MySqlParameter();
                case "mssql":
                    return new SqlParameter();
                default:
                    return new OleDbParameter();
            }
        }

        private static DbCommand NewCommand(DbConnection Connection, string Sql, IDataParameter[] Parameters)
        {
            DbCommand command = Connection.CreateCommand();
            command.CommandText = Sql;
            if (Parameters != null)
            {
                foreach (IDataParameter parameter in Parameters)
                {
                    if (parameter != null)
                    {
                        command.Parameters.Add(parameter);
                    }
                }
            }
            return command;
        }

        private static DbType ToDbType(OleDbType Type)
        {
            switch (Type)
            {
                case OleDbType.Boolean:
                    return DbType.Boolean;
                case OleDbType.TinyInt:
                case OleDbType.UnsignedTinyInt:
                    return DbType.Byte;
                case OleDbType.SmallInt:
                case OleDbType.UnsignedSmallInt:
                    return DbType.Int16;
                case OleDbType.Integer:
                case OleDbType.UnsignedInt:
                    return DbType.Int32;
                case OleDbType.BigInt:
                case OleDbType.UnsignedBigInt:
                    return DbType.Int64;
                case OleDbType.Single:
                    return DbType.Single;
                case OleDbType.Double:
                    return DbType.Double;
                case OleDbType.Currency:
                case OleDbType.Decimal:
                case OleDbType.Numeric:
                case OleDbType.VarNumeric:
                    return DbType.Decimal;
                case OleDbType.Date:
                case OleDbType.DBDate:
                case OleDbType.DBTimeStamp:
                case OleDbType.Filetime:
                    return DbType.DateTime;
                case OleDbType.DBTime:
                    return DbType.Time;
                case OleDbType.Guid:
                    return DbType.Guid;
                case OleDbType.Binary:
                case OleDbType.VarBinary:
                case OleDbType.LongVarBinary:
                    return DbType.Binary;
                default:
                    return DbType.String;
            }
        }
    }
}
