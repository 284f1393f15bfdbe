/*
 * Handles the Sentence table for PerfectEnglish.Model.Sentence through DbHelperOleDb. It covers
 * parameterised inserts, updates and deletes by Id or Source, single-row lookup by Id, counts,
 * raw-SQL lists and a paging query. Add takes its Id from GetMaxId, so Ids grow by one from the
 * current maximum. Source serves as a second lookup column for Exists, Delete and the field-level
 * Update, each of which touches every row with that Source. GetDateByPage first reads all matching
 * keys through a data reader, then picks one page of them and queries the rows again with an IN
 * list through GetDataTable.
 */
using System;
using System.Data;
using System.Text;
using System.Text.RegularExpressions;
using System.Data.OleDb;
using Maticsoft.DBUtility;//Please add references
namespace PerfectEnglish.DAL
{
	/// <summary>
	/// 数据访问类:Sentence
	/// </summary>
	public class Sentence
	{
		public Sentence()
		{}
		#region  BasicMethod

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int Id)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from Sentence");
			strSql.Append(" where Id=@Id ");
			OleDbParameter[] parameters = {
					new OleDbParameter("@Id", OleDbType.Integer,4)			};
			parameters[0].Value = Id;

			return DbHelperOleDb.Exists(strSql.ToString(),parameters);
		}
				/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string Source)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from Sentence");
			// True when one or more rows have this Source.
			strSql.Append(" where Source=@Source ");
			OleDbParameter[] parameters = {
					new OleDbParameter("@Source", OleDbType.VarChar,50)			};
			parameters[0].Value = Source;

			return DbHelperOleDb.Exists(strSql.ToString(),parameters);
		}

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public void Add(PerfectEnglish.Model.Sentence model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into Sentence(");
			strSql.Append("Id,Source,English,Chinese,AddDate,WriteFromMemory,DifficultDegree,BeginPosition,EndPosition,Length,FullPath,ForExtend2,Remark)");
			strSql.Append(" values (");
			strSql.Append("@Id,@Source,@English,@Chinese,@AddDate,@WriteFromMemory,@DifficultDegree,@BeginPosition,@EndPosition,@Length,@FullPath,@ForExtend2,@Remark)");
			OleDbParameter[] parameters = {
					new OleDbParameter("@Id", OleDbType.Integer,4),
					new OleDbParameter("@Source", OleDbType.VarChar,50),
					new OleDbParameter("@English", OleDbType.VarChar,200),
					new OleDbParameter("@Chinese", OleDbType.VarChar,200),
					new OleDbParameter("@AddDate", OleDbType.VarChar,50),
					new OleDbParameter("@WriteFromMemory", OleDbType.VarChar,200),
					new OleDbParameter("@DifficultDegree", OleDbType.VarChar,50),
					new OleDbParameter("@BeginPosition", OleDbType.Integer,4),
					new OleDbParameter("@EndPosition", OleDbType.Integer,4),
					new OleDbParameter("@Length", OleDbType.VarChar,50),
					new OleDbParameter("@FullPath", OleDbType.VarChar,250),
					new OleDbParameter("@ForExtend2", OleDbType.VarChar,50),
					new OleDbParameter("@Remark", OleDbType.VarChar,200)};
			
			//获取序号.
			model.Id = GetMaxId() + 1;
			// The caller's model gets the new Id as a side effect. An empty table gives 1, and a
			// table whose largest Id is 12 gives 13.
			parameters[0].Value = model.Id;
			parameters[1].Value = model.Source;
			parameters[2].Value = model.English;
			parameters[3].Value = model.Chinese;
			parameters[4].Value = model.AddDate;
			parameters[5].Value = model.WriteFromMemory;
			parameters[6].Value = model.DifficultDegree;
			parameters[7].Value = model.BeginPosition;
			parameters[8].Value = model.EndPosition;
			parameters[9].Value = model.Length;
			parameters[10].Value = model.FullPath;
			parameters[11].Value = model.ForExtend2;
			parameters[12].Value = model.Remark;

			DbHelperOleDb.ExecuteSql(strSql.ToString(),parameters);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(PerfectEnglish.Model.Sentence model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update Sentence set ");
			// Id sits in both SET and WHERE with the same value, so only the other twelve columns
			// change on the row with model.Id; no row changes when that Id is absent.
			strSql.Append("Id=@Id,");
			strSql.Append("Source=@Source,");
			strSql.Append("English=@English,");
			strSql.Append("Chinese=@Chinese,");
			strSql.Append("AddDate=@AddDate,");
			strSql.Append("WriteFromMemory=@WriteFromMemory,");
			strSql.Append("DifficultDegree=@DifficultDegree,");
			strSql.Append("BeginPosition=@BeginPosition,");
			strSql.Append("EndPosition=@EndPosition,");
			strSql.Append("Length=@Length,");
			strSql.Append("FullPath=@FullPath,");
			strSql.Append("ForExtend2=@ForExtend2,");
			strSql.Append("Remark=@Remark");
			strSql.Append(" where Id=@Id ");
			// Array order follows the placeholder order, with @Id first for the SET list.
			OleDbParameter[] parameters = {
					new OleDbParameter("@Id", OleDbType.Integer,4),
					new OleDbParameter("@Source", OleDbType.VarChar,50),
					new OleDbParameter("@English", OleDbType.VarChar,200),
					new OleDbParameter("@Chinese", OleDbType.VarChar,200),
					new OleDbParameter("@AddDate", OleDbType.VarChar,50),
					new OleDbParameter("@WriteFromMemory", OleDbType.VarChar,200),
					new OleDbParameter("@DifficultDegree", OleDbType.VarChar,50),
					new OleDbParameter("@BeginPosition", OleDbType.Integer,4),
					new OleDbParameter("@EndPosition", OleDbType.Integer,4),
					new OleDbParameter("@Length", OleDbType.VarChar,50),
					new OleDbParameter("@FullPath", OleDbType.VarChar,250),
					new OleDbParameter("@ForExtend2", OleDbType.VarChar,50),
					new OleDbParameter("@Remark", OleDbType.VarChar,200)};
			parameters[0].Value = model.Id;
			parameters[1].Value = model.Source;
			parameters[2].Value = model.English;
			parameters[3].Value = model.Chinese;
			parameters[4].Value = model.AddDate;
			parameters[5].Value = model.WriteFromMemory;
			parameters[6].Value = model.DifficultDegree;
			parameters[7].Value = model.BeginPosition;
			parameters[8].Value = model.EndPosition;
			parameters[9].Value = model.Length;
			parameters[10].Value = model.FullPath;
			parameters[11].Value = model.ForExtend2;
			parameters[12].Value = model.Remark;

			DbHelperOleDb.ExecuteSql(strSql.ToString(),parameters);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(int Id)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from Sentence ");
			strSql.Append(" where Id=@Id ");
			OleDbParameter[] parameters = {
					new OleDbParameter("@Id", OleDbType.Integer,4)			};
			parameters[0].Value = Id;

			DbHelperOleDb.ExecuteSql(strSql.ToString(),parameters);
		}
		public void Delete(string Source)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from Sentence ");
			// Deletes all rows with this Source.
			strSql.Append(" where Source=@Source ");
			OleDbParameter[] parameters = {
					new OleDbParameter("@Source", OleDbType.VarChar,50)			};
			parameters[0].Value = Source;

			DbHelperOleDb.ExecuteSql(strSql.ToString(),parameters);
		}
		public void Update(string Source, string UpdateField, string NewValue) {
			// UpdateField becomes part of the SQL text because a column name cannot be a
			// parameter. It must consist of one or more word characters (letters, digits or
			// underscore). Null, empty or anything else makes the method return without touching
			// the database.
			if (string.IsNullOrEmpty(UpdateField) || !Regex.IsMatch(UpdateField, @"^\w+$"))
				return;
			StringBuilder strSql=new StringBuilder();
			// NewValue is always bound as VarChar text of up to 250 characters, and every row with
			// the given Source receives it.
			strSql.Append("update Sentence set " + UpdateField + "=@NewValue");
			strSql.Append(" where Source=@Source ");

			OleDbParameter[] parameters = {
				new OleDbParameter("@NewValue", OleDbType.VarChar, 250),
				new OleDbParameter("@Source", OleDbType.VarChar, 50)
			};

			parameters[0].Value = NewValue;
			parameters[1].Value = Source;
			DbHelperOleDb.ExecuteSql(strSql.ToString(), parameters);
		}

		public void UpdatePosition(int ID, int BeginPosition, int EndPosition) {
			StringBuilder strSql=new StringBuilder();
			// Only the two position columns of the row with this ID change; the parameters follow
			// the SQL order, with ID last.
			strSql.Append("update Sentence set beginposition=@BeginPosition,endposition=@EndPosition");
			strSql.Append(" where ID=@ID ");
			OleDbParameter[] parameters = {
				new OleDbParameter("@BeginPosition", OleDbType.Integer, 4),
				new OleDbParameter("@EndPosition", OleDbType.Integer, 4),
				new OleDbParameter("@ID", OleDbType.Integer, 4)
			};
			parameters[0].Value = BeginPosition;
			parameters[1].Value = EndPosition;
			parameters[2].Value = ID;
			DbHelperOleDb.ExecuteSql(strSql.ToString(), parameters);
		}

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public PerfectEnglish.Model.Sentence GetModel(int Id)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select Id,Source,English,Chinese,AddDate,WriteFromMemory,DifficultDegree,BeginPosition,EndPosition,Length,FullPath,ForExtend2,Remark from Sentence ");
			strSql.Append(" where Id=@Id ");
			OleDbParameter[] parameters = {
					new OleDbParameter("@Id", OleDbType.Integer,4)			};
			parameters[0].Value = Id;

			// null is returned when no row has this Id.
			PerfectEnglish.Model.Sentence model=new PerfectEnglish.Model.Sentence();
			DataSet ds=DbHelperOleDb.Query(strSql.ToString(),parameters);
			if(ds.Tables[0].Rows.Count>0)
			{
				// Id is guarded against a NULL column, which reads as an empty string.
				if(ds.Tables[0].Rows[0]["Id"].ToString()!="")
				{
					model.Id=int.Parse(ds.Tables[0].Rows[0]["Id"].ToString());
				}
				model.Source=ds.Tables[0].Rows[0]["Source"].ToString();
				model.English=ds.Tables[0].Rows[0]["English"].ToString();
				model.Chinese=ds.Tables[0].Rows[0]["Chinese"].ToString();
				model.AddDate=ds.Tables[0].Rows[0]["AddDate"].ToString();
				model.WriteFromMemory=ds.Tables[0].Rows[0]["WriteFromMemory"].ToString();
				model.DifficultDegree=ds.Tables[0].Rows[0]["DifficultDegree"].ToString();
				// BeginPosition and EndPosition are parsed without that guard, so NULL in either
				// column throws FormatException.
				model.BeginPosition=int.Parse(ds.Tables[0].Rows[0]["BeginPosition"].ToString());
				model.EndPosition=int.Parse(ds.Tables[0].Rows[0]["EndPosition"].ToString());
				model.Length=ds.Tables[0].Rows[0]["Length"].ToString();
				model.FullPath=ds.Tables[0].Rows[0]["FullPath"].ToString();
				model.ForExtend2=ds.Tables[0].Rows[0]["ForExtend2"].ToString();
				model.Remark=ds.Tables[0].Rows[0]["Remark"].ToString();
				return model;
			}
			else
			{
				return null;
			}
		}

		/// <summary>
		/// 获得数据列表（比DataSet效率高，推荐使用）
		/// </summary>
		private OleDbDataReader GetDataReader(string sql)
		{
			// Returns the reader as DbHelperOleDb gives it; GetDateByPage closes it after its read
			// loop.
			return DbHelperOleDb.ExecuteReader(sql);
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataTable GetDataTable(string strSql)
		{
			// Runs any SQL text as given and returns only the first table of the result.
			return DbHelperOleDb.Query(strSql).Tables[0];           
		}

		/// <summary>
		/// 获得Id列表
		/// </summary>
		public DataSet GetIdList(string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select Id ");
			strSql.Append(" FROM Sentence ");
			// strWhere is raw SQL after "where"; an empty or all-space string lists every Id, and
			// null throws at Trim.
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			return DbHelperOleDb.Query(strSql.ToString());
		}

		/// <summary>
		/// 获取最大的序号.
		/// </summary>
		/// <returns></returns>
		public int GetMaxId() {
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select max(id) from Sentence ");
			DataSet dataSet = DbHelperOleDb.Query(strSql.ToString());
			DataTable dataTable = dataSet.Tables[0];
			
			// MAX over an empty table gives one NULL cell, arriving as DBNull, which becomes 0.
			if (dataTable.Rows[0][0].GetType() == typeof(DBNull))
				return 0;
			else
				return Convert.ToInt32(dataTable.Rows[0][0]);
		}

		/// <summary>
		/// 获得记录总数.
		/// </summary>
		/// <returns></returns>
		public int GetCount() {
			StringBuilder strSql = new StringBuilder();
			strSql.Append("SELECT COUNT(*) FROM Sentence ");
			DataSet dataSet = DbHelperOleDb.Query(strSql.ToString());
			DataTable dataTable = dataSet.Tables[0];

			// COUNT(*) gives 0, not NULL, for an empty table, and that 0 is what is returned.
			if (dataTable.Rows[0][0].GetType() == typeof(DBNull))
				return 0;
			else
				return Convert.ToInt32(dataTable.Rows[0][0]);
		}

		/// <summary>
		/// 获得记录总数.
		/// </summary>
		public int GetCount(string strWhere) {
			StringBuilder strSql = new StringBuilder();
			strSql.Append("SELECT COUNT(*) FROM Sentence ");
			// Same raw where handling as GetList: an empty or all-space strWhere counts every row,
			// and null throws at Trim.
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where " + strWhere);
			}
			DataSet dataSet = DbHelperOleDb.Query(strSql.ToString());
			return Convert.ToInt32(dataSet.Tables[0].Rows[0][0]);
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select Id,Source,English,Chinese,AddDate,WriteFromMemory,DifficultDegree,BeginPosition,EndPosition,Length,FullPath,ForExtend2,Remark ");
			strSql.Append(" FROM Sentence ");
			// strWhere is appended after "where" as it stands; an empty or all-space string
			// returns the whole table.
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			return DbHelperOleDb.Query(strSql.ToString());
		}
		/// <summary>
		/// 获得分页数据
		/// </summary>
		public DataTable GetDateByPage(string tableName, int pageIndex, int pageSize, string condition, string fields, string order, string primaryKey) {
			string strSql = "";	//查询语句  
			   
			// An empty condition becomes 1=1, so both generated queries still have a valid WHERE
			// clause.
			if (condition.Trim() == "") {
				condition = " 1=1 ";
			}   

			// An empty field list becomes *, selecting every column.
			if (fields.Trim() == "") {
				fields = " * ";
			}
			    
			// pageIndex counts from 1. Example: pageIndex 3 with pageSize 10 gives startIndex 20
			// and endIndex 31, so stopIndex below is 30 and list positions 20 to 29, the 21st to
			// 30th keys, form the page.
			int startIndex=(pageIndex-1)*pageSize;	//开始编号 
			int endIndex=pageIndex*pageSize+1;		// 闭区间 

			StringBuilder sb=new StringBuilder();  
			System.Collections.ArrayList PageKeyList = new System.Collections.ArrayList();	//存储表格的所有主键值

			#region 获得整个表的主键
			// order is placed raw after the WHERE clause, so it must be a full clause such as
			// "ORDER BY Id", or empty. It decides which keys land on which page.
			strSql="SELECT {0} FROM {1} WHERE {2}  {3}";	
			strSql=string.Format(strSql, primaryKey, tableName, condition, order);
			OleDbDataReader dataReader = GetDataReader(strSql);
			// Every key matching the condition is read into the list, not just those of the
			// requested page.
			while (dataReader.Read()) {
				PageKeyList.Add(dataReader[primaryKey]);
			}
			dataReader.Close();
			#endregion 
			     
			#region 构建取出表中数据的SQL语句 
			int stopIndex=endIndex-1;
			for (int i = 0; i < PageKeyList.Count; i++) {
				if (i >= startIndex && i < stopIndex) {
					// Keys are joined using their ToString text, with a comma after each and no
					// quotes around them.
					sb.Append(PageKeyList[i].ToString() + ",");
				}
			}
			 
			// A non-empty list is at least one key plus a comma, so a length above 1 means the
			// page has keys. The last comma is trimmed and the rows are fetched with IN. order is
			// applied again because IN does not keep the first query's order.
			if (sb.Length > 1) {			//原因是在上边的for循环里还多加了一个","，去掉它。   
				sb.Remove(sb.Length - 1, 1);				    
				strSql="SELECT  {0} FROM {1} WHERE ({2}) AND ({3} IN({4})) {5}";
				strSql=string.Format(strSql,fields, tableName, condition,primaryKey,sb.ToString(),order);
			} else {
				// A page past the end, or no matching rows, gets the always-false 2=9 test, which
				// returns an empty table with the requested columns.
				strSql="SELECT  {0} FROM {1} WHERE ({2}) AND (2=9) {5}";
				strSql=string.Format(strSql,fields, tableName, condition,primaryKey,sb.ToString(),order);
			}
			#endregion
			   
			// The final SQL runs through GetDataTable, so only its first table is returned.
			return GetDataTable(strSql);
		}
		#endregion  BasicMethod
	}
}
