/*
 * Shuffles a DictNode list in place and returns, for each new position, the index the element had
 * before. retInt starts as 0..n-1, and each of the n rounds swaps the same two random positions in
 * both the list and the array. Example: for [A,B,C], a swap of 0 and 2 gives [C,B,A] and [2,1,0].
 * An empty list returns an empty array, and rounds where both picks match change nothing.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace DictionaryGame
{
    static class Unsort
    {
        public static int[] GetUnsorted(ref List<DictNode> list)
        {
            int[] retInt = new int[list.Count];  

            for (int i = 0; i < retInt.Count(); i++)
            {
                retInt[i] = i;
            }
            Random rnd = new Random();
            for (int i = 0; i < list.Count; i++)
            {
                int sel = rnd.Next(0, list.Count); 
                DictNode tmp = list[sel];
                int sel2 = rnd.Next(0, list.Count);
                DictNode tmp2 = list[sel2];

                int tmp_in = retInt[sel];
                retInt[sel] = retInt[sel2];
                retInt[sel2] = tmp_in;

                list[sel] = tmp2;
                list[sel2] = tmp;
            }

            return retInt;
        }
    }
}
