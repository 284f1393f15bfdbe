/*
 * Carries one paragraph and its translation as plain fields with no logic; properties are direct
 * pass-throughs to their backing fields. As a [Serializable] class, its private fields are what
 * the binary formatter writes and reads.
 */
using System;
namespace PerfectEnglish.Model
{
	/// <summary>
	/// tParagraph:实体类
	/// </summary>
	[Serializable]
	public class Paragraph
	{
		public Paragraph()
		{}
		#region Model
		private int _id;
		/// <summary>
		/// Both positions start at 0 on a new instance, and nothing keeps EndPosition at or after
		/// BeginPosition.
		/// </summary>
		private int _beginposition;
		private int _endposition;
		/// <summary>
		/// Length is a string, independent of the positions, so it is not recomputed when they
		/// change.
		/// </summary>
		private string _length;
		private string _forextend1;
		private string _forextend2;
		private string _remark;
		private string _source;
		private string _english;
		private string _chinese;
		/// <summary>
		/// AddDate is a string, so any date format a caller writes is kept unchanged.
		/// </summary>
		private string _adddate;
		/// <summary>
		/// Two WriteFromMemory fields exist here, one per language, whereas Word and Sentence each
		/// hold a single WriteFromMemory.
		/// </summary>
		private string _englishwritefrommemory;
		private string _chinesewritefrommemory;
		private string _difficultdegree;
		private string _fullpath;
		public int Id
		{
			set{ _id=value;}
			get{return _id;}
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
		public string ForExtend1
		{
			set{ _forextend1=value;}
			get{return _forextend1;}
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
		public string EnglishWriteFromMemory
		{
			set{ _englishwritefrommemory=value;}
			get{return _englishwritefrommemory;}
		}
		public string ChineseWriteFromMemory
		{
			set{ _chinesewritefrommemory=value;}
			get{return _chinesewritefrommemory;}
		}
		public string DifficultDegree
		{
			set{ _difficultdegree=value;}
			get{return _difficultdegree;}
		}
		public string FullPath
		{
			set{ _fullpath=value;}
			get{return _fullpath;}
		}
		#endregion Model

	}
}
