using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace VpxClientCommon.WizardFramework
{
   /// <summary>
   /// The pages of a wizard and the thread through them. Every page added stays in the list; the
   /// thread is the path Next follows from the first page, held in each page's NextIndex (and
   /// BackIndex for Back). Rethread, SkipPage and the Inject methods change the path, not the list;
   /// ResetThread puts the path back to the order the pages were added in.
   /// </summary>
   public class PageList
   {
      /// <summary>
      /// Called for each page of a walk; returning true ends the walk.
      /// </summary>
      public delegate bool PageListDelegate(TocWzPage page, object data);

      private readonly List<TocWzPage> mList = new List<TocWzPage>();
      private int mFirst = -1;
      private int mCurrent = -1;

      public void Preallocate(int count)
      {
         if (mList.Capacity < count)
         {
            mList.Capacity = count;
         }
      }

      public void AddPage(TocWzPage page)
      {
         if (!mList.Contains(page))
         {
            mList.Add(page);
         }
      }

      /// <summary>
      /// Threads the pages in the order they were added and starts on the first.
      /// </summary>
      public void Initialize()
      {
         ResetThread();
         mCurrent = mFirst;
      }

      public void ResetThread()
      {
         for (int i = 0; i < mList.Count; i++)
         {
            mList[i].NextIndex = (i + 1 < mList.Count) ? i + 1 : -1;
         }
         mFirst = mList.Count > 0 ? 0 : -1;
         Relink();
      }

      public TocWzPage CurrentPage
      {
         get { return PageAt(mCurrent); }
      }

      public TocWzPage FirstPage
      {
         get { return PageAt(mFirst); }
      }

      /// <summary>
      /// Makes next follow page in the thread.
      /// </summary>
      public void Rethread(TocWzPage page, TocWzPage next)
      {
         page.NextIndex = IndexOf(next);
         Relink();
      }

      /// <summary>
      /// Makes page the last page of the thread.
      /// </summary>
      public void RethreadEndAt(TocWzPage page)
      {
         page.NextIndex = -1;
         Relink();
      }

      /// <summary>
      /// Takes page out of the thread: the page before it is followed by the page after it (and
      /// becomes current when page was).
      /// </summary>
      public void SkipPage(TocWzPage page)
      {
         int index = mList.IndexOf(page);
         if (index < 0)
         {
            return;
         }
         if (mFirst == index)
         {
            mFirst = page.NextIndex;
         }
         else
         {
            TocWzPage before = Predecessor(index);
            if (before != null)
            {
               before.NextIndex = page.NextIndex;
            }
         }
         if (mCurrent == index)
         {
            mCurrent = page.NextIndex;
         }
         Relink();
      }

      /// <summary>
      /// Threads page right after the given page (adding it to the list if it is not there).
      /// </summary>
      public void InjectPage(TocWzPage page, TocWzPage after)
      {
         AddPage(page);
         page.NextIndex = after.NextIndex;
         after.NextIndex = mList.IndexOf(page);
         Relink();
      }

      /// <summary>
      /// Threads page right before the given page (adding it to the list if it is not there).
      /// </summary>
      public void InjectPageBefore(TocWzPage page, TocWzPage before)
      {
         AddPage(page);
         int beforeIndex = mList.IndexOf(before);
         int pageIndex = mList.IndexOf(page);
         if (mFirst == beforeIndex)
         {
            mFirst = pageIndex;
         }
         else
         {
            TocWzPage prev = Predecessor(beforeIndex);
            if (prev != null)
            {
               prev.NextIndex = pageIndex;
            }
         }
         page.NextIndex = beforeIndex;
         Relink();
      }

      /// <summary>
      /// Makes page the first page of the thread, followed by the former first page.
      /// </summary>
      public void InjectFront(TocWzPage page)
      {
         AddPage(page);
         page.NextIndex = mFirst;
         mFirst = mList.IndexOf(page);
         Relink();
      }

      public bool IsReachable(TocWzPage page)
      {
         return FindPage(page) != -1;
      }

      /// <summary>
      /// The page's index in the list when it is in the thread; -1 when it is not.
      /// </summary>
      public int FindPage(TocWzPage page)
      {
         foreach (int i in Thread())
         {
            if (mList[i] == page)
            {
               return i;
            }
         }
         return -1;
      }

      public bool HasNext()
      {
         TocWzPage current = CurrentPage;
         return current != null && current.NextIndex != -1;
      }

      /// <summary>
      /// True when the current page comes before page in the thread; a page the thread leaves out
      /// (the typical new VM path's CPU page) by its place in the list.
      /// </summary>
      public bool CurrentlyBefore(TocWzPage page)
      {
         TocWzPage current = CurrentPage;
         return current != null && current != page
            && (IsReachable(page) ? IsBefore(current, page) : mCurrent < mList.IndexOf(page));
      }

      public void JumpTo(TocWzPage page)
      {
         mCurrent = mList.IndexOf(page);
      }

      internal void MoveNext()
      {
         mCurrent = CurrentPage.NextIndex;
      }

      internal void MoveBack()
      {
         mCurrent = CurrentPage.BackIndex;
      }

      /// <summary>
      /// True when a comes before b in the thread.
      /// </summary>
      internal bool IsBefore(TocWzPage a, TocWzPage b)
      {
         bool seenA = false;
         foreach (int i in Thread())
         {
            if (mList[i] == b)
            {
               return seenA;
            }
            if (mList[i] == a)
            {
               seenA = true;
            }
         }
         return false;
      }

      /// <summary>
      /// Calls d for start and the pages that follow it in the thread, until d returns true.
      /// </summary>
      public void ForAllFrom(TocWzPage start, PageListDelegate d, object data)
      {
         ForAllFromExcept(start, d, null, data);
      }

      public void ForAllFromExcept(TocWzPage start, PageListDelegate d, ICollection<TocWzPage> except, object data)
      {
         int visited = 0;
         for (int i = mList.IndexOf(start); i != -1 && visited <= mList.Count; i = mList[i].NextIndex, visited++)
         {
            if (except != null && except.Contains(mList[i]))
            {
               continue;
            }
            if (d(mList[i], data))
            {
               return;
            }
         }
      }

      /// <summary>
      /// Calls d for the given pages that are in the thread, in thread order.
      /// </summary>
      public void ForAllSelected(ICollection<TocWzPage> selected, PageListDelegate d, object data)
      {
         foreach (int i in Thread())
         {
            if (selected.Contains(mList[i]) && d(mList[i], data))
            {
               return;
            }
         }
      }

      /// <summary>
      /// Calls d for every page added, threaded or not.
      /// </summary>
      public void ForAllPages(PageListDelegate d, object data)
      {
         foreach (TocWzPage page in mList.ToArray())
         {
            if (d(page, data))
            {
               return;
            }
         }
      }

      /// <summary>
      /// Asserts that the thread ends and that the current page is in it.
      /// </summary>
      public void CheckSanity()
      {
         bool circle;
         List<int> thread = Thread(out circle);
         QuabeVia.Utils.Diagnostics.Unknown.Assert(!circle, "PageList: the thread runs in a circle");
         QuabeVia.Utils.Diagnostics.Unknown.Assert(mCurrent == -1 || thread.Contains(mCurrent), "PageList: the current page is not in the thread");
      }

      /// <summary>
      /// Rebuilds the table of contents from the thread: one node per page, nested by each page's
      /// group depth.
      /// </summary>
      public void RepopulateToc(TreeView toc)
      {
         toc.BeginUpdate();
         try
         {
            toc.Nodes.Clear();
            List<TreeNode> enclosing = new List<TreeNode>();
            foreach (int i in Thread())
            {
               TocWzPage page = mList[i];
               TreeNode node = new TreeNode(page.TocEntry);
               node.Tag = page;
               int depth = Math.Min(Math.Max(page.GroupDepth, 0), enclosing.Count);
               if (depth == 0)
               {
                  toc.Nodes.Add(node);
               }
               else
               {
                  enclosing[depth - 1].Nodes.Add(node);
               }
               enclosing.RemoveRange(depth, enclosing.Count - depth);
               enclosing.Add(node);
            }
            toc.ExpandAll();
            UpdateToc(toc);
         }
         finally
         {
            toc.EndUpdate();
         }
      }

      /// <summary>
      /// Marks the current page in the table of contents (bold, selected) and greys the pages
      /// after it that are not complete.
      /// </summary>
      public void UpdateToc(TreeView toc)
      {
         TocWzPage current = CurrentPage;
         Font bold = new Font(toc.Font, FontStyle.Bold);
         foreach (TreeNode node in AllNodes(toc.Nodes))
         {
            TocWzPage page = node.Tag as TocWzPage;
            if (page == current)
            {
               node.NodeFont = bold;
               node.ForeColor = toc.ForeColor;
               toc.SelectedNode = node;
            }
            else
            {
               node.NodeFont = toc.Font;
               bool ahead = current != null && IsBefore(current, page);
               node.ForeColor = (ahead && !page.Complete) ? SystemColors.GrayText : toc.ForeColor;
            }
            // Keeps the bold text from being cut short.
            node.Text = node.Text;
         }
      }

      /// <summary>
      /// Expands the table of contents down to the node of page.
      /// </summary>
      public void TocExpandEnclosing(TreeView toc, TocWzPage page)
      {
         foreach (TreeNode node in AllNodes(toc.Nodes))
         {
            if (node.Tag == page)
            {
               node.EnsureVisible();
               return;
            }
         }
      }

      private static List<TreeNode> AllNodes(TreeNodeCollection nodes)
      {
         List<TreeNode> all = new List<TreeNode>();
         foreach (TreeNode node in nodes)
         {
            all.Add(node);
            all.AddRange(AllNodes(node.Nodes));
         }
         return all;
      }

      private TocWzPage PageAt(int index)
      {
         return (index >= 0 && index < mList.Count) ? mList[index] : null;
      }

      private int IndexOf(TocWzPage page)
      {
         if (page == null)
         {
            return -1;
         }
         AddPage(page);
         return mList.IndexOf(page);
      }

      /// <summary>
      /// The threaded page whose next is the page at index.
      /// </summary>
      private TocWzPage Predecessor(int index)
      {
         foreach (int i in Thread())
         {
            if (mList[i].NextIndex == index)
            {
               return mList[i];
            }
         }
         return null;
      }

      /// <summary>
      /// The list indexes of the thread, from the first page; a circle is cut where it closes.
      /// </summary>
      private List<int> Thread()
      {
         bool circle;
         return Thread(out circle);
      }

      private List<int> Thread(out bool circle)
      {
         List<int> thread = new List<int>();
         circle = false;
         for (int i = mFirst; i != -1 && i < mList.Count; i = mList[i].NextIndex)
         {
            if (thread.Contains(i))
            {
               circle = true;
               break;
            }
            thread.Add(i);
         }
         return thread;
      }

      /// <summary>
      /// Sets each page's BackIndex from the thread; pages out of the thread have none.
      /// </summary>
      private void Relink()
      {
         foreach (TocWzPage page in mList)
         {
            page.BackIndex = -1;
         }
         int previous = -1;
         foreach (int i in Thread())
         {
            mList[i].BackIndex = previous;
            previous = i;
         }
      }
   }
}
