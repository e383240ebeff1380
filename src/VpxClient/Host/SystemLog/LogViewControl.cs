/*
 * Shows a system log in a single-column, filterable list by handing all loading to an inner
 * LogList. Callers set DiagnosticManager and LogKey, call FillInitial, and then call FillNext or
 * FillAll to load more rows. When the list reports that a fill has finished, this control raises
 * FillLogViewCompleted and passes the endOfLog flag through unchanged. CancelLoading is forwarded
 * to the same list. The backend manager is held per instance and is never shared.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using EvteTo.CustomControls;
using VpxClientCommon;
using System.Windows.Forms.VisualStyles;

namespace VpxClient.Host.SystemLog
{

   /// <summary>
   /// Summary description for LogViewControl.
   /// </summary>
   internal class LogViewControl : VpxClientCommon.ViewData
   {
      /// <summary>
      /// The only column, and the only one offered for filtering.
      /// </summary>
      private EvteTo.CustomControls.ColumnHeaderEx columnHeaderEx1;
      /// <summary>
      /// Created and added to Controls in InitializeComponent. Its FillLogListCompleted is the only
      /// source of FillLogViewCompleted.
      /// </summary>
      private LogList mListViewEx;

      // We don't share backend managers. Everyone having its own instances of
      // PerformanceManager etc.
      private Vmomi.DiagnosticManager mDiagnosticMgr;
      public Vmomi.DiagnosticManager DiagnosticManager
      {
         get { return this.mDiagnosticMgr;  }
         set { this.mDiagnosticMgr = value; }
      }

      //LogKey is the key of the log, such as "Hostd", "Vmkenel" etc.
      private string mLogKey = String.Empty;
      public string LogKey
      {
         get { return mLogKey; }
         set { mLogKey = value;}
      }

      /// <summary>
      /// endOfLog is copied straight from the inner list's completion argument and is never
      /// computed here.
      /// </summary>
      public delegate void LogViewFillEventHandler(object sender, bool endOfLog);
      /// <summary>
      /// Backing delegate for the explicit add and remove accessors. It is null until the first
      /// handler is added.
      /// </summary>
      private LogViewFillEventHandler evFillLogViewCompleted;
      public event LogViewFillEventHandler FillLogViewCompleted
      {
         add { this.evFillLogViewCompleted += value; }
         remove { this.evFillLogViewCompleted -= value; }
      }

      private System.ComponentModel.Container components = null;

      public LogViewControl()
      {
         InitializeComponent();

         // The filter columns are set before CreateFilterControl is handed the list.
         ColumnHeaderCollection filterColumns = new ColumnHeaderCollection();
         filterColumns.Add(this.columnHeaderEx1);
         this.mListViewEx.DefaultFilterColumns = filterColumns;
         this.CreateFilterControl(this.mListViewEx);
         this.mListViewEx.DefaultShowFiltering = true;

         // The constructor runs after InitializeComponent, so this true overrides the false set
         // there.
         this.mListViewEx.CacheFilteredItems = true;

         // Subscribed once per instance, so each completed fill of the list raises
         // FillLogViewCompleted once.
         this.mListViewEx.FillLogListCompleted += new LogList.FillLogListEventHandler(mListViewEx_FillLogListCompleted);
      }

      /// <summary>
      /// Re-raises the list's completion with this control as sender, so subscribers never see the
      /// inner list.
      /// </summary>
      private void mListViewEx_FillLogListCompleted(object sender, bool endOfLog)
      {
         // The check avoids invoking a null delegate when nobody has subscribed, so an unobserved
         // fill still completes.
         if ( evFillLogViewCompleted != null )
         {
            this.evFillLogViewCompleted(this, endOfLog);
         }
      }

      /// <summary>
      /// Clean up any resources being used.
      /// </summary>
      protected override void Dispose(bool disposing)
      {
         // InitializeComponent never assigns components, so it stays null here and only
         // base.Dispose does any work.
         if (disposing && components != null)
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }
      
      // fills the list with a chunk of logs that are within the first half of the list
      public void FillInitial()
      {
         // The list gets the manager and key only here. FillNext and FillAll reuse whatever the
         // last FillInitial passed, so changing these properties has no effect until FillInitial
         // is called again.
         this.mListViewEx.DiagnosticManager = DiagnosticManager;
         this.mListViewEx.LogKey = LogKey;
         // Both properties are assigned first, so the list's first fetch queries the current
         // manager and key.
         this.mListViewEx.FillInitial();
      }

      // appends a chunk of logs to the end of the loglist
      public void FillNext()
      {
         this.mListViewEx.FillNext();
      }

      // get all the logs
      public void FillAll()
      {
         this.mListViewEx.FillAll();
      }

      /// <summary>
      /// Activation loads nothing. Rows arrive only through the Fill methods.
      /// </summary>
      public override void ViewActivated()
      {
      }

      #region Component Designer generated code
      /// <summary>
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
         System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(LogViewControl));
         this.mListViewEx = new LogList();
         this.columnHeaderEx1 = new EvteTo.CustomControls.ColumnHeaderEx();
         this.SuspendLayout();
         // 
         // mListViewEx
         // 
         this.mListViewEx.AccessibleDescription = resources.GetString("mListViewEx.AccessibleDescription");
         this.mListViewEx.AccessibleName = resources.GetString("mListViewEx.AccessibleName");
         this.mListViewEx.Alignment = ((System.Windows.Forms.ListViewAlignment)(resources.GetObject("mListViewEx.Alignment")));
         this.mListViewEx.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("mListViewEx.Anchor")));
         this.mListViewEx.AntiAliasedText = false;
         this.mListViewEx.AutoResizeVertical = false;
         this.mListViewEx.AutoSize = false;
         this.mListViewEx.BackColor = System.Drawing.Color.White;
         this.mListViewEx.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("mListViewEx.BackgroundImage")));
         this.mListViewEx.BorderStyle = System.Windows.Forms.BorderStyle.None;
         this.mListViewEx.CacheFilteredItems = false;
         this.mListViewEx.CategoryFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.mListViewEx.CenterDraw = true;
         this.mListViewEx.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
                                                                                       this.columnHeaderEx1});
         this.mListViewEx.ColumnsEx.Add(this.columnHeaderEx1);
         this.mListViewEx.DefaultFilterColumns = null;
         this.mListViewEx.DefaultShowFiltering = true;
         this.mListViewEx.DesignProp = true;
         this.mListViewEx.DisplayMessage = "";
         this.mListViewEx.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("mListViewEx.Dock")));
         this.mListViewEx.DoubleBuffer = true;
         this.mListViewEx.DrawGrid = false;
         this.mListViewEx.EnableContextMenu = true;
         this.mListViewEx.Enabled = ((bool)(resources.GetObject("mListViewEx.Enabled")));
         this.mListViewEx.EnableDelete = false;
         this.mListViewEx.EnableDrag = true;
         this.mListViewEx.EnableRename = true;
         this.mListViewEx.EnableSetRedraw = true;
         this.mListViewEx.EnableSubitemSelection = false;
         this.mListViewEx.EndDrag = false;
         this.mListViewEx.EndTrack = false;
         this.mListViewEx.EscapeEdit = false;
         this.mListViewEx.Filtered = true;
         this.mListViewEx.Font = ((System.Drawing.Font)(resources.GetObject("mListViewEx.Font")));
         this.mListViewEx.FullRowSelect = true;
         this.mListViewEx.HeaderColumnsWidthProp = "";
         this.mListViewEx.HeaderControlHeight = 17;
         this.mListViewEx.HeaderDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.normal;
         this.mListViewEx.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("mListViewEx.ImeMode")));
         this.mListViewEx.InsertItems = false;
         this.mListViewEx.IntegralHeight = false;
         this.mListViewEx.ItemHeight = 17;
         this.mListViewEx.LabelWrap = ((bool)(resources.GetObject("mListViewEx.LabelWrap")));
         this.mListViewEx.Loading = false;
         this.mListViewEx.Location = ((System.Drawing.Point)(resources.GetObject("mListViewEx.Location")));
         this.mListViewEx.MaxLengthInlineEditing = 80;
         this.mListViewEx.MultiSelect = true;
         this.mListViewEx.Name = "mListViewEx";
         this.mListViewEx.OwnerDraw = false;
         this.mListViewEx.Path = "";
         this.mListViewEx.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("mListViewEx.RightToLeft")));
         this.mListViewEx.SavePropWhenDestroyed = false;
         this.mListViewEx.SavePropWhenModified = true;
         this.mListViewEx.Size = ((System.Drawing.Size)(resources.GetObject("mListViewEx.Size")));
         this.mListViewEx.SortedColumnProp = "";
         this.mListViewEx.SubitemSelectionIndex = -1;
         this.mListViewEx.TabIndex = ((int)(resources.GetObject("mListViewEx.TabIndex")));
         this.mListViewEx.Text = resources.GetString("mListViewEx.Text");
         this.mListViewEx.UseHeaderFont = true;
         this.mListViewEx.View = System.Windows.Forms.View.Details;
         this.mListViewEx.Visible = ((bool)(resources.GetObject("mListViewEx.Visible")));
         // 
         // columnHeaderEx1
         // 
         this.columnHeaderEx1.AllowDuplicateText = true;
         this.columnHeaderEx1.AntiAliasedText = false;
         this.columnHeaderEx1.CanDrag = true;
         this.columnHeaderEx1.CanEdit = false;
         this.columnHeaderEx1.CanResize = true;
         this.columnHeaderEx1.CanSort = true;
         this.columnHeaderEx1.ColumnImage = null;
         this.columnHeaderEx1.ColumnImageCount = 1;
         this.columnHeaderEx1.ColumnImageCountEx = 1;
         this.columnHeaderEx1.ColumnImageEx = null;
         this.columnHeaderEx1.ColumnStyle = EvteTo.CustomControls.ColumnStyle.charText;
         this.columnHeaderEx1.Custom = false;
         this.columnHeaderEx1.Disabled = false;
         this.columnHeaderEx1.HeaderImage = null;
         this.columnHeaderEx1.Hidden = false;
         this.columnHeaderEx1.ImageOffset = 4;
         this.columnHeaderEx1.IntegralHeight = false;
         this.columnHeaderEx1.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
         this.columnHeaderEx1.LinkColor = System.Drawing.Color.Blue;
         this.columnHeaderEx1.LinkLabel = false;
         this.columnHeaderEx1.SortOrder = System.Windows.Forms.SortOrder.None;
         this.columnHeaderEx1.Tag = null;
         this.columnHeaderEx1.Text = resources.GetString("columnHeaderEx1.Text");
         this.columnHeaderEx1.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("columnHeaderEx1.TextAlign")));
         this.columnHeaderEx1.TextBoxType = EvteTo.CustomControls.TextBoxType.TextBox;
         this.columnHeaderEx1.TransparentColor = System.Drawing.Color.Empty;
         this.columnHeaderEx1.ValidateValue = false;
         this.columnHeaderEx1.Width = ((int)(resources.GetObject("columnHeaderEx1.Width")));
         this.columnHeaderEx1.WidthEx = 633;
         // 
         // LogViewControl
         // 
         this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
         this.AccessibleName = resources.GetString("$this.AccessibleName");
         this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
         this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
         this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
         this.BackColor = System.Drawing.SystemColors.Window;
         this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
         this.Controls.Add(this.mListViewEx);
         this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
         this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
         this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
         this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
         this.Name = "LogViewControl";
         this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
         this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
         this.ResumeLayout(false);

      }
      #endregion

      #region public methods
      public void CancelLoading()
      {
         // Calling this when there is no list does nothing and does not throw.
         if(this.mListViewEx != null)
         {
            this.mListViewEx.CancelLoading();
         }
      }
      #endregion
   }
}
