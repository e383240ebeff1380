using System.Collections;
using System.Collections.Generic;

namespace EvteTo.CustomControls
{
   /// <summary>
   /// An ordered list of ColumnHeaderEx: the extended columns of a ListViewEx (kept in the same
   /// order as its Columns), or a set of columns such as those a filter looks in.
   /// </summary>
   public class ColumnHeaderCollection : IEnumerable<ColumnHeaderEx>
   {
      private readonly List<ColumnHeaderEx> mList = new List<ColumnHeaderEx>();

      public ColumnHeaderCollection()
      {
      }

      public ColumnHeaderEx this[int index]
      {
         get { return mList[index]; }
      }

      public int Count
      {
         get { return mList.Count; }
      }

      public int Add(ColumnHeaderEx column)
      {
         mList.Add(column);
         return mList.Count - 1;
      }

      public void AddRange(ColumnHeaderEx[] columns)
      {
         mList.AddRange(columns);
      }

      public void Insert(int index, ColumnHeaderEx column)
      {
         mList.Insert(index, column);
      }

      public void Remove(ColumnHeaderEx column)
      {
         mList.Remove(column);
      }

      public void RemoveAt(int index)
      {
         mList.RemoveAt(index);
      }

      public void Clear()
      {
         mList.Clear();
      }

      public bool Contains(ColumnHeaderEx column)
      {
         return mList.Contains(column);
      }

      public int IndexOf(ColumnHeaderEx column)
      {
         return mList.IndexOf(column);
      }

      public IEnumerator<ColumnHeaderEx> GetEnumerator()
      {
         return mList.GetEnumerator();
      }

      IEnumerator IEnumerable.GetEnumerator()
      {
         return mList.GetEnumerator();
      }
   }
}
