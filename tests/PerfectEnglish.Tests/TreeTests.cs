/*
 * Checks the two tree tables, ParaTree and DbTree, through their business classes. Nodes link to
 * parents by ParentNodeId (ParentNodeID in DbTree), and 0 is used for top-level nodes. Exists,
 * GetModel, Delete and GetModelByCache take the ID followed by every other column. For DbTree this
 * includes TreeType, so a node is found only when all values match. Both classes run the same
 * cases: add, update, delete by ID and by values, list, and a cached read that outlives a delete.
 */
using System.Data;
using Xunit;

namespace PerfectEnglish.Tests
{
	/// <summary>
	/// Nodes get IDs in insertion order, so in each test a node added with parent 1 hangs under the
	/// first node added.
	/// </summary>
	public class ParaTreeTests : DatabaseTest
	{
		private readonly BLL.ParaTree tree = new BLL.ParaTree();

		private void AddNode(string name, int parent)
		{
			tree.Add(new Model.ParaTree { NodeName = name, ParentNodeId = parent, Property = "lesson", FullName = name + "-full", FilePath = "a.txt" });
		}

		[Fact]
		public void AddThenFind()
		{
			AddNode("root", 0);
			AddNode("child", 1);

			Assert.True(tree.Exists(2, "child", 1, "lesson", "child-full", "a.txt"));
			// The parent value takes part in the match, so parent 0 does not find the child whose
			// parent is 1.
			Assert.False(tree.Exists(2, "child", 0, "lesson", "child-full", "a.txt"));
			Model.ParaTree read = tree.GetModel(2, "child", 1, "lesson", "child-full", "a.txt");
			Assert.Equal((2, "child", 1, "a.txt"), (read.ID, read.NodeName, read.ParentNodeId, read.FilePath));
		}

		[Fact]
		public void Update()
		{
			AddNode("root", 0);
			AddNode("child", 1);
			// Update is keyed by ID 2 and rewrites that node's other columns, including FilePath.
			tree.Update(new Model.ParaTree { ID = 2, NodeName = "leaf", ParentNodeId = 1, Property = "lesson", FullName = "leaf-full", FilePath = "b.txt" });

			Assert.True(tree.Exists(2, "leaf", 1, "lesson", "leaf-full", "b.txt"));
			// The root node, ID 1, is left as it was.
			Assert.True(tree.Exists(1, "root", 0, "lesson", "root-full", "a.txt"));
		}

		[Fact]
		public void DeleteByIdAndByAllValues()
		{
			AddNode("a", 0);
			AddNode("b", 0);
			AddNode("c", 0);

			tree.Delete(1);
			tree.Delete(2, "b", 0, "lesson", "b-full", "a.txt");

			DataRowCollection rows = tree.GetAllList().Tables[0].Rows;
			// Nodes 1 and 2 are gone, one deleted by ID and one by values, leaving node 3.
			// ToString makes the check work whatever type the ID column has.
			Assert.Equal((1, "3"), (rows.Count, rows[0]["ID"].ToString()));
		}

		[Fact]
		public void List()
		{
			AddNode("root", 0);
			AddNode("child", 1);

			Assert.Equal(2, tree.GetAllList().Tables[0].Rows.Count);
			// The filter is raw SQL, and only the child has ParentNodeId 1.
			Assert.Equal("child", tree.GetList("ParentNodeId=1").Tables[0].Rows[0]["NodeName"]);
		}

		[Fact]
		public void CachedReadKeepsTheStoredNode()
		{
			AddNode("root", 0);

			Assert.Equal("root", tree.GetModelByCache(1, "root", 0, "lesson", "root-full", "a.txt").NodeName);
			tree.Delete(1);

			// Deleting the row does not evict the cached node.
			Assert.Equal("root", tree.GetModelByCache(1, "root", 0, "lesson", "root-full", "a.txt").NodeName);
		}
	}

	/// <summary>
	/// Same cases as ParaTreeTests, plus the TreeType column, which also has to match for a lookup
	/// to succeed.
	/// </summary>
	public class DbTreeTests : DatabaseTest
	{
		private readonly BLL.DbTree tree = new BLL.DbTree();

		/// <summary>
		/// Returns the model so a test can change it and pass it back to Update.
		/// </summary>
		private Model.DbTree AddNode(string name, int parent)
		{
			Model.DbTree node = new Model.DbTree { NodeName = name, ParentNodeID = parent, Property = "table", FullName = name + "-full", FilePath = "a.txt", TreeType = "word" };
			tree.Add(node);
			return node;
		}

		[Fact]
		public void AddThenFind()
		{
			AddNode("root", 0);
			AddNode("child", 1);

			// With two nodes added to empty tables, the highest ID is 2.
			Assert.Equal(2, tree.GetMaxId());
			Assert.True(tree.Exists(2, "child", 1, "table", "child-full", "a.txt", "word"));
			Assert.False(tree.Exists(2, "child", 1, "table", "other", "a.txt", "word"));
			// A different TreeType alone is enough to make the lookup fail.
			Assert.False(tree.Exists(2, "child", 1, "table", "child-full", "a.txt", "sentence"));
			Model.DbTree read = tree.GetModel(2, "child", 1, "table", "child-full", "a.txt", "word");
			Assert.Equal((2, "child", 1, "a.txt"), (read.ID, read.NodeName, read.ParentNodeID, read.FilePath));
			// GetModel returns null, not an error, when no row matches.
			Assert.Null(tree.GetModel(2, "child", 1, "table", "child-full", "a.txt", "sentence"));
		}

		[Fact]
		public void Update()
		{
			Model.DbTree node = AddNode("root", 0);
			node.NodeName = "top";
			node.FilePath = "b.txt";
			node.TreeType = "sentence";
			tree.Update(node);

			// NodeName, FilePath and TreeType were all rewritten, while FullName keeps
			// "root-full".
			Assert.True(tree.Exists(1, "top", 0, "table", "root-full", "b.txt", "sentence"));
		}

		[Fact]
		public void DeleteByIdAndByAllValues()
		{
			AddNode("a", 0);
			AddNode("b", 0);
			AddNode("c", 0);

			tree.Delete(1);
			tree.Delete(2, "b", 0, "table", "b-full", "a.txt", "word");

			DataRowCollection rows = tree.GetAllList().Tables[0].Rows;
			// Only node 3 is left after one delete by ID and one by values.
			Assert.Equal((1, "3"), (rows.Count, rows[0]["ID"].ToString()));
		}

		[Fact]
		public void List()
		{
			AddNode("root", 0);
			AddNode("child", 1);

			Assert.Equal(2, tree.GetAllList().Tables[0].Rows.Count);
			Assert.Equal("word", tree.GetList("NodeName='child'").Tables[0].Rows[0]["TreeType"]);
		}

		[Fact]
		public void CachedReadKeepsTheStoredNode()
		{
			AddNode("root", 0);

			Assert.Equal("root", tree.GetModelByCache(1, "root", 0, "table", "root-full", "a.txt", "word").NodeName);
			tree.Delete(1);

			// The cached node is still returned after its row is deleted.
			Assert.Equal("root", tree.GetModelByCache(1, "root", 0, "table", "root-full", "a.txt", "word").NodeName);
		}
	}
}
