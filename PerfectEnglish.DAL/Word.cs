/*
 * Reads and writes rows of the Word table through DbHelperOleDb, sending values as OleDbParameter
 * objects whose order matches the placeholders in each statement. Add works out its own key as
 * GetMaxId() + 1 and writes it back into the model, so callers read model.Id after the insert.
 * Several Update overloads change a whole row, one listed column, the position columns or the
 * difficulty, matching either by Id or by FullPath. GetIdList and GetList append caller-supplied
 * WHERE text as written. GetDateByPage builds a page in two queries through the private
 * GetDataReader and the public GetDataTable.
 */
using System;
using System.Collections;
using System.Data;
using System.Text;
using System.Data.OleDb;
using Maticsoft.DBUtility;//Please add references
namespace PerfectEnglish.DAL
{
	/// <summary>
	/// 数据访问类:Word
	/// </summary>
	public class Word
	{
		/// <summary>
		/// Column names that Update(FullPath, UpdateField, NewValue) accepts; that method joins the
		/// field name into the SQL text, so only a name found here reaches the statement.
		/// </summary>
		private static readonly string[] UpdatableFields = {
			"Id","English","Chinese","PhoneticSymbol","AddDate","EnglishSentence","ChineseSentence","Source","Similar","Synonymy",
			"DifficultDegree","WriteFromMemory","BeginPosition","EndPosition","Length","FullPath","ForExtend2","Remark"};

		public Word()
		{}
		#region  BasicMethod
		

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int Id)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from Word");
			strSql.Append(" where Id=@Id ");
			OleDbParameter[] parameters = {
					new OleDbParameter("@Id", OleDbType.Integer,4)			};
			parameters[0].Value = Id;

			return DbHelperOleDb.Exists(strSql.ToString(),parameters);
		}


		/// <summary>
		/// 增加一条数据
		/// </summary>
		public void Add(PerfectEnglish.Model.Word model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into Word(");
			strSql.Append("Id,English,Chinese,PhoneticSymbol,AddDate,EnglishSentence,ChineseSentence,Source,Similar,Synonymy,DifficultDegree,WriteFromMemory,BeginPosition,EndPosition,Length,FullPath,ForExtend2,Remark)");
			strSql.Append(" values (");
            strSql.Append("@Id,@English,@Chinese,@PhoneticSymbol,@AddDate,@EnglishSentence,@ChineseSentence,@Source,@Similar,@Synonymy,@DifficultDegree,@WriteFromMemory,@BeginPosition,@EndPosition,@Length,@FullPath,@ForExtend2,@Remark)");
			// The eighteen parameters follow the column and placeholder order of the statement
			// above, so a new column has to go in at the same index in all three places.
			OleDbParameter[] parameters = {
					new OleDbParameter("@Id", OleDbType.Integer,4),
					new OleDbParameter("@English", OleDbType.VarChar,50),
					new OleDbParameter("@Chinese", OleDbType.VarChar,255),
					new OleDbParameter("@PhoneticSymbol", OleDbType.VarChar,50),
					new OleDbParameter("@AddDate", OleDbType.VarChar,50),
					new OleDbParameter("@EnglishSentence", OleDbType.VarChar,250),
					new OleDbParameter("@ChineseSentence", OleDbType.VarChar,50),
					new OleDbParameter("@Source", OleDbType.VarChar,50),
					new OleDbParameter("@Similar", OleDbType.VarChar,50),
					new OleDbParameter("@Synonymy", OleDbType.VarChar,50),
					new OleDbParameter("@DifficultDegree", OleDbType.VarChar,50),
					new OleDbParameter("@WriteFromMemory", OleDbType.VarChar,50),
					new OleDbParameter("@BeginPosition", OleDbType.Integer,4),
					new OleDbParameter("@EndPosition", OleDbType.Integer,4),
					new OleDbParameter("@Length", OleDbType.VarChar,50),
					new OleDbParameter("@FullPath", OleDbType.VarChar,100),
					new OleDbParameter("@ForExtend2", OleDbType.VarChar,50),
					new OleDbParameter("@Remark", OleDbType.VarChar,200)};
            // The key is not taken from the caller: it is one past the current maximum, so an
            // empty table gives 0 + 1 = 1 and a maximum of 7 gives 8. It is stored back into
            // model.Id so the caller learns it.
            model.Id = this.GetMaxId() + 1;
			parameters[0].Value = model.Id;
			parameters[1].Value = model.English;
			parameters[2].Value = model.Chinese;
			parameters[3].Value = model.PhoneticSymbol;
			parameters[4].Value = model.AddDate;
			parameters[5].Value = model.EnglishSentence;
			parameters[6].Value = model.ChineseSentence;
			parameters[7].Value = model.Source;
			parameters[8].Value = model.Similar;
			parameters[9].Value = model.Synonymy;
			parameters[10].Value = model.DifficultDegree;
			parameters[11].Value = model.WriteFromMemory;
			parameters[12].Value = model.BeginPosition;
			parameters[13].Value = model.EndPosition;
			parameters[14].Value = model.Length;
			parameters[15].Value = model.FullPath;
			parameters[16].Value = model.ForExtend2;
			parameters[17].Value = model.Remark;

			DbHelperOleDb.ExecuteSql(strSql.ToString(),parameters);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(PerfectEnglish.Model.Word model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update Word set ");
			// Id is both set and matched in the WHERE clause with the same value, so the row keeps
			// its key; a model whose Id is not in the table changes no row.
			strSql.Append("Id=@Id,");
			strSql.Append("English=@English,");
			strSql.Append("Chinese=@Chinese,");
			strSql.Append("PhoneticSymbol=@PhoneticSymbol,");
			strSql.Append("AddDate=@AddDate,");
			strSql.Append("EnglishSentence=@EnglishSentence,");
			strSql.Append("ChineseSentence=@ChineseSentence,");
			strSql.Append("Source=@Source,");
			strSql.Append("Similar=@Similar,");
			strSql.Append("Synonymy=@Synonymy,");
			strSql.Append("DifficultDegree=@DifficultDegree,");
			strSql.Append("WriteFromMemory=@WriteFromMemory,");
			strSql.Append("BeginPosition=@BeginPosition,");
			strSql.Append("EndPosition=@EndPosition,");
			strSql.Append("Length=@Length,");
			strSql.Append("FullPath=@FullPath,");
			strSql.Append("ForExtend2=@ForExtend2,");
			strSql.Append("Remark=@Remark");
			strSql.Append(" where Id=@Id ");
			// Same types and sizes as in Add; index 0 is the @Id that both the SET list and the
			// WHERE clause use.
			OleDbParameter[] parameters = {
					new OleDbParameter("@Id", OleDbType.Integer,4),
					new OleDbParameter("@English", OleDbType.VarChar,50),
					new OleDbParameter("@Chinese", OleDbType.VarChar,255),
					new OleDbParameter("@PhoneticSymbol", OleDbType.VarChar,50),
					new OleDbParameter("@AddDate", OleDbType.VarChar,50),
					new OleDbParameter("@EnglishSentence", OleDbType.VarChar,250),
					new OleDbParameter("@ChineseSentence", OleDbType.VarChar,50),
					new OleDbParameter("@Source", OleDbType.VarChar,50),
					new OleDbParameter("@Similar", OleDbType.VarChar,50),
					new OleDbParameter("@Synonymy", OleDbType.VarChar,50),
					new OleDbParameter("@DifficultDegree", OleDbType.VarChar,50),
					new OleDbParameter("@WriteFromMemory", OleDbType.VarChar,50),
					new OleDbParameter("@BeginPosition", OleDbType.Integer,4),
					new OleDbParameter("@EndPosition", OleDbType.Integer,4),
					new OleDbParameter("@Length", OleDbType.VarChar,50),
					new OleDbParameter("@FullPath", OleDbType.VarChar,100),
					new OleDbParameter("@ForExtend2", OleDbType.VarChar,50),
					new OleDbParameter("@Remark", OleDbType.VarChar,200)};
			parameters[0].Value = model.Id;
			parameters[1].Value = model.English;
			parameters[2].Value = model.Chinese;
			parameters[3].Value = model.PhoneticSymbol;
			parameters[4].Value = model.AddDate;
			parameters[5].Value = model.EnglishSentence;
			parameters[6].Value = model.ChineseSentence;
			parameters[7].Value = model.Source;
			parameters[8].Value = model.Similar;
			parameters[9].Value = model.Synonymy;
			parameters[10].Value = model.DifficultDegree;
			parameters[11].Value = model.WriteFromMemory;
			parameters[12].Value = model.BeginPosition;
			parameters[13].Value = model.EndPosition;
			parameters[14].Value = model.Length;
			parameters[15].Value = model.FullPath;
			parameters[16].Value = model.ForExtend2;
			parameters[17].Value = model.Remark;

			DbHelperOleDb.ExecuteSql(strSql.ToString(),parameters);
		}

		/// <summary>
		/// Sets one column on every row whose FullPath equals the given path, not on a single word,
		/// and always sends the new value as text.
		/// </summary>
		public void Update(string FullPath, string UpdateField, string NewValue)
		{
			// A field name outside UpdatableFields, compared without regard to case, ends the call
			// with no statement run. For example "difficultdegree" passes, but "Word" returns at
			// once.
			if (!Array.Exists(UpdatableFields, f => string.Equals(f, UpdateField, StringComparison.OrdinalIgnoreCase)))
			{
				return;
			}
			StringBuilder strSql=new StringBuilder();
            // Only the column name that passed the check is concatenated; the value and the path
            // stay parameters.
            strSql.Append("update Word set " + UpdateField + "=@NewValue");
			strSql.Append(" where FullPath=@FullPath ");
			OleDbParameter[] parameters = {
					new OleDbParameter("@NewValue", OleDbType.VarChar,250),					
					 new OleDbParameter("@FullPath", OleDbType.VarChar,100)};
            parameters[0].Value = NewValue;
			parameters[1].Value = FullPath;
			DbHelperOleDb.ExecuteSql(strSql.ToString(),parameters);
		}
        /// <summary>
        /// 采集时重置，以便从头开始读
        /// </summary>
		public void Update(string FullPath)
		{
			StringBuilder strSql=new StringBuilder();
			// Because FullPath is cleared together with the positions, the rows no longer match
			// this path, and a second call with the same path changes nothing.
			strSql.Append("update Word set BeginPosition=0,EndPosition=0,FullPath=''");
			strSql.Append(" where FullPath=@FullPath ");
			OleDbParameter[] parameters = {
					 new OleDbParameter("@FullPath", OleDbType.VarChar,100)};
			parameters[0].Value = FullPath;
			DbHelperOleDb.ExecuteSql(strSql.ToString(),parameters);
		}
		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(int Id)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from Word ");
			strSql.Append(" where Id=@Id ");
			OleDbParameter[] parameters = {
					new OleDbParameter("@Id", OleDbType.Integer,4)
			};
			parameters[0].Value = Id;

			DbHelperOleDb.ExecuteSql(strSql.ToString(),parameters);
		}


		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public PerfectEnglish.Model.Word GetModel(int Id)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select Id,English,Chinese,PhoneticSymbol,AddDate,EnglishSentence,ChineseSentence,Source,Similar,Synonymy,DifficultDegree,WriteFromMemory,BeginPosition,EndPosition,Length,FullPath,ForExtend2,Remark from Word ");
			strSql.Append(" where Id=@Id ");
			OleDbParameter[] parameters = {
					new OleDbParameter("@Id", OleDbType.Integer,4)			};
			parameters[0].Value = Id;

			PerfectEnglish.Model.Word model=new PerfectEnglish.Model.Word();
			DataSet ds=DbHelperOleDb.Query(strSql.ToString(),parameters);
			// No matching row gives null rather than an empty model, so callers must check before
			// reading fields.
			if(ds.Tables[0].Rows.Count>0)
			{
				// The Id text is checked for empty before parsing, so a DBNull Id leaves model.Id
				// at its default. The text columns are copied in their string form, and
				// BeginPosition and EndPosition are parsed from text with int.Parse.
				if(ds.Tables[0].Rows[0]["Id"].ToString()!="")
				{
					model.Id=int.Parse(ds.Tables[0].Rows[0]["Id"].ToString());
				}
				model.English=ds.Tables[0].Rows[0]["English"].ToString();
				model.Chinese=ds.Tables[0].Rows[0]["Chinese"].ToString();
				model.PhoneticSymbol=ds.Tables[0].Rows[0]["PhoneticSymbol"].ToString();
				model.AddDate=ds.Tables[0].Rows[0]["AddDate"].ToString();
				model.EnglishSentence=ds.Tables[0].Rows[0]["EnglishSentence"].ToString();
				model.ChineseSentence=ds.Tables[0].Rows[0]["ChineseSentence"].ToString();
				model.Source=ds.Tables[0].Rows[0]["Source"].ToString();
				model.Similar=ds.Tables[0].Rows[0]["Similar"].ToString();
				model.Synonymy=ds.Tables[0].Rows[0]["Synonymy"].ToString();
				model.DifficultDegree=ds.Tables[0].Rows[0]["DifficultDegree"].ToString();
				model.WriteFromMemory=ds.Tables[0].Rows[0]["WriteFromMemory"].ToString();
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
        /// Returns only the Id column of the rows matching strWhere, which is appended to the SQL
        /// as written.
        /// </summary>
        public DataSet GetIdList(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select Id ");
            strSql.Append(" FROM Word ");
            // Because of Trim, a blank or whitespace-only strWhere drops the WHERE clause and
            // returns every Id; a null strWhere throws here.
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperOleDb.Query(strSql.ToString());
        }


		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select Id,English,Chinese,PhoneticSymbol,AddDate,EnglishSentence,ChineseSentence,Source,Similar,Synonymy,DifficultDegree,WriteFromMemory,BeginPosition,EndPosition,Length,FullPath,ForExtend2,Remark ");
			strSql.Append(" FROM Word ");
			// Follows the same rule as GetIdList: blank strWhere lists the whole table with all
			// eighteen columns, and any other text follows " where " unchanged.
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			return DbHelperOleDb.Query(strSql.ToString());
		}

		/// <summary>
		/// 执行Sql,获得数据表
		/// </summary>
		public DataTable GetDataTable(string strSql)
		{
			// Runs the statement exactly as given and returns the first table of the result.
			return DbHelperOleDb.Query(strSql).Tables[0];
		}
		/// <summary>
		/// 执行Sql,获得返回记录的DataReader
		/// </summary>
		private OleDbDataReader GetDataReader(string sql)
		{
			// GetDateByPage uses this to walk the keys row by row; whoever calls it must close the
			// reader.
			return DbHelperOleDb.ExecuteReader(sql);
		}

		/// <summary>
		/// 获得最大的记录编号
		/// </summary>
		public int GetMaxId()
		{
			StringBuilder strSql=new StringBuilder();
            // max over an empty table yields NULL, which arrives as DBNull and is mapped to 0, so
            // the first Add gets Id 1.
            strSql.Append("select max(id) from Word ");
			DataSet ds=DbHelperOleDb.Query(strSql.ToString());
			if(ds.Tables[0].Rows[0][0].GetType() != typeof(DBNull))
			{
				return Convert.ToInt32(ds.Tables[0].Rows[0][0]);
			}
			else
			{
				return 0;
			}
		}

		/// <summary>
		/// 获得最大的结束位置
		/// </summary>
		public int GetMaxEP()
		{
			StringBuilder strSql = new StringBuilder();
			strSql.Append("select max(EndPosition) from Word ");
			DataSet ds = DbHelperOleDb.Query(strSql.ToString());
			// The same DBNull rule applies here: with no rows the largest end position is 0.
			if (ds.Tables[0].Rows[0][0].GetType() == typeof(DBNull))
			{
				return 0;
			}
			return Convert.ToInt32(ds.Tables[0].Rows[0][0]);
		}

		/// <summary>
		/// 获得数据库中单词的条数
		/// </summary>
		public int GetCount()
		{
			StringBuilder strSql = new StringBuilder();
			strSql.Append("SELECT COUNT(*) FROM word ");
			DataSet ds = DbHelperOleDb.Query(strSql.ToString());
			if (ds.Tables[0].Rows[0][0].GetType() != typeof(DBNull))
			{
				return Convert.ToInt32(ds.Tables[0].Rows[0][0]);
			}
			else
			{
				return 0;
			}
		}

        /// <summary>
        /// Returns page pageIndex, counting from 1, of pageSize rows from any table. It reads all
        /// matching keys in the given order, keeps those whose position falls in the page, then
        /// selects the requested fields for just those keys.
        /// </summary>
        public DataTable GetDateByPage(string tableName, int pageIndex, int pageSize, string condition, string fields, string order, string primaryKey)
        {
            string strSql = "";
            // An empty condition becomes "1=1" and empty fields become "*", so neither the WHERE
            // clause nor the SELECT list is left empty.
            if (condition.Trim() == "")
            {
                condition = " 1=1 ";
            }
            if (fields.Trim() == "")
            {
                fields = " * ";
            }
            // For pageIndex 2 and pageSize 10, the lower bound is 10 and the upper bound is 21.
            // PageStopIndex is then 20, so zero-based positions 10 through 19 are kept: ten keys.
            int PageLowerBound = (pageIndex - 1) * pageSize;
            int PageUpperBound = pageIndex * pageSize + 1;
            StringBuilder strTemp = new StringBuilder();
            ArrayList ids = new ArrayList();
            OleDbDataReader reader = null;
            strSql = "SELECT {0} FROM {1} WHERE {2}  {3}";
            strSql = string.Format(strSql, primaryKey, tableName, condition, order);
            // The first query returns only the key column, filtered and ordered, so positions in
            // ids follow the caller's order clause.
            reader = GetDataReader(strSql);
            while (reader.Read())
            {
                ids.Add(reader[primaryKey]);
            }
            // The reader is closed before the second query runs.
            reader.Close();
            int PageStopIndex = PageUpperBound - 1;
            for (int i = 0; i < ids.Count; i++)
            {
                // Every key is read, however early the page; this loop only filters by position.
                if (i >= PageLowerBound && i < PageStopIndex)
                {
                    strTemp.Append(ids[i].ToString() + ",");
                }
            }

            // Each kept key adds at least one character and a comma, so a length above 1 means the
            // page has keys. The trailing comma is then removed, for example "4,5," becomes "4,5".
            if (strTemp.Length > 1)
            {
                //去除最后一个","
                strTemp.Remove(strTemp.Length - 1, 1);
                // The order clause is applied again because an IN list does not set the order of
                // the returned rows.
                strSql = "SELECT  {0} FROM {1} WHERE ({2}) AND ({3} IN({4})) {5}";
                strSql = string.Format(strSql, fields, tableName, condition, primaryKey, strTemp.ToString(), order);
            }
            else
            {
                // A page past the end uses the always-false test 2=9, so the result is an empty
                // table with the requested columns.
                strSql = "SELECT  {0} FROM {1} WHERE ({2}) AND (2=9) {5}";
                strSql = string.Format(strSql, fields, tableName, condition, primaryKey, strTemp.ToString(), order);
            }
            return this.GetDataTable(strSql);
        }

       /// <summary>
       /// Sets the start and end positions of one word by Id and leaves its other columns as they
       /// are.
       /// </summary>
       public void UpdatePosition(int ID, int BeginPosition, int EndPosition)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update Word set beginposition=@BeginPosition,endposition=@EndPosition");
            strSql.Append(" where ID=@ID ");
            // The three parameters follow placeholder order: begin, end, then Id.
            OleDbParameter[] parameters = {
					new OleDbParameter("@BeginPosition", OleDbType.Integer,4),
					new OleDbParameter("@EndPosition", OleDbType.Integer,4),
					new OleDbParameter("@ID", OleDbType.Integer,4)};
            parameters[0].Value = BeginPosition;
            parameters[1].Value = EndPosition;
            parameters[2].Value = ID;
            DbHelperOleDb.ExecuteSql(strSql.ToString(), parameters);
        }
        
       /// <summary>
       /// Sets DifficultDegree of one row by Id and sends it as an integer parameter.
       /// </summary>
       public void Update(int ID, int DifficultDegree)
       {
           StringBuilder strSql = new StringBuilder();
           strSql.Append("update Word set DifficultDegree=@DifficultDegree");
           strSql.Append(" where Id=@ID ");
           OleDbParameter[] parameters = {
					new OleDbParameter("@DifficultDegree", OleDbType.Integer,4),
					new OleDbParameter("@ID", OleDbType.Integer,4)};
           parameters[0].Value = DifficultDegree;
           parameters[1].Value = ID;
           DbHelperOleDb.ExecuteSql(strSql.ToString(), parameters);
       }


		#endregion  BasicMethod
	}
}
