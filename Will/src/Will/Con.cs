using System;
using System.Collections;
using System.Data;
using System.Data.Common;
using System.Data.OleDb;
using MySqlConnector;

namespace Will
{
    /// <summary>
    /// The DB layer. The site's database (UserDB) and the system database (SysDB) each have a
    /// connection string and a type; the site runs the code's "mysql" type, through MySqlConnector
    /// (the code's other types keep their branches, but no provider of theirs is built here). The
    /// settings are static: the start sets them once and every later instance reads them.
    /// </summary>
    public class Con
    {
        private static string _userDB;
        private static string _userDBType;
        private static string _sysDB;
        private static string _sysDBType;

        /// <summary>
        /// The order in which _ExecuteNonQuery runs the commands of a Hashtable batch (its keys);
        /// set before each batch.
        /// </summary>
        public ArrayList _DataOrderArr = new ArrayList();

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
            DbParameter parameter = MySqlConnectorFactory.Instance.CreateParameter();
            parameter.ParameterName = Name;
            parameter.DbType = ToDbType(Type);
            parameter.Size = Size;
            DateTime date;
            if (parameter.DbType == DbType.DateTime && Value is string && DateTime.TryParse((string)Value, out date))
            {
                Value = date;
            }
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
            DataSet result = Fill(Source, Sql, Parameters, 0, 0);
            if (TypeOf(Source) == "mysql")
            {
                NameExpressions(result);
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
        /// Runs a batch in one transaction: each key of Commands, in the order of _DataOrderArr, with
        /// the parameters that it maps to. A key that is a table and its columns, as in
        /// "article(id,title)", inserts one row of its parameters into that table.
        /// </summary>
        public bool _ExecuteNonQuery(DBSource Source, Hashtable Commands)
        {
            ArrayList order = _DataOrderArr != null && _DataOrderArr.Count > 0 ? _DataOrderArr : new ArrayList(Commands.Keys);
            string[] sqls = new string[order.Count];
            IDataParameter[][] parameters = new IDataParameter[order.Count][];
            for (int i = 0; i < order.Count; i++)
            {
                string key = (string)order[i];
                parameters[i] = Commands[key] as IDataParameter[];
                sqls[i] = IsTableAndColumns(key) ? InsertInto(key, parameters[i] == null ? 0 : parameters[i].Length) : key;
            }
            return Run(Source, sqls, parameters);
        }

        /// <summary>
        /// One page of a table's rows: those that WhereStr keeps (with Parameters), sorted by
        /// PrimaryKey, page PageIndex (from 1) of PageSize rows. LeftJoin, when given, joins the
        /// table's language table {Table}_Language on ID under that extra condition.
        /// </summary>
        public DataSet _ExecuteDatasetPaging(DBSource Source, string Table, int PageSize, int PageIndex, int DataCount, string PrimaryKey, bool Ascending, string WhereStr, string LeftJoin, IDataParameter[] Parameters)
        {
            string sql = "SELECT * FROM [" + Table + "]";
            if (!string.IsNullOrEmpty(LeftJoin))
            {
                sql += " LEFT JOIN [" + Table + "_Language] ON [" + Table + "].[ID] = [" + Table + "_Language].[ID] " + LeftJoin;
            }
            if (!string.IsNullOrEmpty(WhereStr))
            {
                sql += " WHERE " + WhereStr;
            }
            if (!string.IsNullOrEmpty(PrimaryKey))
            {
                sql += " ORDER BY " + PrimaryKey + (Ascending ? " ASC" : " DESC");
            }
            return Fill(Source, sql, Parameters, Math.Max(0, (PageIndex - 1) * PageSize), Math.Max(1, PageSize));
        }

        /// <summary>
        /// The rows of the query from row Start on (all of them when Count is 0), as table "Table";
        /// a DataSet with no table when the database refuses the query.
        /// </summary>
        private static DataSet Fill(DBSource Source, string Sql, IDataParameter[] Parameters, int Start, int Count)
        {
            DataSet result = new DataSet();
            try
            {
                using (DbConnection connection = NewConnection(Source))
                using (DbCommand command = NewCommand(connection, Sql, Parameters))
                {
                    DbDataAdapter adapter = MySqlConnectorFactory.Instance.CreateDataAdapter();
                    adapter.SelectCommand = command;
                    if (Count == 0)
                    {
                        adapter.Fill(result);
                    }
                    else
                    {
                        adapter.Fill(result, Start, Count, "Table");
                    }
                }
            }
            catch (DbException)
            {
                return new DataSet();
            }
            return result;
        }

        /// <summary>
        /// Names each unnamed expression column (such as count(*)) Expr1000, Expr1001 and so on, as
        /// Access does and as the callers read them.
        /// </summary>
        private static void NameExpressions(DataSet Result)
        {
            foreach (DataTable table in Result.Tables)
            {
                int number = 1000;
                foreach (DataColumn column in table.Columns)
                {
                    if (column.ColumnName.IndexOf('(') != -1)
                    {
                        column.ColumnName = "Expr" + number++;
                    }
                }
            }
        }

        private static bool IsTableAndColumns(string Key)
        {
            int open = Key.IndexOf('(');
            return open > 0 && Key.TrimEnd().EndsWith(")") && Key.Substring(0, open).Trim().IndexOf(' ') == -1;
        }

        private static string InsertInto(string TableAndColumns, int Count)
        {
            string[] marks = new string[Count];
            for (int i = 0; i < Count; i++)
            {
                marks[i] = "?";
            }
            return "INSERT INTO " + TableAndColumns + " VALUES (" + string.Join(",", marks) + ")";
        }

        /// <summary>
        /// Runs the commands in one transaction: true when all of them ran, false (and nothing
        /// kept) when the database refused one. Empty commands are passed over.
        /// </summary>
        private bool _ExecuteNonQuery(DBSource Source, string[] Sqls, IDataParameter[] Parameters)
        {
            IDataParameter[][] parameters = new IDataParameter[Sqls.Length][];
            for (int i = 0; i < Sqls.Length; i++)
            {
                parameters[i] = Parameters;
            }
            return Run(Source, Sqls, parameters);
        }

        private bool Run(DBSource Source, string[] Sqls, IDataParameter[][] Parameters)
        {
            try
            {
                using (DbConnection connection = NewConnection(Source))
                {
                    connection.Open();
                    using (DbTransaction transaction = connection.BeginTransaction())
                    {
                        for (int i = 0; i < Sqls.Length; i++)
                        {
                            if (string.IsNullOrEmpty(Sqls[i]) || Sqls[i].Trim().Length == 0)
                            {
                                continue;
                            }
                            using (DbCommand command = NewCommand(connection, Sqls[i], Parameters[i]))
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

        private static DbConnection NewConnection(DBSource Source)
        {
            DbConnection connection = MySqlConnectorFactory.Instance.CreateConnection();
            connection.ConnectionString = ConnectionOf(Source);
            return connection;
        }

        private static DbCommand NewCommand(DbConnection Connection, string Sql, IDataParameter[] Parameters)
        {
            DbCommand command = Connection.CreateCommand();
            // The site's tables carry no prefix.
            command.CommandText = Sql.Replace("{pre}", string.Empty);
            // A bare name is a stored procedure (an Access saved query).
            if (Sql.Length > 0 && Sql.IndexOfAny(new char[] { ' ', '\t', '\r', '\n', '(' }) == -1)
            {
                command.CommandType = CommandType.StoredProcedure;
            }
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
