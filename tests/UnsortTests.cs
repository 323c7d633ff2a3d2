/*
 * Shuffles six pairs with Unsort.GetUnsorted and checks that the list keeps the same items and
 * that the returned array maps each new position to the item's old index.
 */
using System.Collections.Generic;
using System.Linq;
using DictionaryGame;
using Xunit;

public class UnsortTests
{
    [Fact]
    public void GetUnsorted_ShufflesInPlaceAndMapsEachPositionToItsOldIndex()
    {
        List<DictNode> list = Enumerable.Range(0, 6).Select(i => new DictNode { First = "w" + i, Second = "t" + i }).ToList();
        List<DictNode> before = new List<DictNode>(list);

        int[] result = Unsort.GetUnsorted(ref list);

        Assert.Equal(before.Count, result.Length);
        // The First words w0 to w5 are distinct, so sorting by them compares the items as sets.
        Assert.Equal(before.OrderBy(n => n.First), list.OrderBy(n => n.First));
        // For example, result[0] == 3 means list[0] is the same object as before[3].
        for (int i = 0; i < list.Count; i++)
            Assert.Same(before[result[i]], list[i]);
    }
}
