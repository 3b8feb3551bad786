/*
 * Exercises the shared Context tree through its public reads and writes. It covers dotted paths
 * resolved from a node or, with a leading slash, from Root; linked values followed on reads; typed
 * reads that convert stored values; bracket templates processed against the calling node; JSON
 * merged into existing data; and ContextList growth. Every assert reads only keys its own test
 * wrote.
 */
using Lib.Engine.GameData;
using Xunit;

namespace Tests
{
	/// <summary>
	/// The data tree: paths, links, typed reads, templates and lists. Root is shared by every
	/// test, so each test works under its own top-level key.
	/// </summary>
	public class ContextTests
	{
		[Fact]
		public void PathsReadFromTheNodeOrFromRootWithASlash()
		{
			// Get creates the missing nodes along the path and returns the same node on later
			// calls, which the Same check against "/pathTest.a" relies on.
			Context node = Context.Root.Get("pathTest.a");
			node["b.c"] = "deep";

			Assert.Same(node, Context.Root.Get("/pathTest.a"));
			Assert.Equal("deep", Context.Root.GetValueOrElse("pathTest.a.b.c", string.Empty));
			Assert.Equal("deep", node.GetValueOrElse("b.c", string.Empty));
			// A leading slash ignores the node the call is made on, so reading from "b" still
			// resolves the full path from Root.
			Assert.Equal("deep", node.Get("b").GetValueOrElse("/pathTest.a.b.c", string.Empty));
			Assert.IsType<ContextMap>(node.Exists("b"));
			Assert.Null(node.Exists("missing"));
			// Exists walks the path without creating anything. A path that continues past a leaf
			// value ("b.c" holds a string) returns null, and so does an empty path.
			Assert.Null(node.Exists("b.c.d"));
			Assert.Null(node.Exists(string.Empty));

			// ClearData removes the entry itself, so Exists then reports null rather than an empty
			// value.
			node.ClearData("b.c");
			Assert.Null(node.Exists("b.c"));
		}

		[Fact]
		public void LinksAreFollowedOnReads()
		{
			Context.Root["objects.linkTestItem.name"] = "Laser";
			Context row = Context.Root.Get("linkTest.row");
			// The stored string names /objects.linkTestItem. As the asserts show, reads that pass
			// through "type" continue at that node, Get returns the node itself, and templates
			// follow it too.
			row["type"] = ">!/objects.linkTestItem";

			Assert.Equal("Laser", row.GetValueOrElse("type.name", string.Empty));
			Assert.Same(Context.Root.Get("objects.linkTestItem"), row.Get("type"));
			Assert.Equal("Laser", row.Process("[type.name]"));
		}

		[Fact]
		public void TypedReadsConvertStoredValues()
		{
			Context node = Context.Root.Get("typedTest");
			node["count"] = "5";
			node["health"] = 1;
			node["word"] = "five";

			int count;
			// The string "5" converts to the int 5. The number 1 reads back both as 1f and as the
			// string "1". "five" fails to convert and yields the default -1, the same as a missing
			// key.
			Assert.True(node.TryGetValue("count", out count));
			Assert.Equal(5, count);
			Assert.Equal(1f, node.GetValueOrElse("health", 0f));
			Assert.Equal("1", node.GetValueOrElse("health", string.Empty));
			Assert.Equal(-1, node.GetValueOrElse("word", -1));
			Assert.Equal(-1, node.GetValueOrElse("missing", -1));

			string missing = "kept";
			// On a miss the out value is set to the type's default, so "kept" becomes null.
			Assert.False(node.TryGetValue("missing", out missing));
			Assert.Null(missing);
		}

		[Fact]
		public void TemplatesInsertValuesProcessedAgainstTheCallingNode()
		{
			Context.Root["templateTest.s.greet"] = "Hello [name], level [level:L]";
			Context caller = Context.Root.Get("templateTest.caller");
			caller["name"] = "ada";
			caller["level"] = 14;

			// The template text lives under /templateTest.s, but its bracket keys are resolved
			// against caller. As the expected strings show, ":L" turns 14 into "XIV" and ":U"
			// upper-cases the value.
			Assert.Equal("Hello ada, level XIV", caller.Process("[/templateTest.s.greet]"));
			Assert.Equal("ADA!", caller.Process("[name:U]!"));
			// An unknown key expands to nothing and its brackets vanish, while an unclosed bracket
			// stays as plain text.
			Assert.Equal("<> plain", caller.Process("<[unknown]> plain"));
			Assert.Equal("open [bracket", caller.Process("open [bracket"));
		}

		[Fact]
		public void StringTableTextIsFilledFromScratch()
		{
			// LoadJson merges into the existing "s" node. The [i0] inside the template is filled
			// from Scratch because Scratch is the calling node.
			Context.Root.Get("s").LoadJson("{\"scratchTest\": \"Opening [i0] boxes\"}");
			Context.Scratch["i0"] = 5;

			Assert.Equal("Opening 5 boxes", Context.Scratch.Process("[/s.scratchTest]"));
		}

		[Fact]
		public void JsonMergesIntoMapsListsAndValues()
		{
			Context node = Context.Root.Get("jsonTest");
			node["kept"] = "yes";
			// The merge keeps "kept", turns objects into ContextMap and arrays into ContextList,
			// and stores the boolean so that it reads back as the string "true".
			node.LoadJson("{\"cat\": {\"a\": {\"visType\": \"x\"}}, \"pages\": [{\"type\": \"p0\"}, {\"type\": \"p1\"}], \"on\": true, \"n\": 3}");

			Assert.Equal("yes", node.GetValueOrElse("kept", string.Empty));
			Assert.Equal("x", (node.Exists("cat") as ContextMap).Get("a").GetValueOrElse("visType", string.Empty));
			Assert.Equal("true", node.GetValueOrElse("on", string.Empty));
			Assert.Equal(3, node.GetValueOrElse("n", 0));
			ContextList pages = node.Exists("pages") as ContextList;
			Assert.Equal(new[] { "p0", "p1" }, System.Linq.Enumerable.Select(pages.GetValueIterator(), p => p.GetValueOrElse("type", string.Empty)));
		}

		[Fact]
		public void ListGetNewAppendsElements()
		{
			// The factory runs only when "items" is empty, so a later Get with a factory returns
			// this same list.
			ContextList list = Context.Root.Get("listTest").Get("items", () => new ContextList()) as ContextList;
			// On a ContextList the key "NEW" appends a fresh element instead of looking one up.
			// The two writes therefore create elements "0" and "1", and the second one holds
			// quantity 7.
			list.Get("NEW")["quantity"] = "2";
			list.Get("NEW")["quantity"] = "7";

			Assert.Same(list, Context.Root.Get("listTest.items", () => new ContextList()));
			Assert.Equal(new[] { "0", "1" }, list.Keys);
			Assert.Equal(7, list.Get("1").GetValueOrElse("quantity", 0));
		}
	}
}
