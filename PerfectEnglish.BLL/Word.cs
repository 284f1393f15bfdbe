/*
 * Routes word requests to one data-layer Word object and returns its results as they are. Beyond
 * the basic add, update, delete and lookup by Id, it forwards narrower updates by FullPath,
 * updates by Id of positions or difficulty, counting, maximum values and paged reads.
 * GetModelByCache is the only method that holds state across calls, through the shared
 * LTP.Common.DataCache.
 */
using System;
using System.Data;
using PerfectEnglish.Model;
namespace PerfectEnglish.BLL
{
	/// <summary>
	/// Word
	/// </summary>
	public class Word
	{
		/// <summary>
		/// Each Word instance owns its own data-layer object.
		/// </summary>
		private readonly PerfectEnglish.DAL.Word dal=new PerfectEnglish.DAL.Word();
		public Word()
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
		/// 增加一条数据
		/// </summary>
		public void Add(PerfectEnglish.Model.Word model)
		{
			dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(PerfectEnglish.Model.Word model)
		{
			dal.Update(model);
		}

        /// <summary>
        /// Passes the field name and the new value through as given, with no checking at this
        /// layer.
        /// </summary>
        public void Update(string FullPath, string UpdateField, string NewValue)
        {
            dal.Update(FullPath, UpdateField, NewValue);
        }

        public void Update(string FullPath)
        {
            dal.Update(FullPath);
        }

        public void UpdatePosition(int ID, int BeginPosition, int EndPosition)
        {
            dal.UpdatePosition(ID, BeginPosition, EndPosition);
        }

        /// <summary>
        /// Chosen by a pair of ints, Id and DifficultDegree, unlike UpdatePosition, which takes an
        /// Id and two positions.
        /// </summary>
        public void Update(int ID, int DifficultDegree)
        {
            dal.Update(ID, DifficultDegree);
        }

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(int Id)
		{
			
			dal.Delete(Id);
		}
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public PerfectEnglish.Model.Word GetModel(int Id)
		{
			
			return dal.GetModel(Id);
		}

        /// <summary>
        /// 得到一个对象实体，从缓存中
        /// </summary>
        public PerfectEnglish.Model.Word GetModelByCache(int Id)
        {
            
            // The key depends on Id alone; for example, Id 42 gives "WordModel-42".
            string CacheKey = "WordModel-" + Id;
            object objModel = LTP.Common.DataCache.GetCache(CacheKey);
            if (objModel == null)
            {
                // An exception in the config read or the store is swallowed and the word found is
                // returned; one from the lookup itself reaches the caller.
                try
                {
                    objModel = dal.GetModel(Id);
                    // Missing words are not cached, so each call for an absent Id reaches the data
                    // layer.
                    if (objModel != null)
                    {
                        int ModelCache = LTP.Common.ConfigHelper.GetConfigInt("ModelCache");
                        LTP.Common.DataCache.SetCache(CacheKey, objModel, DateTime.Now.AddMinutes(ModelCache), TimeSpan.Zero);
                    }
                }
                catch when (objModel != null){}
            }
            return (PerfectEnglish.Model.Word)objModel;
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

		public int GetMaxEP()
		{
			return dal.GetMaxEP();
		}
		/// <summary>
		/// 获取记录总数
		/// </summary>
		public int GetCount()
		{
		return dal.GetCount();
		}
		/// <summary>
		/// 分页获取数据列表
		/// </summary>
        public DataTable GetDateByPage(string tableName, int pageIndex, int pageSize, string condition, string fields, string order, string primaryKey)
		{
		// Table name, filter, field list, order and key come from the caller and pass through
		// unchanged, along with the page index and size.
		return dal.GetDateByPage(tableName,pageIndex,pageSize,condition,fields,order,primaryKey);
		}

		#endregion  BasicMethod
	}
}
