/*
 * Checks edge cases shared by several business classes. Single-field updates leave the row
 * untouched when the field argument is not a plain column name. Lookups on missing rows return
 * null. Aggregates on empty tables return zero. A page past the end comes back empty. A cached
 * read of a missing row does not keep that null.
 */
using Xunit;

namespace PerfectEnglish.Tests
{
	public class RuleTests : DatabaseTest
	{
		private readonly BLL.Word words = new BLL.Word();
		private readonly BLL.Sentence sentences = new BLL.Sentence();

		[Fact]
		public void FieldUpdatesIgnoreNamesOutsideTheirRule()
		{
			words.Add(NewWord("apple", "a.txt"));
			sentences.Add(NewSentence("s1"));

			// Neither the comma-joined text nor the unknown name "Nothing" changes any column, as
			// the asserts below confirm.
			words.Update("a.txt", "Chinese='x',English", "y");
			words.Update("a.txt", "Nothing", "y");
			sentences.Update("s1", "Chinese='x',English", "y");

			Assert.Equal(("apple", "apple-zh"), (words.GetModel(1).English, words.GetModel(1).Chinese));
			Assert.Equal(("I read.", "我读。"), (sentences.GetModel(1).English, sentences.GetModel(1).Chinese));
		}

		[Fact]
		public void MissingRowsGiveNullAndEmptyTablesGiveZero()
		{
			Assert.Null(words.GetModel(1));
			Assert.Null(sentences.GetModel(1));
			Assert.Null(new BLL.Paragraph().GetModel(1, "0", "7", "7", "f1", "f2", "r", "p1", "I read.", "我读。", "2026-12-18", "ew", "cw", "1", "a.txt"));
			Assert.Null(new BLL.ParaTree().GetModel(1, "root", 0, "lesson", "root-full", "a.txt"));
			// GetMaxId, GetMaxEP and GetCount all give 0 on empty tables, not null or an error.
			Assert.Equal((0, 0, 0, 0, 0), (words.GetMaxId(), words.GetMaxEP(), words.GetCount(), sentences.GetMaxId(), new BLL.DbTree().GetMaxId()));
		}

		[Fact]
		public void PagePastTheLastIsEmpty()
		{
			words.Add(NewWord("apple", "a.txt"));
			sentences.Add(NewSentence("s1"));

			// The arguments are page index 2 and page size 1, and there is only one row, so the
			// second page has nothing in it.
			Assert.Empty(words.GetDateByPage("Word", 2, 1, "", "", "order by Id", "Id").Rows);
			Assert.Empty(sentences.GetDateByPage("Sentence", 2, 1, "", "", "order by Id", "Id").Rows);
		}

		[Fact]
		public void CachedReadDoesNotStoreAMissingRow()
		{
			Assert.Null(words.GetModelByCache(1));
			Assert.Null(sentences.GetModelByCache(1));

			words.Add(NewWord("apple", "a.txt"));
			sentences.Add(NewSentence("s1"));

			// The earlier null result was not cached, because the read now finds the newly added
			// row.
			Assert.Equal("apple", words.GetModelByCache(1).English);
			Assert.Equal("s1", sentences.GetModelByCache(1).Source);
		}
	}
}
