/*
 * Checks the Sentence business layer. It covers adding, lookups by Id and by Source, updates by
 * model, by Source plus a column name, and by position, deletes by Id and by Source, lists
 * filtered by raw where clauses, counts, paging, and the cached read. Every test starts from empty
 * tables, so Ids follow the insertion order from 1.
 */
using System.Data;
using Xunit;

namespace PerfectEnglish.Tests
{
	public class SentenceTests : DatabaseTest
	{
		private readonly BLL.Sentence sentences = new BLL.Sentence();

		[Fact]
		public void AddThenReadBack()
		{
			Model.Sentence sentence = NewSentence("s1");
			sentences.Add(sentence);

			Assert.True(sentences.Exists(sentence.Id));
			Assert.True(sentences.Exists("s1"));
			// Exists with a string matches on Source, so the unused "s2" is not found.
			Assert.False(sentences.Exists("s2"));
			Model.Sentence read = sentences.GetModel(1);
			Assert.Equal(("s1", "I read.", "我读。", 7, "a.txt", "r"), (read.Source, read.English, read.Chinese, read.EndPosition, read.FullPath, read.Remark));
		}

		[Fact]
		public void UpdateByModelSourceAndPosition()
		{
			Model.Sentence sentence = NewSentence("s1");
			sentences.Add(sentence);
			sentences.Add(NewSentence("s2"));

			sentence.English = "I write.";
			sentences.Update(sentence);
			// Sets a single named column on the rows whose Source is "s1".
			sentences.Update("s1", "Chinese", "我写。");
			// Arguments are Id, BeginPosition and EndPosition.
			sentences.UpdatePosition(1, 3, 11);

			Model.Sentence read = sentences.GetModel(1);
			Assert.Equal(("I write.", "我写。", 3, 11), (read.English, read.Chinese, read.BeginPosition, read.EndPosition));
			// Row 2 keeps its original values, so each update reached only row 1.
			Assert.Equal(("I read.", "我读。", 0), (sentences.GetModel(2).English, sentences.GetModel(2).Chinese, sentences.GetModel(2).BeginPosition));
		}

		[Fact]
		public void DeleteByIdAndBySource()
		{
			sentences.Add(NewSentence("s1"));
			sentences.Add(NewSentence("s2"));
			sentences.Add(NewSentence("s3"));

			sentences.Delete(1);
			sentences.Delete("s3");

			// Row 1 was deleted by Id and row 3 by Source, so only row 2 remains.
			Assert.Equal(new[] { false, true, false }, new[] { sentences.Exists(1), sentences.Exists(2), sentences.Exists(3) });
		}

		[Fact]
		public void ListCountAndPage()
		{
			sentences.Add(NewSentence("s1"));
			sentences.Add(NewSentence("s2", "You read."));
			sentences.Add(NewSentence("s3"));

			Assert.Equal("s2", sentences.GetList("English='You read.'").Tables[0].Rows[0]["Source"]);
			Assert.Equal(3, sentences.GetAllList().Tables[0].Rows.Count);
			// The where text is passed as raw SQL. "Source<>'s2'" leaves s1 and s3.
			Assert.Equal(2, sentences.GetIdList("Source<>'s2'").Tables[0].Rows.Count);
			Assert.Equal((3, 1, 3), (sentences.GetCount(), sentences.GetCount("Source='s3'"), sentences.GetMaxId()));

			// Page index 1 with page size 2 in Id order gives s1 and s2. The field list "Source"
			// is enough for the read below.
			DataTable page = sentences.GetDateByPage("Sentence", 1, 2, "", "Source", "order by Id", "Id");
			Assert.Equal(new object[] { "s1", "s2" }, new[] { page.Rows[0]["Source"], page.Rows[1]["Source"] });
		}

		[Fact]
		public void CachedReadKeepsTheStoredSentence()
		{
			Model.Sentence sentence = NewSentence("s1");
			sentences.Add(sentence);

			Assert.Equal("I read.", sentences.GetModelByCache(1).English);
			sentences.Update("s1", "English", "I write.");

			// Updating through the database does not refresh the cached model, while GetModel
			// below reads the new value.
			Assert.Equal("I read.", sentences.GetModelByCache(1).English);
			Assert.Equal("I write.", sentences.GetModel(1).English);
		}
	}
}
