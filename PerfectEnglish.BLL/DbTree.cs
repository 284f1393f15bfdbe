/*
 * Passes tree-node requests to one data-layer DbTree object and returns its results unchanged.
 * Only GetModelByCache adds work of its own: it checks the shared LTP.Common.DataCache first and,
 * on a miss, loads the node through the data layer and caches what it finds.
 */
using System;
using System.Data;
using PerfectEnglish.Model;
namespace PerfectEnglish.BLL
{
	/// <summary>
	/// DbTree
	/// </summary>
	public class DbTree
	{
		/// <summary>
		/// Created once per instance and kept for its whole life; every method below routes through
		/// this one object.
		/// </summary>
		private readonly PerfectEnglish.DAL.DbTree dal=new PerfectEnglish.DAL.DbTree();
		public DbTree()
		{}
		#region  BasicMethod

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int ID,string NodeName,int ParentNodeID,string Property,string FullName,string FilePath,string TreeType)
		{
			return dal.Exists(ID,NodeName,ParentNodeID,Property,FullName,FilePath,TreeType);
		}

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public void Add(PerfectEnglish.Model.DbTree model)
		{
			dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(PerfectEnglish.Model.DbTree model)
		{
			dal.Update(model);
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(int ID)
		{
			
			dal.Delete(ID);
		}
		/// <summary>
		/// 删除一条数据
		/// </summary>
		public void Delete(int ID,string NodeName,int ParentNodeID,string Property,string FullName,string FilePath,string TreeType)
		{
			dal.Delete(ID,NodeName,ParentNodeID,Property,FullName,FilePath,TreeType);
		}
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public PerfectEnglish.Model.DbTree GetModel(int ID,string NodeName,int ParentNodeID,string Property,string FullName,string FilePath,string TreeType)
		{
			
			return dal.GetModel(ID,NodeName,ParentNodeID,Property,FullName,FilePath,TreeType);
		}

        /// <summary>
        /// 得到一个对象实体，从缓存中
        /// </summary>
        public PerfectEnglish.Model.DbTree GetModelByCache(int ID,string NodeName,int ParentNodeID,string Property,string FullName,string FilePath,string TreeType)
        {
            
            // The key joins the prefix and all seven values in order with a NUL separator; for
            // example, ID 7, NodeName "Root" and ParentNodeID 0 start the key as
            // "DbTreeModel-7\0Root\00".
            string CacheKey = "DbTreeModel-" + string.Join("\0", ID, NodeName, ParentNodeID, Property, FullName, FilePath, TreeType);
            object objModel = LTP.Common.DataCache.GetCache(CacheKey);
            if (objModel == null)
            {
                // An exception from the config read or the store is swallowed and the node found is
                // returned; one from the lookup itself reaches the caller.
                try
                {
                    objModel = dal.GetModel(ID,NodeName,ParentNodeID,Property,FullName,FilePath,TreeType);
                    // A null result is never stored, so a missing node is queried again on every
                    // call.
                    if (objModel != null)
                    {
                        int ModelCache = LTP.Common.ConfigHelper.GetConfigInt("ModelCache");
                        // The entry expires ModelCache minutes after it is stored; with ModelCache
                        // set to 30 it lasts 30 minutes.
                        LTP.Common.DataCache.SetCache(CacheKey, objModel, DateTime.Now.AddMinutes(ModelCache), TimeSpan.Zero);
                    }
                }
                catch when (objModel != null){}
            }
            return (PerfectEnglish.Model.DbTree)objModel;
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
		#endregion  BasicMethod
	}
}
