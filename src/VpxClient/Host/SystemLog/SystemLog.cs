/*
 * Lists the lines of one server log in a ListView, fetching them through asynchronous
 * DiagnosticManager.Browse calls in chapters of 2048 lines. FillInitial, FillNext and FillAll only
 * set the target line count. Each browse completion appends the page, advances the starting line
 * and issues the next request, until the target, the end of the log or a cancel stops it; it then
 * raises FillLogListCompleted. DescriptorItem wraps a log descriptor for display, and selected
 * lines can be copied as text with Ctrl+C or the context menu.
 */
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using QuabeVia;
using EvteTo.CustomControls;
using Vmomi;
using static VpxClient.Common.Globals;
using VpxClient.Common.Localization;
using VpxClient.Common.Util;
using VpxClientCommon;
using VmomiSupport;
using System.Runtime.CompilerServices;

namespace VpxClient.Host.SystemLog
{
   internal class DescriptorItem
   {
      public Vmomi.DiagnosticManager.LogDescriptor mDescriptor;

      public DescriptorItem(Vmomi.DiagnosticManager.LogDescriptor descriptor)
      {
         mDescriptor = descriptor;
      }

      /// <summary>
      /// Empty text when the descriptor, its Info or its FileName is null, so such items show as
      /// blank entries.
      /// </summary>
      public override string ToString()
      {
         if (mDescriptor != null && mDescriptor.Info != null && mDescriptor.FileName != null)
         {
            string str = string.Format(Resource.GetString("SystemLogs.LogName"),
                          mDescriptor.Info.Label, mDescriptor.FileName);

            return str;
         }
         else
         {
            return string.Empty;
         }
      }
   }

   internal class LogList : ListViewData
   {
      public delegate void FillLogListEventHandler(object sender, bool endOfLog);
      public event FillLogListEventHandler FillLogListCompleted;

      public Vmomi.DiagnosticManager DiagnosticManager
      {
         set { mDiagnosticMgr = value; }
      }

      public string LogKey
      {
         set { mLogKey = value; }
      }

      public LogList()
      {
         this.KeyDown += new KeyEventHandler(LogList_KeyDown);
      }

      private void LogList_KeyDown(object sender, KeyEventArgs e)
      {
         if (e.KeyCode == Keys.C && e.Control)
            CopySelectedItemsToClipboard();
      }

      private void LogList_ContextMenuCopy(object sender, EventArgs e)
      {
         CopySelectedItemsToClipboard();
      }

      private void CopySelectedItemsToClipboard()
      {
         if (this.SelectedItems.Count == 0)
            return;

         StringBuilder content = new StringBuilder();
         // Each selected row's text becomes one line, in the order of SelectedItems.
         foreach (ListViewItem i in this.SelectedItems)
         {
           content.AppendLine(i.Text);
         }

         if (content.Length == 0)
            return;

         Clipboard.SetText(content.ToString(), TextDataFormat.UnicodeText);
      }

      public override void DoContextMenu(ListViewItem item, Point pt)
      {
         ContextMenuStripEx menu = new ContextMenuStripEx()
         {
            Items =
            {
               new ToolStripMenuItemEx(Resource.GetString("Host.SystemLog.LogList.MenuItemCopy"),
                 new EventHandler(LogList_ContextMenuCopy))
            }
         };
         // The menu point is converted to this list's client coordinates before showing.
         menu.Show(this, Helper.PointToClient(this, pt));
      }
      
      

      /// <summary>
      /// Rebuilds the rows from the cache filled by PopulatePage, so the end-of-log row, which is
      /// never cached, does not come back.
      /// </summary>
      public override void ResetItems()
      {
         DisablePaint();
         this.Items.Clear();
         AddAllItemsFromCache();
         m_filtered = false;
         EnablePaint();
      }

      public void FillInitial()
      {
         mStartingLine = 1;
         mLineCount = CHAPTER_SIZE;

         RemoveCachedItems();
         this.Items.Clear();
         GetLogLines();
      }

      public void FillNext()
      {
         // Raises the target by one chapter; mStartingLine still points just past the last line
         // received, so only the new range is requested.
         mLineCount += CHAPTER_SIZE;
         GetLogLines();
      }

      public void FillAll()
      {
         // -1 marks an unbounded target, which GetLogLines turns into a browse with no line count.
         mLineCount = -1;
         GetLogLines();
      }

      private void GetLogLines()
      {
         if (-1 != mLineCount)
         {
            mDiagnosticMgr.Browse(null,
                mLogKey, mStartingLine,
                mLineCount - mStartingLine + 1,
                OnDiagnosticManagerBrowseCompletion);
         }
         else
         {
            mDiagnosticMgr.Browse(null,
                mLogKey, mStartingLine, null,
                OnDiagnosticManagerBrowseCompletion);
         }
      }

      private void OnDiagnosticManagerBrowseCompletion(QuabeVia.MethodInvocation method)
      {
         Vmomi.DiagnosticManager.LogHeader page = ((QuabeVia.Invocation)method).ReturnValue as Vmomi.DiagnosticManager.LogHeader;
         if (page != null)
         {
            PopulatePage(page.LineText);

            mEndingLine = page.LineEnd;
            mStartingLine = mEndingLine + 1;

            // Because && binds tighter than ||, loading continues while not cancelled and the last
            // page had lines. For a bounded target it also continues only while the last line
            // received is below the target.
            if (-1 != mLineCount && !mCancelLoading && mEndingLine < mLineCount
                && page.LineText.Count > 0 || 
                 -1 == mLineCount && !mCancelLoading && page.LineText.Count > 0)
            {
               GetLogLines();
            }
            else
            {
               bool endOfLog = false;
               // An empty page is taken as the end of the log and adds a marker row; a page
               // stopped only by the target or a cancel reports endOfLog false.
               if (page.LineText.Count == 0)
               {
                  endOfLog = true;
                  WriteEndOfLogMessage();
               }
               if (FillLogListCompleted != null)
               {
                  FillLogListCompleted(this, endOfLog);
               }
            }
            // The cancel flag is cleared after each page, so CancelLoading takes effect only at
            // the completion following it.
            mCancelLoading = false;
         }
         else
         {
            // A null result raises no completion event and issues no further request.
            mEndingLine = mStartingLine - 1;
         }
      }

      public void CancelLoading()
      {
         mCancelLoading = true;
      }

      private void PopulatePage(QuabeVia.StringArray page)
      {
         BeginUpdate();
         mLastListViewItem = null;
         foreach (string line in page)
         {
            // Empty lines are skipped; mLastListViewItem ends as the last non-empty line added, or
            // null if the page had none.
            if (line.Length > 0)
            {
               ListViewItem item = new ListViewItem(line);
               this.Items.Add(item);
               DoAddCachedItem(item);
               mLastListViewItem = item;
            }
         }
         EndUpdate();
      }

      private void WriteEndOfLogMessage()
      {
         ListViewItem item = new ListViewItem(Resource.GetString("SystemLog.LogList.EndOfLog"));
         this.Items.Add(item);
      }

      private const int CHAPTER_SIZE = 2048;

      private int mStartingLine = 1;
      private ListViewItem mLastListViewItem;
      private bool mCancelLoading = false;
      private int mLineCount = 0;
      private int mEndingLine = 0;
      private Vmomi.DiagnosticManager mDiagnosticMgr;
      private string mLogKey = string.Empty;
   }
}
