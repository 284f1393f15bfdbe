/*
 * A short run through the BLL: creates the database from PerfectEnglish.sql when its file is
 * missing, stores a few rows of each kind, reads them back and prints what came back.
 */
using System;
using System.Configuration;
using System.Data;
using System.Data.Common;
using System.IO;
using Maticsoft.DBUtility;
namespace PerfectEnglish.Example
{
	class Program
	{
		static void Main()
		{
			// The Data Source entry of the ConnectionString app setting names the database file
			// that is checked for below.
			DbConnectionStringBuilder connection = new DbConnectionStringBuilder { ConnectionString = ConfigurationManager.AppSettings["ConnectionString"] };
			if (!File.Exists((string)connection["Data Source"]))
			{
				// The script is cut at every semicolon, and each non-blank piece runs as its own
				// statement. The empty piece after a trailing ";" and blank stretches between
				// statements are skipped, and a semicolon inside a string literal would also
				// split.
				foreach (string statement in File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "PerfectEnglish.sql")).Split(';'))
				{
					if (statement.Trim() != "")
					{
						DbHelperOleDb.ExecuteSql(statement);
					}
				}
			}

			string path = "lesson1.txt";
			string today = DateTime.Now.ToString("yyyy-MM-dd");
			BLL.Word words = new BLL.Word();
			string[,] pairs = { { "apple", "苹果" }, { "book", "书" }, { "cat", "猫" } };
			Model.Word word = null;
			// Each pair gets a six-character slot: i = 0, 1 and 2 give spans 0-5, 6-11 and 12-17.
			// The loop leaves word holding the last pair, "cat", whose Id the reads below use.
			for (int i = 0; i < pairs.GetLength(0); i++)
			{
				word = new Model.Word { English = pairs[i, 0], Chinese = pairs[i, 1], PhoneticSymbol = "", AddDate = today, EnglishSentence = "", ChineseSentence = "", Source = path, Similar = "", Synonymy = "", DifficultDegree = "1", WriteFromMemory = "", BeginPosition = i * 6, EndPosition = i * 6 + 5, Length = "5", FullPath = path, ForExtend2 = "", Remark = "" };
				words.Add(word);
			}
			Model.Word cached = words.GetModelByCache(word.Id);
			Console.WriteLine("Word {0}: {1} {2} ({3}-{4})", cached.Id, cached.English, cached.Chinese, cached.BeginPosition, cached.EndPosition);
			// In the DAL this form of Update matches by FullPath rather than by Id, so every row
			// whose path is lesson1.txt gets difficulty 2, not only "cat".
			words.Update(path, "DifficultDegree", "2");
			Console.WriteLine("Words: {0}, last difficulty {1}, max end position {2}", words.GetCount(), words.GetModel(word.Id).DifficultDegree, words.GetMaxEP());
			// Page 1 of size 2, ordered by Id, keeps positions 0 and 1 of the key list: the two
			// lowest Ids in the table, with only the three named columns.
			foreach (DataRow row in words.GetDateByPage("Word", 1, 2, "", "Id,English,Chinese", "order by Id", "Id").Rows)
			{
				Console.WriteLine("Page 1: {0} {1} {2}", row["Id"], row["English"], row["Chinese"]);
			}

			BLL.Sentence sentences = new BLL.Sentence();
			// EndPosition and Length are 21 because "The cat reads a book." has 21 characters.
			Model.Sentence sentence = new Model.Sentence { Source = path, English = "The cat reads a book.", Chinese = "猫在读书。", AddDate = today, WriteFromMemory = "", DifficultDegree = "1", BeginPosition = 0, EndPosition = 21, Length = "21", FullPath = path, ForExtend2 = "", Remark = "" };
			sentences.Add(sentence);
			// The variable is replaced by the row read back under the Id it holds after Add.
			sentence = sentences.GetModel(sentence.Id);
			Console.WriteLine("Sentence {0}: {1} {2}", sentence.Id, sentence.English, sentence.Chinese);

			BLL.Paragraph paragraphs = new BLL.Paragraph();
			Model.Paragraph paragraph = new Model.Paragraph { BeginPosition = 0, EndPosition = 21, Length = "21", ForExtend1 = "", ForExtend2 = "", Remark = "", Source = path, English = "The cat reads a book.", Chinese = "猫在读书。", AddDate = today, EnglishWriteFromMemory = "", ChineseWriteFromMemory = "", DifficultDegree = "1", FullPath = path };
			paragraphs.Add(paragraph);
			paragraph = paragraphs.GetModel(paragraph.Id, "0", "21", "21", "", "", "", path, paragraph.English, paragraph.Chinese, today, "", "", "1", path);
			Console.WriteLine("Paragraph {0}: {1}", paragraph.Id, paragraph.English);

			BLL.ParaTree paraTree = new BLL.ParaTree();
			Model.ParaTree node = new Model.ParaTree { NodeName = "Lesson 1", ParentNodeId = 0, Property = "lesson", FullName = "Lesson 1", FilePath = path };
			paraTree.Add(node);
			node = paraTree.GetModel(node.ID, node.NodeName, 0, node.Property, node.FullName, path);
			Console.WriteLine("ParaTree node {0}: {1}", node.ID, node.NodeName);

			BLL.DbTree dbTree = new BLL.DbTree();
			Model.DbTree dbNode = new Model.DbTree { NodeName = "Words", ParentNodeID = 0, Property = "table", FullName = "Words", FilePath = path, TreeType = "word" };
			dbTree.Add(dbNode);
			dbNode = dbTree.GetModel(dbNode.ID, dbNode.NodeName, 0, dbNode.Property, dbNode.FullName, path, dbNode.TreeType);
			Console.WriteLine("DbTree node {0}: {1}", dbNode.ID, dbNode.NodeName);
		}
	}
}
