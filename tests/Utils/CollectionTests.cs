/*
 * Checks the contracts of the utility collections. Map's indexer gives the value type's default
 * for a missing key, while Add refuses a key that is already present. Set and OrderedSet keep one
 * copy of each item, and read-only views ignore writes yet show changes made to the collection
 * they wrap. CollectionUtils.AreEqual compares sets regardless of order, and SyncSet enumerates a
 * snapshot. Each fact builds its own collections, so no state passes between facts.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using QuabeVia.Utils;
using QuabeVia.Utils.Collections;
using Xunit;

namespace VpxClient.Tests.Utils
{
    public class CollectionTests
    {
        [Fact]
        public void MapGivesDefaultForMissingKeyAndAddRefusesDuplicates()
        {
            Map<string, string> map = new Map<string, string>();
            // With a reference value type the missing key reads as null, and the read does not
            // insert the key, as the next assertion shows.
            Assert.Null(map["absent"]);
            Assert.False(map.ContainsKey("absent"));

            map["k"] = "a";
            // Indexer assignment replaces an existing value silently; only Add treats an existing
            // key as an error.
            map["k"] = "b";
            Assert.Equal("b", map["k"]);
            Assert.Throws<ArgumentException>(() => map.Add("k", "c"));

            // The synchronized wrapper keeps the same missing-key rule.
            Assert.Equal(0, new Map<string, int>().Synchronize()["absent"]);
        }

        [Fact]
        public void SetKeepsOneCopyOfEachItem()
        {
            Set<int> set = new Set<int>();
            set.Add(1);
            set.Add(1);
            Assert.Equal(1, set.Count);
            Assert.True(set.Remove(1));
            Assert.False(set.Remove(1));
            // A repeated Add is ignored, but the list constructor rejects a duplicate with an
            // exception instead of folding it.
            Assert.Throws<ArgumentException>(() => new Set<int>(new List<int> { 2, 2 }));
        }

        [Fact]
        public void ImmutableViewsRefuseWritesButShowChangesOfWhatTheyWrap()
        {
            Set<int> items = new Set<int>();
            items.Add(1);
            ImmutableSet<int> set = items.ToImmutable();
            // Add, Remove and Clear on the view do nothing and throw nothing, so its contents stay
            // { 1 }.
            set.Add(2);
            Assert.False(set.Remove(1));
            set.Clear();
            Assert.Equal(new[] { 1 }, set.ToArray());
            Assert.True(set.IsReadOnly);
            // The view wraps items rather than copying it, so an item added to items shows through
            // set.
            items.Add(3);
            Assert.True(set.Contains(3));

            Dictionary<string, int> dict = new Dictionary<string, int> { { "a", 1 } };
            // Writes to this view are ignored too, but unlike Map its indexer throws
            // KeyNotFoundException for a missing key.
            ImmutableMap<string, int> map = Map<string, int>.ToReadOnlyMap(dict);
            map.Add("b", 2);
            map["a"] = 5;
            Assert.False(map.Remove("a"));
            Assert.Equal(1, map["a"]);
            Assert.Equal(1, map.Count);
            Assert.Throws<KeyNotFoundException>(() => map["absent"]);
        }

        [Fact]
        public void OrderedSetKeepsInsertionOrderAndRefusesDuplicates()
        {
            OrderedSet<string> set = new OrderedSet<string>();
            set.Add("c");
            set.Add("a");
            set.Add("b");
            // Unlike Set, which ignores a repeat, OrderedSet throws on one.
            Assert.Throws<ArgumentException>(() => set.Add("a"));
            Assert.Equal(new[] { "c", "a", "b" }, set.ToArray());
            Assert.Equal("a", set[1]);

            // Removing shifts later items down one place, so "b" moves from index 2 to index 1.
            Assert.True(set.Remove("a"));
            Assert.Equal(new[] { "c", "b" }, set.ToArray());
            Assert.Equal("b", set[1]);
            Assert.Equal(2, set.Count);
        }

        [Fact]
        public void AreEqualComparesContentsIgnoringOrder()
        {
            ReadOnlySet<int> a = new ImmutableSet<int>(new List<int> { 1, 2 });
            ReadOnlySet<int> b = new ImmutableSet<int>(new List<int> { 2, 1 });
            ReadOnlySet<int> c = new ImmutableSet<int>(new List<int> { 1, 3 });
            ReadOnlySet<int> empty = new ImmutableSet<int>(new List<int>());

            // Two nulls count as equal, but null and an empty set do not; a and b hold the same
            // items in different order, while a and c differ with the same count.
            Assert.True(CollectionUtils.AreEqual<int>(null, null));
            Assert.False(CollectionUtils.AreEqual(null, empty));
            Assert.True(CollectionUtils.AreEqual(a, b));
            Assert.False(CollectionUtils.AreEqual(a, c));
            Assert.False(CollectionUtils.AreEqual(a, empty));
        }

        [Fact]
        public void SyncSetSkipsDuplicatesAndEnumeratesASnapshot()
        {
            // OrderedSet throws on a duplicate; the SyncSet never asks it to add one.
            SyncSet<int> set = new SyncSet<int>(new OrderedSet<int>());
            set.Add(1);
            set.Add(1);
            set.Add(2);
            Assert.Equal(2, set.Count);

            // Changing the set inside the loop does not disturb enumeration, which runs over a
            // snapshot: 1 and 2 are visited and replaced by 11 and 12, and the new items are not
            // visited.
            foreach (int item in set)
            {
                set.Remove(item);
                set.Add(item + 10);
            }
            Assert.Equal(new[] { 11, 12 }, set.ToArray().OrderBy(i => i).ToArray());
        }
    }
}
