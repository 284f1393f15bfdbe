/*
 * Stand-in for the OLE DB provider and the Access (Jet) engine, which do not run here. It holds only
 * the members that the DAL and DbHelperOleDb call and hands every command to SQLite through
 * Microsoft.Data.Sqlite. The connection string keeps its OLE DB form (Provider=...;Data Source=FILE);
 * the SQLite file named by Data Source is opened.
 */
using System.Collections.Generic;
using System.Data.Common;
using Microsoft.Data.Sqlite;
namespace System.Data.OleDb
{
	/// <summary>
	/// The types that the DAL declares, with the values of the provider's own enum.
	/// </summary>
	public enum OleDbType
	{
		Integer = 3,
		VarChar = 200
	}

	/// <summary>
	/// A named value; the type and size are declarations that SQLite does not need.
	/// </summary>
	public sealed class OleDbParameter
	{
		public OleDbParameter(string name, OleDbType dataType, int size)
		{
			ParameterName = name;
		}
		public string ParameterName { get; }
		public object Value { get; set; }
	}

	public sealed class OleDbParameterCollection
	{
		internal readonly List<OleDbParameter> Items = new List<OleDbParameter>();
		public OleDbParameter Add(OleDbParameter value)
		{
			Items.Add(value);
			return value;
		}
	}

	public sealed class OleDbConnection : IDisposable
	{
		internal readonly SqliteConnection Connection;
		public OleDbConnection(string connectionString)
		{
			DbConnectionStringBuilder oleDb = new DbConnectionStringBuilder { ConnectionString = connectionString };
			Connection = new SqliteConnection(new SqliteConnectionStringBuilder { DataSource = (string)oleDb["Data Source"] }.ToString());
		}
		public void Open()
		{
			Connection.Open();
		}
		public void Dispose()
		{
			Connection.Dispose();
		}
	}

	public sealed class OleDbCommand
	{
		private readonly SqliteCommand command;
		public OleDbCommand(string cmdText, OleDbConnection connection)
		{
			command = connection.Connection.CreateCommand();
			command.CommandText = cmdText;
		}
		public OleDbParameterCollection Parameters { get; } = new OleDbParameterCollection();
		public object ExecuteScalar()
		{
			return Bind().ExecuteScalar();
		}
		public int ExecuteNonQuery()
		{
			return Bind().ExecuteNonQuery();
		}
		public OleDbDataReader ExecuteReader(CommandBehavior behavior)
		{
			return new OleDbDataReader(Bind().ExecuteReader(behavior));
		}

		/// <summary>
		/// Binds by name, as Jet reads one name written twice as one parameter; SQLite leaves out a
		/// parameter that the statement does not name.
		/// </summary>
		internal SqliteCommand Bind()
		{
			command.Parameters.Clear();
			foreach (OleDbParameter parameter in Parameters.Items)
			{
				command.Parameters.AddWithValue(parameter.ParameterName, parameter.Value);
			}
			return command;
		}
	}

	public sealed class OleDbDataAdapter
	{
		private readonly OleDbCommand selectCommand;
		public OleDbDataAdapter(OleDbCommand selectCommand)
		{
			this.selectCommand = selectCommand;
		}

		/// <summary>
		/// Adds one table with the rows that the command returns.
		/// </summary>
		public int Fill(DataSet dataSet)
		{
			DataTable table = dataSet.Tables.Add();
			using (SqliteDataReader reader = selectCommand.Bind().ExecuteReader())
			{
				table.Load(reader);
			}
			return table.Rows.Count;
		}
	}

	public sealed class OleDbDataReader
	{
		private readonly SqliteDataReader reader;
		internal OleDbDataReader(SqliteDataReader reader)
		{
			this.reader = reader;
		}
		public bool Read()
		{
			return reader.Read();
		}
		public object this[string name]
		{
			get { return reader[name]; }
		}
		public void Close()
		{
			reader.Close();
		}
	}
}
