/*
 * Maps the Paragraph table onto PerfectEnglish.Model.Paragraph through DbHelperOleDb. Its fifteen
 * columns cover positions, length, spare fields, remark, source, English and Chinese text, date,
 * write-from-memory text, difficulty and path. Each method builds a SQL string, binds its values
 * through an OleDbParameter array whose order follows the placeholders, and runs it; nothing is
 * cached in the instance. Add asks GetMaxId for the next Id before inserting, and Update rewrites
 * a whole row by Id. Exists and Delete each have a fifteen-column overload and a Source-only
 * overload, while GetModel matches only on all fifteen columns.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Text;
using Maticsoft.DBUtility;
namespace PerfectEnglish.DAL
{
	/// <summary>
	/// 数据访问类:Paragraph
	/// </summary>
	public class Paragraph
	{
		public Paragraph()
		{}
		#region  BasicMethod

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int Id,string BeginPosition,string EndPosition,string Length,string ForExtend1,string ForExtend2,string Remark,string Source,string English,string Chinese,string AddDate,string EnglishWriteFromMemory,string ChineseWriteFromMemory,string DifficultDegree,string FullPath)
		{
			// A row counts only when every one of the fifteen columns equals its argument. A NULL
			// in any column of the row, including the spare and remark fields, keeps it from
			// matching.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from Paragraph");
			strSql.Append(" where Id=@Id and BeginPosition=@BeginPosition and EndPosition=@EndPosition and Length=@Length and ForExtend1=@ForExtend1 and ForExtend2=@ForExtend2 and Remark=@Remark and Source=@Source and English=@English and Chinese=@Chinese and AddDate=@AddDate and EnglishWriteFromMemory=@EnglishWriteFromMemory and ChineseWriteFromMemory=@ChineseWriteFromMemory and DifficultDegree=@DifficultDegree and FullPath=@FullPath ");
			// BeginPosition and EndPosition arrive as strings but go into Integer parameters, so
			// their text has to convert to an integer when the command runs.
			OleDbParameter[] parameters = {
					new OleDbParameter("@Id", OleDbType.Integer,4),
					new OleDbParameter("@BeginPosition", OleDbType.Integer,4),
					new OleDbParameter("@EndPosition", OleDbType.Integer,4),
					new OleDbParameter("@Length", OleDbType.VarChar,50),
					new OleDbParameter("@ForExtend1", OleDbType.VarChar,50),
					new OleDbParameter("@ForExtend2", OleDbType.VarChar,50),
					new OleDbParameter("@Remark", OleDbType.VarChar,0),
					new OleDbParameter("@Source", OleDbType.VarChar,50),
					new OleDbParameter("@English", OleDbType.VarChar,0),
					new OleDbParameter("@Chinese", OleDbType.VarChar,0),
					new OleDbParameter("@AddDate", OleDbType.VarChar,50),
					new OleDbParameter("@EnglishWriteFromMemory", OleDbType.VarChar,0),
					new OleDbParameter("@ChineseWriteFromMemory", OleDbType.VarChar,0),
					new OleDbParameter("@DifficultDegree", OleDbType.VarChar,50),
					new OleDbParameter("@FullPath", OleDbType.VarChar,250)			};
			// Slots 0 to 14 follow the column order of the WHERE clause. OleDb binds by position,
			// so a reordered array would compare values against the wrong columns.
			parameters[0].Value = Id;
			parameters[1].Value = BeginPosition;
			parameters[2].Value = EndPosition;
			parameters[3].Value = Length;
			parameters[4].Value = ForExtend1;
			parameters[5].Value = ForExtend2;
			parameters[6].Value = Remark;
			parameters[7].Value = Source;
			parameters[8].Value = English;
			parameters[9].Value = Chinese;
			parameters[10].Value = AddDate;
			parameters[11].Value = EnglishWriteFromMemory;
			parameters[12].Value = ChineseWriteFromMemory;
			parameters[13].Value = DifficultDegree;
			parameters[14].Value = FullPath;

			return DbHelperOleDb.Exists(strSql.ToString(),parameters);
		}

		public bool Exists(string Source)
		{
			// Looks only at Source, so the result is true when one or more rows share that Source,
			// whatever their other columns hold.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(1) from Paragraph");
			strSql.Append(" where Source=@Source ");
			OleDbParameter[] parameters = {
					new OleDbParameter("@Source", OleDbType.VarChar,50)			};
			parameters[0].Value = Source;

			return DbHelperOleDb.Exists(strSql.ToString(),parameters);
		}

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public void Add(PerfectEnglish.Model.Paragraph model)
		{
			// The insert names all fifteen columns, so every model property is written, including
			// the two spare fields.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into Paragraph(");
			strSql.Append("Id,BeginPosition,EndPosition,Length,ForExtend1,ForExtend2,Remark,Source,English,Chinese,AddDate,EnglishWriteFromMemory,ChineseWriteFromMemory,DifficultDegree,FullPath)");
			strSql.Append(" values (");
			strSql.Append("@Id,@BeginPosition,@EndPosition,@Length,@ForExtend1,@ForExtend2,@Remark,@Source,@English,@Chinese,@AddDate,@EnglishWriteFromMemory,@ChineseWriteFromMemory,@DifficultDegree,@FullPath)");
			OleDbParameter[] parameters = {
					new OleDbParameter("@Id", OleDbType.Integer,4),
					new OleDbParameter("@BeginPosition", OleDbType.Integer,4),
					new OleDbParameter("@EndPosition", OleDbType.Integer,4),
					new OleDbParameter("@Length", OleDbType.VarChar,50),
					new OleDbParameter("@ForExtend1", OleDbType.VarChar,50),
					new OleDbParameter("@ForExtend2", OleDbType.VarChar,50),
					new OleDbParameter("@Remark", OleDbType.VarChar,0),
					new OleDbParameter("@Source", OleDbType.VarChar,50),
					new OleDbParameter("@English", OleDbType.VarChar,0),
					new OleDbParameter("@Chinese", OleDbType.VarChar,0),
					new OleDbParameter("@AddDate", OleDbType.VarChar,50),
					new OleDbParameter("@EnglishWriteFromMemory", OleDbType.VarChar,0),
					new OleDbParameter("@ChineseWriteFromMemory", OleDbType.VarChar,0),
					new OleDbParameter("@DifficultDegree", OleDbType.VarChar,50),
					new OleDbParameter("@FullPath", OleDbType.VarChar,250)};
            // Any Id on the incoming model is overwritten with the current maximum plus one, and
            // the caller's object keeps the new Id. Example: Ids 2, 5 and 6 give 7, and an empty
            // table gives 1. If the row with the highest Id was deleted, that Id is reused.
            model.Id = GetMaxId() + 1;
			parameters[0].Value = model.Id;
			parameters[1].Value = model.BeginPosition;
			parameters[2].Value = model.EndPosition;
			parameters[3].Value = model.Length;
			parameters[4].Value = model.ForExtend1;
			parameters[5].Value = model.ForExtend2;
			parameters[6].Value = model.Remark;
			parameters[7].Value = model.Source;
			parameters[8].Value = model.English;
			parameters[9].Value = model.Chinese;
			parameters[10].Value = model.AddDate;
			parameters[11].Value = model.EnglishWriteFromMemory;
			parameters[12].Value = model.ChineseWriteFromMemory;
			parameters[13].Value = model.DifficultDegree;
			parameters[14].Value = model.FullPath;

			// Because Id is listed explicitly in the insert, the value chosen by GetMaxId is the
			// one stored.
			DbHelperOleDb.ExecuteSql(strSql.ToString(),parameters);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(PerfectEnglish.Model.Paragraph model)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update Paragraph set ");
			// Id appears both in the SET list and in the WHERE clause, and both take model.Id. The
			// row therefore keeps its Id while the other fourteen columns are replaced by the
			// model's values.
			strSql.Append("Id=@Id,");
			strSql.Append("BeginPosition=@BeginPosition,");
			strSql.Append("EndPosition=@EndPosition,");
			strSql.Append("Length=@Length,");
			strSql.Append("ForExtend1=@ForExtend1,");
			strSql.Append("ForExtend2=@ForExtend2,");
			strSql.Append("Remark=@Remark,");
			strSql.Append("Source=@Source,");
			strSql.Append("English=@English,");
			strSql.Append("Chinese=@Chinese,");
			strSql.Append("AddDate=@AddDate,");
			strSql.Append("EnglishWriteFromMemory=@EnglishWriteFromMemory,");
			strSql.Append("ChineseWriteFromMemory=@ChineseWriteFromMemory,");
			strSql.Append("DifficultDegree=@DifficultDegree,");
			strSql.Append("FullPath=@FullPath");
			strSql.Append(" where Id=@Id ");
			OleDbParameter[] parameters = {
					new OleDbParameter("@Id", OleDbType.Integer,4),
					new OleDbParameter("@BeginPosition", OleDbType.Integer,4),
					new OleDbParameter("@EndPosition", OleDbType.Integer,4),
					new OleDbParameter("@Length", OleDbType.VarChar,50),
					new OleDbParameter("@ForExtend1", OleDbType.VarChar,50),
					new OleDbParameter("@ForExtend2", OleDbType.VarChar,50),
					new OleDbParameter("@Remark", OleDbType.VarChar,0),
					new OleDbParameter("@Source", OleDbType.VarChar,50),
					new OleDbParameter("@English", OleDbType.VarChar,0),
					new OleDbParameter("@Chinese", OleDbType.VarChar,0),
					new OleDbParameter("@AddDate", OleDbType.VarChar,50),
					new OleDbParameter("@EnglishWriteFromMemory", OleDbType.VarChar,0),
					new OleDbParameter("@ChineseWriteFromMemory", OleDbType.VarChar,0),
					new OleDbParameter("@DifficultDegree", OleDbType.VarChar,50),
					new OleDbParameter("@FullPath", OleDbType.VarChar,250)};
			// If no row has model.Id the statement affects nothing; it does not fall back to an
			// insert.
			parameters[0].Value = model.Id;
			parameters[1].Value = model.BeginPosition;
			parameters[2].Value = model.EndPosition;
			parameters[3].Value = model.Length;
			parameters[4].Value = model.ForExtend1;
			parameters[5].Value = model.ForExtend2;
			parameters[6].Value = model.Remark;
			parameters[7].Value = model.Source;
			parameters[8].Value = model.English;
			parameters[9].Value = model.Chinese;
			parameters[10].Value = model.AddDate;
			parameters[11].Value = model.EnglishWriteFromMemory;
			parameters[12].Value = model.ChineseWriteFromMemory;
			parameters[13].Value = model.DifficultDegree;
			parameters[14].Value = model.FullPath;

			DbHelperOleDb.ExecuteSql(strSql.ToString(),parameters);
		}

        public int GetMaxId()
        {
            StringBuilder strSql = new StringBuilder();
            // MAX over an empty Paragraph table returns a single NULL cell. That cell arrives as
            // DBNull and is turned into 0, so the first Add produces Id 1.
            strSql.Append("select max(id) from Paragraph ");

            DataSet ds = DbHelperOleDb.Query(strSql.ToString());
            if (ds.Tables[0].Rows[0][0].GetType() == typeof(DBNull))
            {
                return 0;
            }
            else
            {
                // Otherwise the cell holds the largest Id and is converted with Convert.ToInt32;
                // for example 41 is returned as 41 and the next Add uses 42.
                return Convert.ToInt32(ds.Tables[0].Rows[0][0]);
            }
        }

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(int Id,string BeginPosition,string EndPosition,string Length,string ForExtend1,string ForExtend2,string Remark,string Source,string English,string Chinese,string AddDate,string EnglishWriteFromMemory,string ChineseWriteFromMemory,string DifficultDegree,string FullPath)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from Paragraph ");
			// Removes only rows whose fifteen columns all equal the arguments. To delete a row
			// this way, a caller needs its full current contents, and a NULL in any column of that
			// row prevents the match.
			strSql.Append(" where Id=@Id and BeginPosition=@BeginPosition and EndPosition=@EndPosition and Length=@Length and ForExtend1=@ForExtend1 and ForExtend2=@ForExtend2 and Remark=@Remark and Source=@Source and English=@English and Chinese=@Chinese and AddDate=@AddDate and EnglishWriteFromMemory=@EnglishWriteFromMemory and ChineseWriteFromMemory=@ChineseWriteFromMemory and DifficultDegree=@DifficultDegree and FullPath=@FullPath ");
			OleDbParameter[] parameters = {
					new OleDbParameter("@Id", OleDbType.Integer,4),
					new OleDbParameter("@BeginPosition", OleDbType.Integer,4),
					new OleDbParameter("@EndPosition", OleDbType.Integer,4),
					new OleDbParameter("@Length", OleDbType.VarChar,50),
					new OleDbParameter("@ForExtend1", OleDbType.VarChar,50),
					new OleDbParameter("@ForExtend2", OleDbType.VarChar,50),
					new OleDbParameter("@Remark", OleDbType.VarChar,0),
					new OleDbParameter("@Source", OleDbType.VarChar,50),
					new OleDbParameter("@English", OleDbType.VarChar,0),
					new OleDbParameter("@Chinese", OleDbType.VarChar,0),
					new OleDbParameter("@AddDate", OleDbType.VarChar,50),
					new OleDbParameter("@EnglishWriteFromMemory", OleDbType.VarChar,0),
					new OleDbParameter("@ChineseWriteFromMemory", OleDbType.VarChar,0),
					new OleDbParameter("@DifficultDegree", OleDbType.VarChar,50),
					new OleDbParameter("@FullPath", OleDbType.VarChar,250)			};
			// Slots follow the WHERE order, as in Exists; the position strings again go into
			// Integer parameters.
			parameters[0].Value = Id;
			parameters[1].Value = BeginPosition;
			parameters[2].Value = EndPosition;
			parameters[3].Value = Length;
			parameters[4].Value = ForExtend1;
			parameters[5].Value = ForExtend2;
			parameters[6].Value = Remark;
			parameters[7].Value = Source;
			parameters[8].Value = English;
			parameters[9].Value = Chinese;
			parameters[10].Value = AddDate;
			parameters[11].Value = EnglishWriteFromMemory;
			parameters[12].Value = ChineseWriteFromMemory;
			parameters[13].Value = DifficultDegree;
			parameters[14].Value = FullPath;

			DbHelperOleDb.ExecuteSql(strSql.ToString(),parameters);
		}
		public void Delete(string Source)
		{
			
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from Paragraph ");
			// Removes every row with this Source, not just the first.
			strSql.Append(" where Source=@Source ");
			OleDbParameter[] parameters = {
					new OleDbParameter("@Source", OleDbType.VarChar,50)			};
			parameters[0].Value = Source;

			DbHelperOleDb.ExecuteSql(strSql.ToString(),parameters);
		}


        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public PerfectEnglish.Model.Paragraph GetModel(int Id, string BeginPosition, string EndPosition, string Length, string ForExtend1, string ForExtend2, string Remark, string Source, string English, string Chinese, string AddDate, string EnglishWriteFromMemory, string ChineseWriteFromMemory, string DifficultDegree, string FullPath)
        {

            StringBuilder strSql = new StringBuilder();
            strSql.Append("select Id,BeginPosition,EndPosition,Length,ForExtend1,ForExtend2,Remark,Source,English,Chinese,AddDate,EnglishWriteFromMemory,ChineseWriteFromMemory,DifficultDegree,FullPath from Paragraph ");
            // Matches on all fifteen columns with the same binding as Exists, so a row with a NULL
            // in any column is never found here.
            strSql.Append(" where Id=@Id and BeginPosition=@BeginPosition and EndPosition=@EndPosition and Length=@Length and ForExtend1=@ForExtend1 and ForExtend2=@ForExtend2 and Remark=@Remark and Source=@Source and English=@English and Chinese=@Chinese and AddDate=@AddDate and EnglishWriteFromMemory=@EnglishWriteFromMemory and ChineseWriteFromMemory=@ChineseWriteFromMemory and DifficultDegree=@DifficultDegree and FullPath=@FullPath ");
            OleDbParameter[] parameters = {
					new OleDbParameter("@Id", OleDbType.Integer,4),
					new OleDbParameter("@BeginPosition", OleDbType.Integer,4),
					new OleDbParameter("@EndPosition", OleDbType.Integer,4),
					new OleDbParameter("@Length", OleDbType.VarChar,50),
					new OleDbParameter("@ForExtend1", OleDbType.VarChar,50),
					new OleDbParameter("@ForExtend2", OleDbType.VarChar,50),
					new OleDbParameter("@Remark", OleDbType.VarChar,0),
					new OleDbParameter("@Source", OleDbType.VarChar,50),
					new OleDbParameter("@English", OleDbType.VarChar,0),
					new OleDbParameter("@Chinese", OleDbType.VarChar,0),
					new OleDbParameter("@AddDate", OleDbType.VarChar,50),
					new OleDbParameter("@EnglishWriteFromMemory", OleDbType.VarChar,0),
					new OleDbParameter("@ChineseWriteFromMemory", OleDbType.VarChar,0),
					new OleDbParameter("@DifficultDegree", OleDbType.VarChar,50),
					new OleDbParameter("@FullPath", OleDbType.VarChar,250)			};
            // Values are bound in the same fifteen-slot order as in Exists and Delete.
            parameters[0].Value = Id;
            parameters[1].Value = BeginPosition;
            parameters[2].Value = EndPosition;
            parameters[3].Value = Length;
            parameters[4].Value = ForExtend1;
            parameters[5].Value = ForExtend2;
            parameters[6].Value = Remark;
            parameters[7].Value = Source;
            parameters[8].Value = English;
            parameters[9].Value = Chinese;
            parameters[10].Value = AddDate;
            parameters[11].Value = EnglishWriteFromMemory;
            parameters[12].Value = ChineseWriteFromMemory;
            parameters[13].Value = DifficultDegree;
            parameters[14].Value = FullPath;

            // The instance is built up front but returned only when a row came back; an empty
            // result gives null. With several matches, only the first row is read.
            PerfectEnglish.Model.Paragraph model = new PerfectEnglish.Model.Paragraph();
            DataSet ds = DbHelperOleDb.Query(strSql.ToString(), parameters);
            if (ds.Tables[0].Rows.Count > 0)
            {
                // Id is guarded against NULL, which reads as an empty string. BeginPosition and
                // EndPosition are parsed directly, so a NULL in either column makes int.Parse
                // throw FormatException.
                if (ds.Tables[0].Rows[0]["Id"].ToString() != "")
                {
                    model.Id = int.Parse(ds.Tables[0].Rows[0]["Id"].ToString());
                }
                model.BeginPosition = int.Parse(ds.Tables[0].Rows[0]["BeginPosition"].ToString());
                model.EndPosition = int.Parse(ds.Tables[0].Rows[0]["EndPosition"].ToString());
                // The remaining columns are copied as text; a NULL one becomes an empty string
                // rather than null on the model.
                model.Length = ds.Tables[0].Rows[0]["Length"].ToString();
                model.ForExtend1 = ds.Tables[0].Rows[0]["ForExtend1"].ToString();
                model.ForExtend2 = ds.Tables[0].Rows[0]["ForExtend2"].ToString();
                model.Remark = ds.Tables[0].Rows[0]["Remark"].ToString();
                model.Source = ds.Tables[0].Rows[0]["Source"].ToString();
                model.English = ds.Tables[0].Rows[0]["English"].ToString();
                model.Chinese = ds.Tables[0].Rows[0]["Chinese"].ToString();
                model.AddDate = ds.Tables[0].Rows[0]["AddDate"].ToString();
                model.EnglishWriteFromMemory = ds.Tables[0].Rows[0]["EnglishWriteFromMemory"].ToString();
                model.ChineseWriteFromMemory = ds.Tables[0].Rows[0]["ChineseWriteFromMemory"].ToString();
                model.DifficultDegree = ds.Tables[0].Rows[0]["DifficultDegree"].ToString();
                model.FullPath = ds.Tables[0].Rows[0]["FullPath"].ToString();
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
            // Selects the same fifteen columns that GetModel reads, in the same order.
            strSql.Append("select Id,BeginPosition,EndPosition,Length,ForExtend1,ForExtend2,Remark,Source,English,Chinese,AddDate,EnglishWriteFromMemory,ChineseWriteFromMemory,DifficultDegree,FullPath ");
			strSql.Append(" FROM Paragraph ");
			// strWhere is SQL text appended after "where" as it stands, without parameters. An
			// empty or all-space string returns every row, and a null string throws at Trim.
			if(strWhere.Trim()!="")
			{
				strSql.Append(" where "+strWhere);
			}
			return DbHelperOleDb.Query(strSql.ToString());
		}

		#endregion  BasicMethod
	}
}
