/*
 * Carries one sentence with its translation as plain fields; each property simply reads or writes
 * its backing field, with no checks. Marked [Serializable], so its private fields form the binary
 * serialized state and renaming one changes that form.
 */
using System;
namespace PerfectEnglish.Model
{
	/// <summary>
	/// tSentence:实体类
	/// </summary>
	[Serializable]
	public class Sentence
	{
		public Sentence()
		{}
		#region Model
		private int _id;
		private string _source;
		private string _english;
		private string _chinese;
		/// <summary>
		/// AddDate is a string, so any format a caller writes is kept unchanged.
		/// </summary>
		private string _adddate;
		/// <summary>
		/// A single WriteFromMemory field, unlike Paragraph, which holds separate English and
		/// Chinese ones.
		/// </summary>
		private string _writefrommemory;
		private string _difficultdegree;
		/// <summary>
		/// Positions default to 0 and are not checked against each other or against Length, which
		/// is stored separately as a string.
		/// </summary>
		private int _beginposition;
		private int _endposition;
		private string _length;
		private string _fullpath;
		private string _forextend2;
		private string _remark;
		public int Id
		{
			set{ _id=value;}
			get{return _id;}
		}
		public string Source
		{
			set{ _source=value;}
			get{return _source;}
		}
		public string English
		{
			set{ _english=value;}
			get{return _english;}
		}
		public string Chinese
		{
			set{ _chinese=value;}
			get{return _chinese;}
		}
		public string AddDate
		{
			set{ _adddate=value;}
			get{return _adddate;}
		}
		public string WriteFromMemory
		{
			set{ _writefrommemory=value;}
			get{return _writefrommemory;}
		}
		public string DifficultDegree
		{
			set{ _difficultdegree=value;}
			get{return _difficultdegree;}
		}
		public int BeginPosition
		{
			set{ _beginposition=value;}
			get{return _beginposition;}
		}
		public int EndPosition
		{
			set{ _endposition=value;}
			get{return _endposition;}
		}
		public string Length
		{
			set{ _length=value;}
			get{return _length;}
		}
		public string FullPath
		{
			set{ _fullpath=value;}
			get{return _fullpath;}
		}
		public string ForExtend2
		{
			set{ _forextend2=value;}
			get{return _forextend2;}
		}
		public string Remark
		{
			set{ _remark=value;}
			get{return _remark;}
		}
		#endregion Model

	}
}
