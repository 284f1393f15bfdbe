/*
 * Gives every test class a known database state. The static constructor runs once, before the type
 * is first used. It deletes the file named by the ConnectionString setting's Data Source and
 * replays the PerfectEnglish.sql script through DbHelperOleDb. The instance constructor, which
 * xUnit runs before each test, empties five tables and removes every MemoryCache.Default entry.
 * The database file and the default cache are shared across the whole process, so the assembly
 * attribute turns off parallel test runs.
 */
using System;
using System.Configuration;
using System.Data.Common;
using System.IO;
using System.Linq;
using System.Runtime.Caching;
using Maticsoft.DBUtility;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PerfectEnglish.Tests
{
	/// <summary>
	/// Makes a fresh SQLite file from the shipped schema once, then empties its tables and the
	/// shared cache before each test.
	/// </summary>
	public abstract class DatabaseTest
	{
		static DatabaseTest()
		{
			DbConnectionStringBuilder connection = new DbConnectionStringBuilder { ConnectionString = ConfigurationManager.AppSettings["ConnectionString"] };
			File.Delete((string)connection["Data Source"]);
			// Splitting on every ';' means the script must use semicolons only to end statements.
			foreach (string statement in File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "PerfectEnglish.sql")).Split(';'))
			{
				// Skips blank pieces, such as the whitespace after the final ';'.
				if (statement.Trim() != "")
				{
					DbHelperOleDb.ExecuteSql(statement);
				}
			}
		}

		protected DatabaseTest()
		{
			// Tests in this document expect the first row added in each test to get Id 1, and the
			// next rows 2, 3 and so on.
			foreach (string table in new[] { "Word", "Sentence", "Paragraph", "ParaTree", "DbTree" })
			{
				DbHelperOleDb.ExecuteSql("delete from " + table);
			}
			// ToList copies the keys first, so the loop removes entries without enumerating the
			// cache at the same time.
			foreach (string key in MemoryCache.Default.Select(item => item.Key).ToList())
			{
				MemoryCache.Default.Remove(key);
			}
		}

		/// <summary>
		/// Chinese is derived from the English word, so "apple" gives "apple-zh". The endPosition
		/// argument lets tests set up different values for GetMaxEP and for where clauses.
		/// </summary>
		protected static Model.Word NewWord(string english, string fullPath, int endPosition = 5)
		{
			return new Model.Word { English = english, Chinese = english + "-zh", PhoneticSymbol = "ph", AddDate = "2026-12-18", EnglishSentence = "es", ChineseSentence = "cs", Source = "src", Similar = "sim", Synonymy = "syn", DifficultDegree = "1", WriteFromMemory = "w", BeginPosition = 1, EndPosition = endPosition, Length = "4", FullPath = fullPath, ForExtend2 = "f2", Remark = "r" };
		}

		protected static Model.Sentence NewSentence(string source, string english = "I read.")
		{
			return new Model.Sentence { Source = source, English = english, Chinese = "我读。", AddDate = "2026-12-18", WriteFromMemory = "w", DifficultDegree = "1", BeginPosition = 0, EndPosition = 7, Length = "7", FullPath = "a.txt", ForExtend2 = "f2", Remark = "r" };
		}

		protected static Model.Paragraph NewParagraph(string source)
		{
			return new Model.Paragraph { BeginPosition = 0, EndPosition = 7, Length = "7", ForExtend1 = "f1", ForExtend2 = "f2", Remark = "r", Source = source, English = "I read.", Chinese = "我读。", AddDate = "2026-12-18", EnglishWriteFromMemory = "ew", ChineseWriteFromMemory = "cw", DifficultDegree = "1", FullPath = "a.txt" };
		}
	}
}
