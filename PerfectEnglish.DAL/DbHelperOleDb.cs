/*
 * Runs the DAL's SQL through OLE DB on the connection string in the application's settings
 * (appSettings key "ConnectionString"). Each call opens its own connection and closes it again;
 * only ExecuteReader leaves it open, until its reader is closed.
 */
using System;
using System.Configuration;
using System.Data;
using System.Data.OleDb;
namespace Maticsoft.DBUtility
{
	/// <summary>
	/// 数据访问类:OLE DB
	/// </summary>
	public abstract class DbHelperOleDb
	{
		private static readonly string connectionString = ConfigurationManager.AppSettings["ConnectionString"];

		/// <summary>
		/// Opens the connection and returns a command on it that holds the given parameters.
		/// </summary>
		private static OleDbCommand PrepareCommand(OleDbConnection connection, string SQLString, OleDbParameter[] cmdParms)
		{
			OleDbCommand cmd = new OleDbCommand(SQLString, connection);
			foreach (OleDbParameter parameter in cmdParms)
			{
				cmd.Parameters.Add(parameter);
			}
			connection.Open();
			return cmd;
		}

		/// <summary>
		/// 是否存在该记录: true when the count that the SQL returns is not 0
		/// </summary>
		public static bool Exists(string strSql, params OleDbParameter[] cmdParms)
		{
			using (OleDbConnection connection = new OleDbConnection(connectionString))
			{
				return Convert.ToInt32(PrepareCommand(connection, strSql, cmdParms).ExecuteScalar()) != 0;
			}
		}

		/// <summary>
		/// 执行SQL语句，返回影响的记录数
		/// </summary>
		public static int ExecuteSql(string SQLString, params OleDbParameter[] cmdParms)
		{
			using (OleDbConnection connection = new OleDbConnection(connectionString))
			{
				return PrepareCommand(connection, SQLString, cmdParms).ExecuteNonQuery();
			}
		}

		/// <summary>
		/// 执行查询语句，返回DataSet
		/// </summary>
		public static DataSet Query(string SQLString)
		{
			return Query(SQLString, new OleDbParameter[0]);
		}

		/// <summary>
		/// 执行查询语句，返回DataSet
		/// </summary>
		public static DataSet Query(string SQLString, params OleDbParameter[] cmdParms)
		{
			using (OleDbConnection connection = new OleDbConnection(connectionString))
			{
				DataSet ds = new DataSet();
				new OleDbDataAdapter(PrepareCommand(connection, SQLString, cmdParms)).Fill(ds);
				return ds;
			}
		}

		/// <summary>
		/// 执行查询语句，返回OleDbDataReader; closing the reader closes its connection
		/// </summary>
		public static OleDbDataReader ExecuteReader(string strSQL)
		{
			OleDbConnection connection = new OleDbConnection(connectionString);
			return PrepareCommand(connection, strSQL, new OleDbParameter[0]).ExecuteReader(CommandBehavior.CloseConnection);
		}
	}
}
