/*
 * Holds one tree node as settable fields with no logic, like ParaTree plus a TreeType string;
 * nodes reference their parent's ID through ParentNodeID.
 */
using System;
namespace PerfectEnglish.Model
{
	/// <summary>
	/// tDbTree:实体类
	/// </summary>
	[Serializable]
	public class DbTree
	{
		public DbTree()
		{}
		#region Model
		private int _id;
		private string _nodename;
		/// <summary>
		/// Defaults to 0, indistinguishable from a real parent ID of 0.
		/// </summary>
		private int _parentnodeid;
		private string _property;
		private string _fullname;
		private string _filepath;
		/// <summary>
		/// TreeType is free text; no set of allowed values is enforced here.
		/// </summary>
		private string _treetype;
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
		public int ParentNodeID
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
		public string TreeType
		{
			set{ _treetype=value;}
			get{return _treetype;}
		}
		#endregion Model

	}
}
