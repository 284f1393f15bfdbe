/*
 * Carries one vocabulary entry as plain fields with no validation or behaviour: every property
 * reads and writes its backing field directly, so whatever a caller stores is kept as is. Being
 * [Serializable], the private fields themselves make up the binary serialized form, so renaming
 * one changes that form.
 */
using System;
namespace PerfectEnglish.Model
{
	/// <summary>
	/// tWord:实体类
	/// </summary>
	[Serializable]
	public class Word
	{
		public Word()
		{}
		#region Model
		private int _id;
		private string _english;
		private string _chinese;
		private string _phoneticsymbol;
		/// <summary>
		/// AddDate is kept as a string, so no date format is enforced or parsed here.
		/// </summary>
		private string _adddate;
		private string _englishsentence;
		private string _chinesesentence;
		private string _source;
		private string _similar;
		private string _synonymy;
		/// <summary>
		/// DifficultDegree is free text; no range or set of levels is enforced.
		/// </summary>
		private string _difficultdegree;
		private string _writefrommemory;
		/// <summary>
		/// Nothing here checks that EndPosition is at least BeginPosition; both start at 0.
		/// </summary>
		private int _beginposition;
		private int _endposition;
		/// <summary>
		/// Length is a string and is not derived from the two positions, so it can disagree with
		/// them unless callers keep it in step.
		/// </summary>
		private string _length;
		private string _fullpath;
		private string _forextend2;
		private string _remark;
		public int Id
		{
			set{ _id=value;}
			get{return _id;}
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
		public string PhoneticSymbol
		{
			set{ _phoneticsymbol=value;}
			get{return _phoneticsymbol;}
		}
		public string AddDate
		{
			set{ _adddate=value;}
			get{return _adddate;}
		}
		public string EnglishSentence
		{
			set{ _englishsentence=value;}
			get{return _englishsentence;}
		}
		public string ChineseSentence
		{
			set{ _chinesesentence=value;}
			get{return _chinesesentence;}
		}
		public string Source
		{
			set{ _source=value;}
			get{return _source;}
		}
		public string Similar
		{
			set{ _similar=value;}
			get{return _similar;}
		}
		public string Synonymy
		{
			set{ _synonymy=value;}
			get{return _synonymy;}
		}
		public string DifficultDegree
		{
			set{ _difficultdegree=value;}
			get{return _difficultdegree;}
		}
		public string WriteFromMemory
		{
			set{ _writefrommemory=value;}
			get{return _writefrommemory;}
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
