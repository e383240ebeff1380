/*
 * A WinForms view that lists the server's diagnostic log descriptors in a drop-down and shows the
 * chosen plain-format log in a LogViewControl. The list is refilled from
 * DiagnosticManager.QueryDescriptions when the view first becomes active, each time the drop-down
 * opens, and after the context's service changes. Choosing an entry calls DisplayPlainLog, which
 * starts FillInitial; More and Show All load further text with FillNext or FillAll. While a load
 * runs, Show All works as a Cancel button, and the FillLogViewCompleted event ends that mode.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using QuabeVia;
using QuabeVia.Utils;
using EvteTo.Vim.Ui.Framework;
using VpxClient.Admin;
using VpxClient.Common;
using VpxClientCommon;
using VpxClientCommon.Util;
using Localization = VpxClient.Common.Localization;

namespace VpxClient.Host.SystemLog
{
   public class SystemLogs : VpxClientCommon.ViewData
   {
      private ImageList imageList1;
      private LogViewControl mLogViewControl;
      private ComboBox mComboBoxLogs;
      private Label mLabelNoPermisson;
      private Button mButtonMore;
      private Button mButtonShowAll;
      /// <summary>
      /// True while a fill is running; mButtonShowAll_Click reads it to choose between cancelling
      /// and loading everything, and RefreshStates clears it.
      /// </summary>
      private bool mLogFetchingLoopFlag;
      /// <summary>
      /// DisplayLog compares each descriptor's Format_ with this name, so only plain-format logs
      /// are ever shown.
      /// </summary>
      private readonly static string FORMAT_PLAIN = TypeOps.ServerGivenEnumName(Vmomi.DiagnosticManager.LogDescriptor.Format.plain);
      /// <summary>
      /// Copies the no-permission label's visibility after the last query; ShowSysLogControls uses
      /// it to pick which control follows the filter's visibility.
      /// </summary>
      private bool mLabelNoPermissonIsDefault = true;
      /// <summary>
      /// Starts true so the first RefreshManagedObjectRelatedData fills the list; the VimContext
      /// setter sets it again when the service changes.
      /// </summary>
      private bool mNeedsRefresh = true;
      /// <summary>
      /// The descriptor last loaded; DisplayPlainLog does nothing when the same descriptor is
      /// selected again.
      /// </summary>
      private Vmomi.DiagnosticManager.LogDescriptor mLogDescriptor;
      private IContainer components;

      private void InitializeComponent()
      {
         this.components = new System.ComponentModel.Container();
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SystemLogs));
         this.imageList1 = new System.Windows.Forms.ImageList(this.components);
         this.mComboBoxLogs = new System.Windows.Forms.ComboBox();
         this.mLabelNoPermisson = new System.Windows.Forms.Label();
         this.mButtonMore = new System.Windows.Forms.Button();
         this.mButtonShowAll = new System.Windows.Forms.Button();
         this.mLogViewControl = new global::VpxClient.Host.SystemLog.LogViewControl();
         this.SuspendLayout();
         // 
         // imageList1
         // 
         this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
         this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
         this.imageList1.Images.SetKeyName(0, "");
         // 
         // mComboBoxLogs
         // 
         this.mComboBoxLogs.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         resources.ApplyResources(this.mComboBoxLogs, "mComboBoxLogs");
         this.mComboBoxLogs.Name = "mComboBoxLogs";
         this.mComboBoxLogs.SelectedIndexChanged += new System.EventHandler(this.mComboBoxLogs_SelectedIndexChanged);
         this.mComboBoxLogs.DropDown += new System.EventHandler(this.mComboBoxLogs_DropDown);
         // 
         // mLabelNoPermisson
         // 
         resources.ApplyResources(this.mLabelNoPermisson, "mLabelNoPermisson");
         this.mLabelNoPermisson.Name = "mLabelNoPermisson";
         // 
         // mButtonMore
         // 
         resources.ApplyResources(this.mButtonMore, "mButtonMore");
         this.mButtonMore.BackColor = System.Drawing.SystemColors.Control;
         this.mButtonMore.Name = "mButtonMore";
         this.mButtonMore.UseVisualStyleBackColor = false;
         this.mButtonMore.Click += new System.EventHandler(this.mButtonMore_Click);
         // 
         // mButtonShowAll
         // 
         resources.ApplyResources(this.mButtonShowAll, "mButtonShowAll");
         this.mButtonShowAll.BackColor = System.Drawing.SystemColors.Control;
         this.mButtonShowAll.Name = "mButtonShowAll";
         this.mButtonShowAll.UseVisualStyleBackColor = false;
         this.mButtonShowAll.Click += new System.EventHandler(this.mButtonShowAll_Click);
         // 
         // mLogViewControl
         // 
         this.mLogViewControl.Active = false;
         this.mLogViewControl.AutoArrangeButtons = true;
         this.mLogViewControl.BackColor = System.Drawing.SystemColors.Control;
         this.mLogViewControl.BorderColor = System.Drawing.SystemColors.ControlDark;
         this.mLogViewControl.BottomSeparator = false;
         this.mLogViewControl.ButtonsStartPosition = new System.Drawing.Point(4, 6);
         this.mLogViewControl.ButtonTextOptions = EvteTo.CustomControls.ButtonTextOptions.TextAbove;
         this.mLogViewControl.CanHideToolbar = true;
         this.mLogViewControl.CanShowButtonsTextOptions = true;
         this.mLogViewControl.Content = this.mLogViewControl;
         this.mLogViewControl.ControlIndex = 0;
         this.mLogViewControl.DiagnosticManager = null;
         resources.ApplyResources(this.mLogViewControl, "mLogViewControl");
         this.mLogViewControl.DockPaddingExtend = 6;
         this.mLogViewControl.GapBetweenButtons = 4;
         this.mLogViewControl.HasBorder = false;
         this.mLogViewControl.InsertControl = false;
         this.mLogViewControl.LeftSeparator = false;
         this.mLogViewControl.LogKey = "";
         this.mLogViewControl.Name = "mLogViewControl";
         this.mLogViewControl.Owner = null;
         this.mLogViewControl.RightSeparator = false;
         this.mLogViewControl.Serializable = false;
         this.mLogViewControl.SlidingBtnText = "";
         this.mLogViewControl.StyleEx = 0L;
         this.mLogViewControl.TabStyleButtons = false;
         this.mLogViewControl.ToolbarProp = "";
         this.mLogViewControl.TopSeparator = false;
         this.mLogViewControl.ViewID = EvteTo.CustomControls.ViewID.VPNV_VIEW_SNAPSHOT;
         this.mLogViewControl.ViewType = EvteTo.CustomControls.ViewType.VPNV_VIEW_MODELESS;
         this.mLogViewControl.VimContext = null;
         // 
         // SystemLogs
         // 
         this.BackColor = System.Drawing.SystemColors.Window;
         this.BorderColor = System.Drawing.SystemColors.Window;
         this.Controls.Add(this.mButtonShowAll);
         this.Controls.Add(this.mButtonMore);
         this.Controls.Add(this.mLabelNoPermisson);
         this.Controls.Add(this.mComboBoxLogs);
         this.Controls.Add(this.mLogViewControl);
         resources.ApplyResources(this, "$this");
         this.MinimumSize = new System.Drawing.Size(861, 448);
         this.Name = "SystemLogs";
         this.Views.Add(this.mLogViewControl);
         this.ResumeLayout(false);

      }

      public SystemLogs()
      {
         InitializeComponent();
         mLogViewControl.FilterControl.CanHide = false;
         // Restores the button states whenever the log view reports that a fill has finished.
         mLogViewControl.FillLogViewCompleted += new global::VpxClient.Host.SystemLog.LogViewControl.LogViewFillEventHandler(mLogViewControl_FillLogViewCompleted);
         mButtonShowAll.Text = Localization.Resource.GetString("SystemLog.SystemLogs.ShowAll");
      }

      void mLogViewControl_FillLogViewCompleted(object sender, bool endOfLog)
      {
         // At the end of the log there is nothing more to fetch, so More and Show All are
         // disabled; otherwise they are enabled again.
         if (endOfLog)
         {
            RefreshStates(false);
         }
         else
         {
            RefreshStates(true);
         }

      }

      /// <summary>
      /// Leaves loading mode: clears the flag, changes the Cancel text back to Show All and enables
      /// the combo box; state only decides whether More and Show All are enabled.
      /// </summary>
      private void RefreshStates(bool state)
      {
         mLogFetchingLoopFlag = false;
         mButtonShowAll.Text = Localization.Resource.GetString("SystemLog.SystemLogs.ShowAll");
         mComboBoxLogs.Enabled = true;
         mButtonShowAll.Enabled = state;
         mButtonMore.Enabled = state;
      }

      public override DynamicPropertySpec VimContextSpec
      {
         get
         {
            return new DynamicPropertySpecImpl();
         }
      }

      public override VimContext VimContext
      {
         get
         {
            return base.VimContext;
         }
         set
         {
            // Marks a refresh only when both the old and the new context are non-null and their
            // Service objects are different instances; setting null, or the first context, leaves
            // the flag as it is.
            mNeedsRefresh |= (value != null && VimContext != null && !Object.ReferenceEquals(VimContext.Service, value.Service));
            base.VimContext = value;
         }
      }

      protected override void RefreshManagedObjectRelatedData()
      {
         // The list is refilled at most once for each flagged change, and the flag is cleared
         // afterwards.
         if (mNeedsRefresh)
         {
            PopulateComboBoxLogs();
            mNeedsRefresh = false;
         }
         base.RefreshManagedObjectRelatedData();
      }

      public override void OnFirstVimContext()
      {
         base.OnFirstVimContext();
         // Runs the first-active logic as well, so the drop-down is filled as soon as a context
         // arrives.
         OnFirstActive();
      }

      public override void OnFirstActive()
      {
         base.OnFirstActive();
         PopulateComboBoxLogs();
      }

      public override void Init(Form main, Control parent, long styleEx)
      {
      }

      private void ShowSysLogControls()
      {
         // If the last query was refused, the no-permission label follows the filter's visibility;
         // otherwise the combo box does.
         if (mLabelNoPermissonIsDefault)
         {
            mLabelNoPermisson.Visible = mLogViewControl.FilterControl.Visible;
         }
         else
         {
            mComboBoxLogs.Visible = mLogViewControl.FilterControl.Visible;
         }
      }

      private void PopulateComboBoxLogs()
      {
         // The current text is kept and the handler detached, so clearing and refilling the list
         // does not trigger DisplayLog.
         String selected = mComboBoxLogs.Text;
         mComboBoxLogs.SelectedIndexChanged -= new EventHandler(mComboBoxLogs_SelectedIndexChanged);
         mComboBoxLogs.Items.Clear();
         if (DiagnosticManager != null)
         {
            // If NoPermission is caught, this empty array stays in place and the loop below adds
            // nothing.
            Vmomi.DiagnosticManager.LogDescriptorArray arr = new Vmomi.DiagnosticManager.LogDescriptorArray();
            try
            {
               Cursor.Current = Cursors.WaitCursor;
               mLabelNoPermisson.Visible = false;
               arr = DiagnosticManager.QueryDescriptions(null);
            }
            catch (Vmomi.Fault.NoPermission)
            {
               mLabelNoPermisson.Visible = true;
            }
            finally
            {
               Cursor.Current = Cursors.Arrow;
            }
            mLabelNoPermissonIsDefault = mLabelNoPermisson.Visible;
            foreach (Vmomi.DiagnosticManager.LogDescriptor descriptor in arr)
            {
               mComboBoxLogs.Items.Add(new DescriptorItem(descriptor));
            }
         }
         // Restoring the text while the handler is detached selects the same entry again without
         // reloading it.
         mComboBoxLogs.Text = selected;
         mComboBoxLogs.SelectedIndexChanged += new EventHandler(mComboBoxLogs_SelectedIndexChanged);
         // On the first fill the text is empty, so index 0 is selected; the handler is attached by
         // then, so the first log is loaded.
         if (mComboBoxLogs.Items.Count > 0 && mComboBoxLogs.Text == String.Empty)
         {
            mComboBoxLogs.SelectedIndex = 0;
         }
      }

      [Browsable(false)]
      private Vmomi.DiagnosticManager DiagnosticManager
      {
         get
         {
            // Reads through VimContext.Service, so VimContext must not be null when this is used.
            return VimContext.Service.ServiceInstanceContent.DiagnosticManager;
         }
      }

      public override void ShowFiltering()
      {
         base.ShowFiltering();
         mLogViewControl.ShowFiltering();
         ShowSysLogControls();
      }

      public override void AfterViewActivated()
      {
         if (Parent is AdminPropView)
         {
            ((AdminPropView)Parent).NewViewActivated();
         }
      }

      public override bool CanFilter()
      {
         return false;
      }

      public override bool FilteringVisible()
      {
         return this.mLogViewControl.FilterControl.Visible;
      }

      protected override void Dispose(bool disposing)
      {
         if (disposing && components != null)
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      private Vmomi.DiagnosticManager.LogHeader GetLogHeader(Vmomi.DiagnosticManager.LogDescriptor descriptor, Vmomi.HostSystem host)
      {
         VpxDebug.Assert((null != DiagnosticManager));
         Vmomi.DiagnosticManager.LogHeader retVal = null;
         try
         {
            // Any fault from Browse is traced and then rethrown, so the caller still receives it.
            retVal = DiagnosticManager.Browse(host, descriptor.Key, null, null);
         }
         catch (Exception exc)
         {
            Log.Trace(exc.Message);
            throw;
         }
         return retVal;
      }

      private void mComboBoxLogs_SelectedIndexChanged(object sender, EventArgs e)
      {
         try
         {
            DescriptorItem item = mComboBoxLogs.SelectedItem as DescriptorItem;
            DisplayLog(item);
         }
         catch (Exception exc)
         {
            // A failed load shows the error and takes the view out of loading mode, so the
            // controls are usable again.
            VpxClientCommon.Util.Dialogs.ShowException(exc);
            RefreshStates(true);
         }
      }

      private void DisplayLog(DescriptorItem descriptorItem)
      {
         if (descriptorItem != null)
         {
            Vmomi.DiagnosticManager.LogDescriptor descriptor = descriptorItem.mDescriptor;
            if (descriptor != null)
            {
               // Descriptors in any other format are ignored without a message.
               if (descriptor.Format_ == FORMAT_PLAIN)
               {
                  DisplayPlainLog(descriptor);
               }
            }
         }
      }

      private void DisplayPlainLog(Vmomi.DiagnosticManager.LogDescriptor descriptor)
      {
         try
         {
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            // Selecting the descriptor that is already shown does not reload it.
            if (descriptor != null && descriptor != mLogDescriptor)
            {
               mLogDescriptor = descriptor;
               // Enters loading mode: the combo box and More are disabled, and Show All becomes
               // Cancel until FillLogViewCompleted or an error calls RefreshStates.
               mComboBoxLogs.Enabled = false;
               mButtonMore.Enabled = false;
               mLogFetchingLoopFlag = true;
               mButtonShowAll.Enabled = true;
               mButtonShowAll.Text = Localization.Resource.GetString("SystemLog.SystemLogs.Cancel");
               // The manager and key must be set before FillInitial, which reads them.
               mLogViewControl.DiagnosticManager = DiagnosticManager;
               mLogViewControl.LogKey = descriptor.Key;
               mLogViewControl.FillInitial();
            }
         }
         catch (System.Exception exc)
         {
            // The dialog is titled with the log's label; RefreshStates then leaves loading mode.
            VpxClientCommon.Util.Dialogs.ShowException(exc, descriptor.Info.Label);
            RefreshStates(true);
         }
         finally
         {
            this.Cursor = System.Windows.Forms.Cursors.Default;
         }
      }

      private void mButtonMore_Click(object sender, EventArgs e)
      {
         try
         {
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            mButtonMore.Enabled = false;
            mButtonShowAll.Text = Localization.Resource.GetString("SystemLog.SystemLogs.Cancel");
            mLogFetchingLoopFlag = true;
            mButtonShowAll.Enabled = true;
            mComboBoxLogs.Enabled = false;
            // Loads the next chunk of the current log, using the same loading mode as the first
            // fill.
            mLogViewControl.FillNext();
         }
         catch (Exception exc)
         {
            VpxClientCommon.Util.Dialogs.ShowException(exc);
            RefreshStates(true);
         }
         finally
         {
            this.Cursor = System.Windows.Forms.Cursors.Default;
         }
      }

      private void mButtonShowAll_Click(object sender, EventArgs e)
      {
         // The flag shows a load is running, so this click means Cancel: loading stops and the
         // buttons come back.
         if (mLogFetchingLoopFlag == true)
         {
            //cancel
            mLogViewControl.CancelLoading();
            RefreshStates(true);
            return;
         }
         try
         {
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            mButtonMore.Enabled = false;
            mComboBoxLogs.Enabled = false;
            mLogFetchingLoopFlag = true;
            mButtonShowAll.Text = Localization.Resource.GetString("SystemLog.SystemLogs.Cancel");
            mButtonShowAll.Enabled = true;
            // Loads the rest of the log; the completion event later passes endOfLog, which decides
            // the button states.
            mLogViewControl.FillAll();
         }
         catch (Exception exc)
         {
            VpxClientCommon.Util.Dialogs.ShowException(exc);
            RefreshStates(true);
         }
         finally
         {
            this.Cursor = System.Windows.Forms.Cursors.Default;
         }
      }

      private void ShowException(Exception exception)
      {
         VpxClientCommon.Util.Dialogs.ShowException(exception);
      }

      private void mComboBoxLogs_DropDown(object sender, EventArgs e)
      {
         try
         {
            // The list is queried again on every drop-down so it stays current; errors are shown
            // rather than passed on.
            PopulateComboBoxLogs();
         }
         catch (Exception exc)
         {
            ShowException(exc);
         }
      }
   }
}
