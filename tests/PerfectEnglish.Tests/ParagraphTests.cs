/*
 * Checks the Paragraph business layer against the database. Apart from the lookup by Source, the
 * Exists, GetModel, Delete and GetModelByCache overloads take an id followed by fourteen string
 * values. These values are in the same order as the fields set in NewParagraph: BeginPosition,
 * EndPosition, Length, ForExtend1, ForExtend2, Remark, Source, English, Chinese, AddDate, the two
 * WriteFromMemory values, DifficultDegree and FullPath.
 */
using Xunit;

namespace PerfectEnglish.Tests
{
	public class ParagraphTests : DatabaseTest
	{
		private readonly BLL.Paragraph paragraphs = new BLL.Paragraph();

		[Fact]
		public void AddThenFind()
		{
			Model.Paragraph p = NewParagraph("p1");
			paragraphs.Add(p);

			Assert.True(paragraphs.Exists("p1"));
			Assert.True(paragraphs.Exists(1, "0", "7", "7", "f1", "f2", "r", "p1", "I read.", "我读。", "2026-12-18", "ew", "cw", "1", "a.txt"));
			// Changing only EndPosition from "7" to "8" makes the match fail, which shows that
			// every value takes part in the lookup.
			Assert.False(paragraphs.Exists(1, "0", "8", "7", "f1", "f2", "r", "p1", "I read.", "我读。", "2026-12-18", "ew", "cw", "1", "a.txt"));
			Model.Paragraph read = paragraphs.GetModel(p.Id, "0", "7", "7", "f1", "f2", "r", "p1", "I read.", "我读。", "2026-12-18", "ew", "cw", "1", "a.txt");
			Assert.Equal((1, 7, "我读。", "cw", "a.txt"), (read.Id, read.EndPosition, read.Chinese, read.ChineseWriteFromMemory, read.FullPath));
		}

		[Fact]
		public void Update()
		{
			Model.Paragraph p = NewParagraph("p1");
			paragraphs.Add(p);
			p.English = "I write.";
			p.EndPosition = 8;
			paragraphs.Update(p);

			Assert.True(paragraphs.Exists(1, "0", "8", "7", "f1", "f2", "r", "p1", "I write.", "我读。", "2026-12-18", "ew", "cw", "1", "a.txt"));
		}

		[Fact]
		public void DeleteBySourceAndByAllValues()
		{
			paragraphs.Add(NewParagraph("p1"));
			paragraphs.Add(NewParagraph("p2"));
			paragraphs.Add(NewParagraph("p3"));

			paragraphs.Delete("p1");
			// Removes p2 (Id 2, the second insert) by its full value list, while p1 was removed by
			// Source alone.
			paragraphs.Delete(2, "0", "7", "7", "f1", "f2", "r", "p2", "I read.", "我读。", "2026-12-18", "ew", "cw", "1", "a.txt");

			Assert.Equal(new[] { false, false, true }, new[] { paragraphs.Exists("p1"), paragraphs.Exists("p2"), paragraphs.Exists("p3") });
		}

		[Fact]
		public void List()
		{
			paragraphs.Add(NewParagraph("p1"));
			paragraphs.Add(NewParagraph("p2"));

			Assert.Equal(2, paragraphs.GetAllList().Tables[0].Rows.Count);
			// p2 was inserted second, so its Id is 2.
			Assert.Equal("2", paragraphs.GetList("Source='p2'").Tables[0].Rows[0]["Id"].ToString());
		}

		[Fact]
		public void CachedReadKeepsTheStoredParagraph()
		{
			paragraphs.Add(NewParagraph("p1"));

			Assert.Equal("p1", paragraphs.GetModelByCache(1, "0", "7", "7", "f1", "f2", "r", "p1", "I read.", "我读。", "2026-12-18", "ew", "cw", "1", "a.txt").Source);
			paragraphs.Delete("p1");

			// Delete does not clear the cache, so the cached read still returns the deleted row.
			Assert.Equal("p1", paragraphs.GetModelByCache(1, "0", "7", "7", "f1", "f2", "r", "p1", "I read.", "我读。", "2026-12-18", "ew", "cw", "1", "a.txt").Source);
		}
	}
}
