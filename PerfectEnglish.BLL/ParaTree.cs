/*
 * Forwards paragraph-tree node requests to a single data-layer ParaTree object without changing
 * arguments or results. GetModelByCache alone keeps state beyond the call: it reads and fills the
 * shared LTP.Common.DataCache, so repeated lookups with the same six values skip the data layer
 * until the entry expires.
 */
using System;
using System.Data;
using PerfectEnglish.Model;
namespace PerfectEnglish.BLL
{
	/// <summary>
	/// ParaTree
	/// </summary>
	public class ParaTree
	{
		/// <summary>
		/// One data-layer object per instance, shared by every method.
		/// </summary>
		private readonly PerfectEnglish.DAL.ParaTree dal=new PerfectEnglish.DAL.ParaTree();
		public ParaTree()
		{}
		#region  BasicMethod

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int ID,string NodeName,int ParentNodeId,string Property,string FullName,string FilePath)
		{
			return dal.Exists(ID,NodeName,ParentNodeId,Property,FullName,FilePath);
		}

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public void Add(PerfectEnglish.Model.ParaTree model)
		{
			dal.Add(model);
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public void Update(PerfectEnglish.Model.ParaTree model)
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
		public void Delete(int ID,string NodeName,int ParentNodeId,string Property,string FullName,string FilePath)
		{
			dal.Delete(ID,NodeName,ParentNodeId,Property,FullName,FilePath);
		}
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public PerfectEnglish.Model.ParaTree GetModel(int ID,string NodeName,int ParentNodeId,string Property,string FullName,string FilePath)
		{
			
			return dal.GetModel(ID,NodeName,ParentNodeId,Property,FullName,FilePath);
		}

        /// <summary>
        /// 得到一个对象实体，从缓存中
        /// </summary>
        public PerfectEnglish.Model.ParaTree GetModelByCache(int ID,string NodeName,int ParentNodeId,string Property,string FullName,string FilePath)
        {
            
            // Six values follow the "ParaTreeModel-" prefix with a NUL separator, so any differing
            // argument gives a separate entry; ID 3 and NodeName "Intro" start the key as
            // "ParaTreeModel-3\0Intro".
            string CacheKey = "ParaTreeModel-" + string.Join("\0", ID, NodeName, ParentNodeId, Property, FullName, FilePath);
            object objModel = LTP.Common.DataCache.GetCache(CacheKey);
            if (objModel == null)
            {
                // If the lookup throws, the exception reaches the caller; one from the config read
                // or the store is dropped and the node found is returned.
                try
                {
                    objModel = dal.GetModel(ID,NodeName,ParentNodeId,Property,FullName,FilePath);
                    if (objModel != null)
                    {
                        // The lifetime is read from configuration on each miss, so a changed
                        // ModelCache value applies to entries stored afterward.
                        int ModelCache = LTP.Common.ConfigHelper.GetConfigInt("ModelCache");
                        LTP.Common.DataCache.SetCache(CacheKey, objModel, DateTime.Now.AddMinutes(ModelCache), TimeSpan.Zero);
                    }
                }
                catch when (objModel != null){}
            }
            return (PerfectEnglish.Model.ParaTree)objModel;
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
			// Goes through GetList, so listing all rows follows the same data-layer path as a
			// filtered list.
			return GetList("");
		}

		#endregion  BasicMethod
	}
}
