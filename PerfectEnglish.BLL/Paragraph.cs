/*
 * Hands paragraph requests to one data-layer Paragraph object. Records are identified either by Id
 * together with fourteen text values, or by Source alone for one existence check and one delete
 * overload. GetModelByCache wraps the full lookup with the shared LTP.Common.DataCache and stores
 * found paragraphs for the configured ModelCache minutes.
 */
using System;
using System.Data;
using PerfectEnglish.Model;
namespace PerfectEnglish.BLL
{
	/// <summary>
	/// Paragraph
	/// </summary>
	public class Paragraph
	{
		/// <summary>
		/// Built together with the instance; all calls share it.
		/// </summary>
		private readonly PerfectEnglish.DAL.Paragraph dal=new PerfectEnglish.DAL.Paragraph();
		public Paragraph()
		{}
		#region  BasicMethod

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int Id,string BeginPosition,string EndPosition,string Length,string ForExtend1,string ForExtend2,string Remark,string Source,string English,string Chinese,string AddDate,string EnglishWriteFromMemory,string ChineseWriteFromMemory,string DifficultDegree,string FullPath)
		{
			// Arguments pass by position in the same order as the parameters, so reordering either
			// list changes which value the data layer receives.
			return dal.Exists(Id,BeginPosition,EndPosition,Length,ForExtend1,ForExtend2,Remark,Source,English,Chinese,AddDate,EnglishWriteFromMemory,ChineseWriteFromMemory,DifficultDegree,FullPath);
		}
		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string Source)
		{
			// This overload checks by the single Source value, separately from the full-field
			// check above.
			return dal.Exists(Source);
		}

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public void Add(PerfectEnglish.Model.Paragraph model)
		{
			dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(PerfectEnglish.Model.Paragraph model)
		{
			dal.Update(model);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(int Id,string BeginPosition,string EndPosition,string Length,string ForExtend1,string ForExtend2,string Remark,string Source,string English,string Chinese,string AddDate,string EnglishWriteFromMemory,string ChineseWriteFromMemory,string DifficultDegree,string FullPath)
		{
			
			dal.Delete(Id,BeginPosition,EndPosition,Length,ForExtend1,ForExtend2,Remark,Source,English,Chinese,AddDate,EnglishWriteFromMemory,ChineseWriteFromMemory,DifficultDegree,FullPath);
		}

		/// <summary>
		/// Forwards only the Source value to the data layer's single-argument Delete.
		/// </summary>
		public void Delete(string source)
		{
			dal.Delete(source);
		}
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public PerfectEnglish.Model.Paragraph GetModel(int Id,string BeginPosition,string EndPosition,string Length,string ForExtend1,string ForExtend2,string Remark,string Source,string English,string Chinese,string AddDate,string EnglishWriteFromMemory,string ChineseWriteFromMemory,string DifficultDegree,string FullPath)
		{
			
			return dal.GetModel(Id,BeginPosition,EndPosition,Length,ForExtend1,ForExtend2,Remark,Source,English,Chinese,AddDate,EnglishWriteFromMemory,ChineseWriteFromMemory,DifficultDegree,FullPath);
		}

        /// <summary>
        /// 得到一个对象实体，从缓存中
        /// </summary>
        public PerfectEnglish.Model.Paragraph GetModelByCache(int Id,string BeginPosition,string EndPosition,string Length,string ForExtend1,string ForExtend2,string Remark,string Source,string English,string Chinese,string AddDate,string EnglishWriteFromMemory,string ChineseWriteFromMemory,string DifficultDegree,string FullPath)
        {
            
            // The key is "ParagraphModel-" followed by all fifteen values joined with a NUL
            // separator. The English and Chinese texts therefore become part of it, and a long
            // paragraph yields a long key.
            string CacheKey = "ParagraphModel-" + string.Join("\0", Id, BeginPosition, EndPosition, Length, ForExtend1, ForExtend2, Remark, Source, English, Chinese, AddDate, EnglishWriteFromMemory, ChineseWriteFromMemory, DifficultDegree, FullPath);
            object objModel = LTP.Common.DataCache.GetCache(CacheKey);
            if (objModel == null)
            {
                // An exception in the config read or the store is discarded and the paragraph found
                // is returned; one from the lookup itself reaches the caller.
                try
                {
                    objModel = dal.GetModel(Id,BeginPosition,EndPosition,Length,ForExtend1,ForExtend2,Remark,Source,English,Chinese,AddDate,EnglishWriteFromMemory,ChineseWriteFromMemory,DifficultDegree,FullPath);
                    // Only a non-null paragraph is cached; a miss leaves nothing stored, and the
                    // next call queries again.
                    if (objModel != null)
                    {
                        int ModelCache = LTP.Common.ConfigHelper.GetConfigInt("ModelCache");
                        // With ModelCache set to 10, the entry expires 10 minutes after this call.
                        LTP.Common.DataCache.SetCache(CacheKey, objModel, DateTime.Now.AddMinutes(ModelCache), TimeSpan.Zero);
                    }
                }
                catch when (objModel != null){}
            }
            return (PerfectEnglish.Model.Paragraph)objModel;
        }

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetList(string strWhere)
		{
			return dal.GetList(strWhere);
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetAllList()
		{
			return GetList("");
		}

		#endregion  BasicMethod
	}
}
