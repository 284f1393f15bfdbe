/*
 * Reads and writes rows of the ParaTree table through the static DbHelperOleDb helper. Each row
 * holds a node name, the ID of a parent node, and property, name and path text. Each method builds
 * its SQL in a StringBuilder and, where it takes values, binds them through an OleDbParameter
 * array ordered like the placeholders. No state is kept between calls. Add relies on GetMaxId to
 * choose the next ID. The six-argument Exists, Delete and GetModel match a row only when all six
 * columns are equal at once.
 */
using System;
using System.Data;
using System.Text;
using System.Data.OleDb;
using Maticsoft.DBUtility;
namespace PerfectEnglish.DAL
{
	/// <summary>
	/// 数据访问类:ParaTree
	/// </summary>
	public class ParaTree
	{
		public ParaTree()
		{}

        

        /// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int ID,string NodeName,int ParentNodeId,string Property,string FullName,string FilePath)
		{
			// Counts rows equal to all six arguments. Under SQL comparison rules, a row with NULL
			// in any of these columns never matches, even when the argument is null too. The count
			// query is handed to DbHelperOleDb.Exists, which turns it into the bool.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from ParaTree");
			strSql.Append(" where ID=@ID and NodeName=@NodeName and ParentNodeId=@ParentNodeId and Property=@Property and FullName=@FullName and FilePath=@FilePath ");
			// The array order matches the placeholder order in the SQL. This matters because OleDb
			// binds parameters by position rather than by name.
			OleDbParameter[] parameters = {
					new OleDbParameter("@ID", OleDbType.Integer,4),
					new OleDbParameter("@NodeName", OleDbType.VarChar,50),
					new OleDbParameter("@ParentNodeId", OleDbType.Integer,4),
					new OleDbParameter("@Property", OleDbType.VarChar,50),
					new OleDbParameter("@FullName", OleDbType.VarChar,50),
					new OleDbParameter("@FilePath", OleDbType.VarChar,50)			};
			parameters[0].Value = ID;
			parameters[1].Value = NodeName;
			parameters[2].Value = ParentNodeId;
			parameters[3].Value = Property;
			parameters[4].Value = FullName;
			parameters[5].Value = FilePath;

			return DbHelperOleDb.Exists(strSql.ToString(),parameters);
		}


		/// <summary>
		/// 增加一条数据
		/// </summary>
		public void Add(PerfectEnglish.Model.ParaTree model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into ParaTree(");
			strSql.Append("ID,NodeName,ParentNodeId,Property,FullName,FilePath)");
			strSql.Append(" values (");
            strSql.Append("@ID,@NodeName,@ParentNodeId,@Property,@FullName,@FilePath)");
			OleDbParameter[] parameters = {
					new OleDbParameter("@ID", OleDbType.Integer,4),
					new OleDbParameter("@NodeName", OleDbType.VarChar,50),
					new OleDbParameter("@ParentNodeId", OleDbType.Integer,4),
					new OleDbParameter("@Property", OleDbType.VarChar,50),
					new OleDbParameter("@FullName", OleDbType.VarChar,50),
					new OleDbParameter("@FilePath", OleDbType.VarChar,50)};

                // Any ID the caller set is replaced with one more than the current maximum, and
                // the caller's model keeps that new ID after the call. Example: IDs 1, 4 and 9
                // give 10, and an empty table gives 0 + 1 = 1. If the row holding the maximum was
                // deleted, its ID is handed out again.
                model.ID = GetMaxId() + 1;
            
            parameters[0].Value = model.ID;
			parameters[1].Value = model.NodeName;
			parameters[2].Value = model.ParentNodeId;
			parameters[3].Value = model.Property;
			parameters[4].Value = model.FullName;
			parameters[5].Value = model.FilePath;

			DbHelperOleDb.ExecuteSql(strSql.ToString(),parameters);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(PerfectEnglish.Model.ParaTree model)
		{
			StringBuilder strSql=new StringBuilder();
			// ID is left out of the SET list and used only in the WHERE clause. The row whose ID
			// equals model.ID gets the other five columns replaced, and when no row has that ID
			// nothing changes.
			strSql.Append("update ParaTree set ");
			strSql.Append("NodeName=@NodeName,");
			strSql.Append("ParentNodeId=@ParentNodeId,");
			strSql.Append("Property=@Property,");
			strSql.Append("FullName=@FullName,");
			strSql.Append("FilePath=@FilePath");
            strSql.Append(" where ID=@ID ");
			// @ID sits last here because it appears last in the SQL, after the five SET
			// placeholders.
			OleDbParameter[] parameters = {
					new OleDbParameter("@NodeName", OleDbType.VarChar,50),
					new OleDbParameter("@ParentNodeId", OleDbType.Integer,4),
					new OleDbParameter("@Property", OleDbType.VarChar,50),
					new OleDbParameter("@FullName", OleDbType.VarChar,50),
					new OleDbParameter("@FilePath", OleDbType.VarChar,50),
					new OleDbParameter("@ID", OleDbType.Integer,4)			};
			parameters[0].Value = model.NodeName;
			parameters[1].Value = model.ParentNodeId;
			parameters[2].Value = model.Property;
			parameters[3].Value = model.FullName;
			parameters[4].Value = model.FilePath;
			parameters[5].Value = model.ID;

			DbHelperOleDb.ExecuteSql(strSql.ToString(),parameters);
		}
        /// <summary>
		/// 得到最大ID
		/// </summary>
		public int GetMaxId()
		{
		StringBuilder strSql=new StringBuilder();
			// MAX over an empty table yields one row holding NULL. The null check turns that case
			// into 0, so the first Add produces ID 1.
			strSql.Append("select max(id) from ParaTree ");
			DataSet ds=DbHelperOleDb.Query(strSql.ToString());
			object maxId = ds.Tables[0].Rows[0][0];
			if (maxId == null || maxId == DBNull.Value)
			{
				return 0;
			}
			return Convert.ToInt32(maxId);
		}

        /// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(int Id)
		{
			
			StringBuilder strSql=new StringBuilder();
            strSql.Append("delete from ParaTree ");
            // Removes the row with this ID; an ID that matches nothing deletes nothing.
            strSql.Append(" where Id=@Id ");
				OleDbParameter[] parameters = {
					new OleDbParameter("@Id", OleDbType.Integer,4)};
				parameters[0].Value = Id;

			DbHelperOleDb.ExecuteSql(strSql.ToString(),parameters);
		}



		public void Delete(int ID,string NodeName,int ParentNodeId,string Property,string FullName,string FilePath)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from ParaTree ");
            // Deletes only rows equal to all six values. One mismatched column, or a NULL in the
            // row, leaves the row in place.
            strSql.Append(" where ID=@ID and NodeName=@NodeName and ParentNodeId=@ParentNodeId and Property=@Property and FullName=@FullName and FilePath=@FilePath ");
			OleDbParameter[] parameters = {
					new OleDbParameter("@ID", OleDbType.Integer,4),
					new OleDbParameter("@NodeName", OleDbType.VarChar,50),
					new OleDbParameter("@ParentNodeId", OleDbType.Integer,4),
					new OleDbParameter("@Property", OleDbType.VarChar,50),
					new OleDbParameter("@FullName", OleDbType.VarChar,50),
					new OleDbParameter("@FilePath", OleDbType.VarChar,50)			};
			parameters[0].Value = ID;
			parameters[1].Value = NodeName;
			parameters[2].Value = ParentNodeId;
			parameters[3].Value = Property;
			parameters[4].Value = FullName;
			parameters[5].Value = FilePath;

			DbHelperOleDb.ExecuteSql(strSql.ToString(),parameters);
		}


		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public PerfectEnglish.Model.ParaTree GetModel(int ID,string NodeName,int ParentNodeId,string Property,string FullName,string FilePath)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select ID,NodeName,ParentNodeId,Property,FullName,FilePath from ParaTree ");
			strSql.Append(" where ID=@ID and NodeName=@NodeName and ParentNodeId=@ParentNodeId and Property=@Property and FullName=@FullName and FilePath=@FilePath ");
			OleDbParameter[] parameters = {
					new OleDbParameter("@ID", OleDbType.Integer,4),
					new OleDbParameter("@NodeName", OleDbType.VarChar,50),
					new OleDbParameter("@ParentNodeId", OleDbType.Integer,4),
					new OleDbParameter("@Property", OleDbType.VarChar,50),
					new OleDbParameter("@FullName", OleDbType.VarChar,50),
					new OleDbParameter("@FilePath", OleDbType.VarChar,50)			};
			parameters[0].Value = ID;
			parameters[1].Value = NodeName;
			parameters[2].Value = ParentNodeId;
			parameters[3].Value = Property;
			parameters[4].Value = FullName;
			parameters[5].Value = FilePath;

			// The model is created before the query but returned only when at least one row came
			// back; otherwise the result is null. When several rows match, only the first is read.
			PerfectEnglish.Model.ParaTree model=new PerfectEnglish.Model.ParaTree();
			DataSet ds=DbHelperOleDb.Query(strSql.ToString(),parameters);
			if(ds.Tables[0].Rows.Count>0)
			{
				// A NULL column reads as an empty string through ToString. This check therefore
				// leaves ID and ParentNodeId at their default instead of letting int.Parse throw,
				// and NULL text columns become empty strings.
				if(ds.Tables[0].Rows[0]["ID"].ToString()!="")
				{
					model.ID=int.Parse(ds.Tables[0].Rows[0]["ID"].ToString());
				}
				model.NodeName=ds.Tables[0].Rows[0]["NodeName"].ToString();
				if(ds.Tables[0].Rows[0]["ParentNodeId"].ToString()!="")
				{
					model.ParentNodeId=int.Parse(ds.Tables[0].Rows[0]["ParentNodeId"].ToString());
				}
				model.Property=ds.Tables[0].Rows[0]["Property"].ToString();
				model.FullName=ds.Tables[0].Rows[0]["FullName"].ToString();
				model.FilePath=ds.Tables[0].Rows[0]["FilePath"].ToString();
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
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select ID,NodeName,ParentNodeId,Property,FullName,FilePath ");
            strSql.Append(" FROM ParaTree ");
            // strWhere is SQL text placed after "where" as it stands, without parameters. An empty
            // or all-space string returns every row, and a null string throws at Trim.
            if (strWhere.Trim() != "")
            {
                strSql.Append(" where " + strWhere);
            }
            return DbHelperOleDb.Query(strSql.ToString());
        }
    }
}
