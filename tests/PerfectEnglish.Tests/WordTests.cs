/*
 * Checks the Word business layer. It covers adding and reading back by Id, updates by model, by Id
 * plus a difficulty value, by position and by FullPath, deletes, raw where-clause lists, counts
 * and maxima, paging, and the cached read. Each test starts from empty tables, so the first word
 * added has Id 1 and the next has Id 2.
 */
using System.Data;
using Xunit;

namespace PerfectEnglish.Tests
{
	public class WordTests : DatabaseTest
	{
		private readonly BLL.Word words = new BLL.Word();

		[Fact]
		public void AddThenReadBack()
		{
			Model.Word word = NewWord("apple", "a.txt");
			words.Add(word);
			words.Add(NewWord("book", "a.txt"));

			// The assert that read.Id is 1 only holds if word.Id carries the new key after Add.
			Assert.True(words.Exists(word.Id));
			Model.Word read = words.GetModel(word.Id);
			Assert.Equal(1, read.Id);
			Assert.Equal(("apple", "apple-zh", "syn", 1, 5, "a.txt", "r"), (read.English, read.Chinese, read.Synonymy, read.BeginPosition, read.EndPosition, read.FullPath, read.Remark));
			Assert.Equal("book", words.GetModel(2).English);
		}

		[Fact]
		public void UpdateByModelIdAndPosition()
		{
			Model.Word word = NewWord("apple", "a.txt");
			words.Add(word);
			words.Add(NewWord("book", "a.txt"));

			word.English = "apples";
			words.Update(word);
			// The second argument ends up in DifficultDegree, which reads back as the string "3".
			words.Update(word.Id, 3);
			words.UpdatePosition(word.Id, 10, 16);

			Model.Word read = words.GetModel(word.Id);
			Assert.Equal(("apples", "3", 10, 16), (read.English, read.DifficultDegree, read.BeginPosition, read.EndPosition));
			// Row 2 keeps "book", "1" and 5, so every update reached only row 1.
			Assert.Equal(("book", "1", 5), (words.GetModel(2).English, words.GetModel(2).DifficultDegree, words.GetModel(2).EndPosition));
		}

		[Fact]
		public void UpdateByFullPath()
		{
			words.Add(NewWord("apple", "a.txt"));
			words.Add(NewWord("book", "b.txt"));

			// Only rows with FullPath "a.txt" change. The "b.txt" row keeps "book-zh".
			words.Update("a.txt", "Chinese", "苹果");
			Assert.Equal("苹果", words.GetModel(1).Chinese);
			Assert.Equal("book-zh", words.GetModel(2).Chinese);

			// The one-argument form resets BeginPosition and EndPosition to 0 and FullPath to ""
			// on the matching rows.
			words.Update("a.txt");
			Model.Word reset = words.GetModel(1);
			Assert.Equal((0, 0, ""), (reset.BeginPosition, reset.EndPosition, reset.FullPath));
			Assert.Equal("b.txt", words.GetModel(2).FullPath);
		}

		[Fact]
		public void Delete()
		{
			words.Add(NewWord("apple", "a.txt"));
			words.Add(NewWord("book", "a.txt"));

			words.Delete(1);

			Assert.False(words.Exists(1));
			Assert.True(words.Exists(2));
		}

		[Fact]
		public void ListCountAndPage()
		{
			words.Add(NewWord("apple", "a.txt", 5));
			words.Add(NewWord("book", "a.txt", 12));
			words.Add(NewWord("cat", "b.txt", 9));

			Assert.Equal("book", words.GetList("EndPosition > 10").Tables[0].Rows[0]["English"]);
			Assert.Equal(3, words.GetAllList().Tables[0].Rows.Count);
			Assert.Equal(2, words.GetIdList("FullPath='a.txt'").Tables[0].Rows.Count);
			// GetMaxEP is the largest EndPosition, 12 for "book", not the EndPosition of the last
			// row.
			Assert.Equal((3, 3, 12), (words.GetCount(), words.GetMaxId(), words.GetMaxEP()));

			// Page index 2 with page size 2 over three rows in Id order leaves one row, "cat".
			DataTable page = words.GetDateByPage("Word", 2, 2, "", "Id,English", "order by Id", "Id");
			Assert.Single(page.Rows);
			Assert.Equal("cat", page.Rows[0]["English"]);
			// The where clause keeps the two "a.txt" rows and "order by Id desc" puts "book"
			// first. The empty field list still returns the English column.
			page = words.GetDateByPage("Word", 1, 2, "FullPath='a.txt'", "", "order by Id desc", "Id");
			Assert.Equal(new object[] { "book", "apple" }, new[] { page.Rows[0]["English"], page.Rows[1]["English"] });
		}

		[Fact]
		public void CachedReadKeepsTheStoredWord()
		{
			Model.Word word = NewWord("apple", "a.txt");
			words.Add(word);

			Assert.Equal("apple", words.GetModelByCache(word.Id).English);
			word.English = "apples";
			words.Update(word);

			// Update(model) does not refresh the cache, so the cached read still shows "apple"
			// while GetModel shows "apples".
			Assert.Equal("apple", words.GetModelByCache(word.Id).English);
			Assert.Equal("apples", words.GetModel(word.Id).English);
		}
	}
}
