/*
 * Builds SQL for the DbTree table and runs each statement through DbHelperOleDb, which opens and
 * closes a connection per call. Exists, GetModel and the seven-argument Delete match a row on all
 * seven columns at once, while Update and the single-argument Delete match on ID alone. Add does
 * not trust the caller's ID: it first asks GetMaxId for the current maximum and then inserts, so
 * it runs two statements in sequence. GetModel turns the first returned row into a model or
 * returns null, and GetList appends the caller's filter text to a plain select.
 */
using System;
using System.Data;
using System.Text;
using System.Data.OleDb;
using Maticsoft.DBUtility;//Please add references
namespace PerfectEnglish.DAL
{
	/// <summary>
	/// 数据访问类:DbTree
	/// </summary>
	public class DbTree
	{
		public DbTree()
		{}
		#region  BasicMethod

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int ID,string NodeName,int ParentNodeID,string Property,string FullName,string FilePath,string TreeType)
		{
			StringBuilder strSql=new StringBuilder();
			// count(1) is nonzero when any row matches all seven values, and DbHelperOleDb.Exists
			// turns that nonzero count into true.
			strSql.Append("select count(1) from DbTree");
			strSql.Append(" where ID=@ID and NodeName=@NodeName and ParentNodeID=@ParentNodeID and Property=@Property and FullName=@FullName and FilePath=@FilePath and TreeType=@TreeType");
			// The array order follows the order the names appear in the SQL; OLE DB binds
			// parameters by position, so the two must stay aligned.
			OleDbParameter[] parameters = {
					new OleDbParameter("@ID", OleDbType.Integer,4),
					new OleDbParameter("@NodeName", OleDbType.VarChar,50),
					new OleDbParameter("@ParentNodeID", OleDbType.Integer,4),
					new OleDbParameter("@Property", OleDbType.VarChar,50),
					new OleDbParameter("@FullName", OleDbType.VarChar,50),
					new OleDbParameter("@FilePath", OleDbType.VarChar,100),
					new OleDbParameter("@TreeType", OleDbType.VarChar,50)};
			parameters[0].Value = ID;
			parameters[1].Value = NodeName;
			parameters[2].Value = ParentNodeID;
			parameters[3].Value = Property;
			parameters[4].Value = FullName;
			parameters[5].Value = FilePath;
			parameters[6].Value = TreeType;

			return DbHelperOleDb.Exists(strSql.ToString(),parameters);
		}


		/// <summary>
		/// 增加一条数据
		/// </summary>
		public void Add(PerfectEnglish.Model.DbTree model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into DbTree(");
			strSql.Append("ID,NodeName,ParentNodeID,Property,FullName,FilePath,TreeType)");
			strSql.Append(" values (");
			strSql.Append("@ID,@NodeName,@ParentNodeID,@Property,@FullName,@FilePath,@TreeType)");
			OleDbParameter[] parameters = {
					new OleDbParameter("@ID", OleDbType.Integer,4),
					new OleDbParameter("@NodeName", OleDbType.VarChar,50),
					new OleDbParameter("@ParentNodeID", OleDbType.Integer,4),
					new OleDbParameter("@Property", OleDbType.VarChar,50),
					new OleDbParameter("@FullName", OleDbType.VarChar,50),
					new OleDbParameter("@FilePath", OleDbType.VarChar,100),
					new OleDbParameter("@TreeType", OleDbType.VarChar,50)};
            // The ID is recomputed and written back into the caller's model, so after Add the
            // model holds the stored ID. With a current maximum of 12 the new row gets 13; an
            // empty table gives GetMaxId 0, so the first row gets 1.
            model.ID = this.GetMaxId() + 1;
			parameters[0].Value = model.ID;
			parameters[1].Value = model.NodeName;
			parameters[2].Value = model.ParentNodeID;
			parameters[3].Value = model.Property;
			parameters[4].Value = model.FullName;
			parameters[5].Value = model.FilePath;
			parameters[6].Value = model.TreeType;

			DbHelperOleDb.ExecuteSql(strSql.ToString(),parameters);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(PerfectEnglish.Model.DbTree model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update DbTree set ");
			strSql.Append("NodeName=@NodeName,");
			strSql.Append("ParentNodeID=@ParentNodeID,");
			strSql.Append("Property=@Property,");
			strSql.Append("FullName=@FullName,");
			strSql.Append("FilePath=@FilePath,");
			strSql.Append("TreeType=@TreeType");
			strSql.Append(" where ID=@ID");
			// @ID sits last here, unlike in the other statements, because it appears last in the
			// SQL, after the SET list; moving it would bind values to the wrong columns.
			OleDbParameter[] parameters = {
					new OleDbParameter("@NodeName", OleDbType.VarChar,50),
					new OleDbParameter("@ParentNodeID", OleDbType.Integer,4),
					new OleDbParameter("@Property", OleDbType.VarChar,50),
					new OleDbParameter("@FullName", OleDbType.VarChar,50),
					new OleDbParameter("@FilePath", OleDbType.VarChar,100),
					new OleDbParameter("@TreeType", OleDbType.VarChar,50),
					new OleDbParameter("@ID", OleDbType.Integer,4)};
			parameters[0].Value = model.NodeName;
			parameters[1].Value = model.ParentNodeID;
			parameters[2].Value = model.Property;
			parameters[3].Value = model.FullName;
			parameters[4].Value = model.FilePath;
			parameters[5].Value = model.TreeType;
			parameters[6].Value = model.ID;

			DbHelperOleDb.ExecuteSql(strSql.ToString(),parameters);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(int Id)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from DbTree ");
			// Matches on the ID column only, so the row goes regardless of its other column
			// values.
			strSql.Append(" where Id=@Id ");
			OleDbParameter[] parameters = {
					new OleDbParameter("@Id", OleDbType.Integer,4)
			};
			parameters[0].Value = Id;
			DbHelperOleDb.ExecuteSql(strSql.ToString(),parameters);
		}
		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(int ID,string NodeName,int ParentNodeID,string Property,string FullName,string FilePath,string TreeType)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from DbTree ");
			strSql.Append(" where ID=@ID and NodeName=@NodeName and ParentNodeID=@ParentNodeID and Property=@Property and FullName=@FullName and FilePath=@FilePath and TreeType=@TreeType");
			OleDbParameter[] parameters = {
					new OleDbParameter("@ID", OleDbType.Integer,4),
					new OleDbParameter("@NodeName", OleDbType.VarChar,50),
					new OleDbParameter("@ParentNodeID", OleDbType.Integer,4),
					new OleDbParameter("@Property", OleDbType.VarChar,50),
					new OleDbParameter("@FullName", OleDbType.VarChar,50),
					new OleDbParameter("@FilePath", OleDbType.VarChar,100),
					new OleDbParameter("@TreeType", OleDbType.VarChar,50)};
			parameters[0].Value = ID;
			parameters[1].Value = NodeName;
			parameters[2].Value = ParentNodeID;
			parameters[3].Value = Property;
			parameters[4].Value = FullName;
			parameters[5].Value = FilePath;
			parameters[6].Value = TreeType;

			DbHelperOleDb.ExecuteSql(strSql.ToString(),parameters);
		}


		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public PerfectEnglish.Model.DbTree GetModel(int ID,string NodeName,int ParentNodeID,string Property,string FullName,string FilePath,string TreeType)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select ID,NodeName,ParentNodeID,Property,FullName,FilePath,TreeType from DbTree ");
			strSql.Append(" where ID=@ID and NodeName=@NodeName and ParentNodeID=@ParentNodeID and Property=@Property and FullName=@FullName and FilePath=@FilePath and TreeType=@TreeType");
			OleDbParameter[] parameters = {
					new OleDbParameter("@ID", OleDbType.Integer,4),
					new OleDbParameter("@NodeName", OleDbType.VarChar,50),
					new OleDbParameter("@ParentNodeID", OleDbType.Integer,4),
					new OleDbParameter("@Property", OleDbType.VarChar,50),
					new OleDbParameter("@FullName", OleDbType.VarChar,50),
					new OleDbParameter("@FilePath", OleDbType.VarChar,100),
					new OleDbParameter("@TreeType", OleDbType.VarChar,50)};
			parameters[0].Value = ID;
			parameters[1].Value = NodeName;
			parameters[2].Value = ParentNodeID;
			parameters[3].Value = Property;
			parameters[4].Value = FullName;
			parameters[5].Value = FilePath;
			parameters[6].Value = TreeType;

			PerfectEnglish.Model.DbTree model=new PerfectEnglish.Model.DbTree();
			DataSet ds=DbHelperOleDb.Query(strSql.ToString(),parameters);
			// No row gives null. When several rows match, only the first is read into the model.
			if(ds.Tables[0].Rows.Count>0)
			{
				// A database null reads as an empty string through ToString, so a null ID or
				// ParentNodeID leaves the model's default value instead of failing int.Parse.
				if(ds.Tables[0].Rows[0]["ID"].ToString()!="")
				{
					model.ID=int.Parse(ds.Tables[0].Rows[0]["ID"].ToString());
				}
				model.NodeName=ds.Tables[0].Rows[0]["NodeName"].ToString();
				if(ds.Tables[0].Rows[0]["ParentNodeID"].ToString()!="")
				{
					model.ParentNodeID=int.Parse(ds.Tables[0].Rows[0]["ParentNodeID"].ToString());
				}
				model.Property=ds.Tables[0].Rows[0]["Property"].ToString();
				model.FullName=ds.Tables[0].Rows[0]["FullName"].ToString();
				model.FilePath=ds.Tables[0].Rows[0]["FilePath"].ToString();
				model.TreeType=ds.Tables[0].Rows[0]["TreeType"].ToString();
				return model;
			}
			else
			{
				return null;
			}
		}


		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select ID,NodeName,ParentNodeID,Property,FullName,FilePath,TreeType");
			strSql.Append(" FROM DbTree ");
			// strWhere must not be null, since Trim is called on it. An empty or blank filter adds
			// no where clause, which is how GetAllList's "" lists every row; otherwise the text is
			// appended as written, for example "ParentNodeID=0".
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			// The filter is part of the SQL text, so this uses the Query overload with no
			// parameters.
			return DbHelperOleDb.Query(strSql.ToString());
		}

      

        /// <summary>
        /// 获得最大的记录编号
        /// </summary>
        public int GetMaxId()
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select max(id) from DbTree ");
            DataSet ds = DbHelperOleDb.Query(strSql.ToString());
            // max(id) over an empty table comes back as DBNull, and that case returns 0, so Add
            // starts numbering at 1.
            if (ds.Tables[0].Rows[0][0].GetType() != typeof(DBNull))
            {
                return Convert.ToInt32(ds.Tables[0].Rows[0][0]);
            }
            else
            {
                return 0;
            }
        }
		#endregion  BasicMethod
	}
}
