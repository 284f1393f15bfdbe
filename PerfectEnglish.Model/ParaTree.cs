/*
 * Holds one tree node as settable fields with no logic; each node points to its parent by storing
 * that node's ID in ParentNodeId.
 */
using System;
namespace PerfectEnglish.Model
{
	/// <summary>
	/// tParaTree:实体类
	/// </summary>
	[Serializable]
	public class ParaTree
	{
		public ParaTree()
		{}
		#region Model
		private int _id;
		private string _nodename;
		/// <summary>
		/// Starts at 0, so an unset parent looks the same as a parent whose ID is 0.
		/// </summary>
		private int _parentnodeid;
		private string _property;
		private string _fullname;
		private string _filepath;
		public int ID
		{
			set{ _id=value;}
			get{return _id;}
		}
		public string NodeName
		{
			set{ _nodename=value;}
			get{return _nodename;}
		}
		public int ParentNodeId
		{
			set{ _parentnodeid=value;}
			get{return _parentnodeid;}
		}
		public string Property
		{
			set{ _property=value;}
			get{return _property;}
		}
		public string FullName
		{
			set{ _fullname=value;}
			get{return _fullname;}
		}
		public string FilePath
		{
			set{ _filepath=value;}
			get{return _filepath;}
		}
		#endregion Model

	}
}
