/*
 * Forwards sentence requests to one data-layer Sentence object, which finds or removes records
 * either by Id or by Source. It also passes through field updates keyed by Source, position
 * updates by Id, total and filtered counts, and paged reads. Repeated single-record reads by Id
 * can go through GetModelByCache, which keeps found sentences in the shared LTP.Common.DataCache
 * for ModelCache minutes.
 */
using System;
using System.Data;
using PerfectEnglish.Model;
namespace PerfectEnglish.BLL
{
	/// <summary>
	/// Sentence
	/// </summary>
	public class Sentence
	{
		/// <summary>
		/// Created with the instance and used by every method.
		/// </summary>
		private readonly PerfectEnglish.DAL.Sentence dal=new PerfectEnglish.DAL.Sentence();
		public Sentence()
		{}
		#region  BasicMethod

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int Id)
		{
			return dal.Exists(Id);
		}
		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string Source)
		{
			return dal.Exists(Source);
		}

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public void Add(PerfectEnglish.Model.Sentence model)
		{
			dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(PerfectEnglish.Model.Sentence model)
		{
			dal.Update(model);
		}

        /// <summary>
        /// Here the row is named by Source, whereas the Word counterpart names it by FullPath.
        /// </summary>
        public void Update(string Source, string UpdateField, string NewValue)
        {
            dal.Update(Source, UpdateField, NewValue);
        }

        public void UpdatePosition(int ID, int BeginPosition, int EndPosition)
        {
            dal.UpdatePosition(ID, BeginPosition, EndPosition);
        }

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(int Id)
		{
			
			dal.Delete(Id);
		}
		/// <summary>
		/// Source-keyed overload, matching Exists(string).
		/// </summary>
		public void Delete(string Source)
		{
			
			dal.Delete(Source);
		}

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public PerfectEnglish.Model.Sentence GetModel(int Id)
		{
			
			return dal.GetModel(Id);
		}

        /// <summary>
        /// 得到一个对象实体，从缓存中
        /// </summary>
        public PerfectEnglish.Model.Sentence GetModelByCache(int Id)
        {
            
            // Keyed by Id only. Id 9 maps to "SentenceModel-9", which differs from "WordModel-9",
            // so word and sentence entries with the same Id do not collide.
            string CacheKey = "SentenceModel-" + Id;
            object objModel = LTP.Common.DataCache.GetCache(CacheKey);
            if (objModel == null)
            {
                // Exceptions from the config read or the store are swallowed; one from the lookup
                // itself reaches the caller.
                try
                {
                    objModel = dal.GetModel(Id);
                    if (objModel != null)
                    {
                        int ModelCache = LTP.Common.ConfigHelper.GetConfigInt("ModelCache");
                        // Only non-null sentences are stored, each expiring ModelCache minutes
                        // after this call.
                        LTP.Common.DataCache.SetCache(CacheKey, objModel, DateTime.Now.AddMinutes(ModelCache), TimeSpan.Zero);
                    }
                }
                catch when (objModel != null){}
            }
            return (PerfectEnglish.Model.Sentence)objModel;
        }

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataSet GetIdList(string strWhere)
		{
			return dal.GetIdList(strWhere);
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

		/// <summary>
		/// 得到最大ID
		/// </summary>
		public int GetMaxId()
		{
			return dal.GetMaxId();
		}
		/// <summary>
		/// 获取记录总数
		/// </summary>
		public int GetCount()
		{
		return dal.GetCount();
		}
		/// <summary>
		/// Filtered counterpart of GetCount(); it passes strWhere unchanged.
		/// </summary>
		public int GetCount(string strWhere)
		{
		return dal.GetCount(strWhere);
		}
		/// <summary>
		/// 分页获取数据列表
		/// </summary>
        public DataTable GetDateByPage(string tableName, int pageIndex, int pageSize, string condition, string fields, string order, string primaryKey)
		{
		// All seven paging arguments pass through in their declared order.
		return dal.GetDateByPage(tableName,pageIndex,pageSize,condition,fields,order,primaryKey);
		}

		#endregion  BasicMethod
	}
}
