/*
 * Lists the iSCSI adapter's configured send-target servers and lets the user add, edit and remove
 * them through the StorageSystem. Setting iSCSIHba runs InitializePage, which sets the buttons,
 * shows or hides the port-binding warning, rebuilds the list and formats the description label.
 * The description label uses mHost, so Host should be set before iSCSIHba for the label to be
 * formatted. Each change is sent as an asynchronous call that completes in
 * OnSendTargetChangeCompleted, and WaitHandler is told when a change starts and when it ends. An
 * edit is done as a removal followed by an add, with the replacement parked in mPendingAddTargets
 * between the two calls.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

using EvteTo.CustomControls;
using VpxClient.Common.Localization;
using VpxClientCommon.Util;
using VpxClient.HostConfig.DatastoresAndVolumes;
using VpxClient.HostConfig.EthernetVSwitches;

using Vmomi.Host;
using Vmomi;

namespace VpxClient.HostConfig.iSCSIInitiators {
   public class PageiScsiDynamicDiscovery : System.Windows.Forms.UserControl {
      private System.ComponentModel.IContainer components;
      private System.Windows.Forms.Label staticSendTargetsDesc;
      private System.Windows.Forms.Label staticSendTargetsHeader;
      private System.Windows.Forms.Button mAddSendTargetsButton;
      private System.Windows.Forms.Button mEditSendTargetsButton;
      private System.Windows.Forms.Button mRemoveSendTargetsButton;
      private EvteTo.CustomControls.ListViewEx miScsiServerList;
      private EvteTo.CustomControls.ColumnHeaderEx miScsiServerCol;
      /// <summary>
      /// Made visible by ShowWarning when the adapter requires port binding but is not bound to any
      /// port.
      /// </summary>
      private PortBindWarning mWarning;

      private InternetScsiHba miScsiHba;
      /// <summary>
      /// Holds the replacement target for an edit while the removal of the old target is in flight;
      /// null at all other times, and consumed exactly once by OnSendTargetChangeCompleted.
      /// </summary>
      private InternetScsiHba.SendTargetArray mPendingAddTargets;
      private StorageSystem mStorageSystem;
      private HostSystem mHost;

      /// <summary>
      /// Edit and remove start disabled; miScsiServerList_SelectedIndexChanged enables them once a
      /// selection exists.
      /// </summary>
      public PageiScsiDynamicDiscovery() {
         InitializeComponent();
         Text = Resource.GetString("iSCSIInitiators.PageiScsiDynamicDiscovery.DynamicDiscovery");
         miScsiServerList.SelectedIndexChanged += new EventHandler(miScsiServerList_SelectedIndexChanged);

         // Delete key support
         miScsiServerList.KeyDown += new KeyEventHandler(miScsiServerList_KeyDown);

         // Set buttons for vmiSCSI
         mEditSendTargetsButton.Enabled = false;
         mRemoveSendTargetsButton.Enabled = false;

         mAddSendTargetsButton.Click += new EventHandler(mAddSendTargetsButton_Click);
         mEditSendTargetsButton.Click += new EventHandler(mEditSendTargetsButton_Click);
         mRemoveSendTargetsButton.Click += new EventHandler(mRemoveSendTargetsButton_Click);
      }

      /// <summary>
      /// Delete runs the same path as the Remove button, including its confirmation prompt, but
      /// only when something is selected; the null sender and args are not read by that handler.
      /// </summary>
      private void miScsiServerList_KeyDown(Object sender, KeyEventArgs e) {
         if (e.KeyData == Keys.Delete) {
            if (miScsiServerList.SelectedItems.Count == 0) {
               return;
            }
            mRemoveSendTargetsButton_Click(null, null);

            // Suppress standard N2N behavior for base list control

            e.Handled = true;
         }
      }
      /// <summary>
      /// Resets the buttons and warning from the current adapter. With no adapter, Add is disabled
      /// and the list is not refilled.
      /// </summary>
      private void InitializePage() {

         bool enAbled = !(null == miScsiHba);
         InternetScsiHba.DiscoveryProperties scssiHbaDiscProp = null;
         mAddSendTargetsButton.Enabled = enAbled;
         mEditSendTargetsButton.Enabled = false;
         mRemoveSendTargetsButton.Enabled = false;

         ShowWarning(false);

         if (enAbled) {

            InternetScsiHba.DiscoveryCapabilities scssiHbaDiscCap = miScsiHba.DiscoveryCapabilities_;
            scssiHbaDiscProp = miScsiHba.DiscoveryProperties_;

            // Add is enabled only when binding is not required or the adapter is bound, and then
            // only if send-targets discovery is enabled on it.
            if (VpxClient.HostConfig.DatastoresAndVolumes.Util.IsPortBindingRequired(miScsiHba) && 
               !VpxClient.HostConfig.DatastoresAndVolumes.Util.IsHybridHBAPortBound(miScsiHba)) {

               //if port binding is supported but adapter is not port bound show warning and disable the 
               //discovery UI.
               ShowWarning(true);
               mAddSendTargetsButton.Enabled = false;
            } else {
               //After a port is bound to a hba, the property values don't 
               //get refreshed properly.
               mAddSendTargetsButton.Enabled = scssiHbaDiscProp.SendTargetsDiscoveryEnabled;
            }

            // FillSendTargetsFields makes a selection, so the edit and remove states cleared above
            // are restored through the selection-change handler when the list raises that event.
            FillSendTargetsFields();
         }

         String supportedTypes = getSupportedLocationTypes();
         // When no address types can be worked out (no host or no adapter), the label keeps the
         // text it was given by the resources.
         if (supportedTypes != String.Empty) {
            this.staticSendTargetsDesc.Text = String.Format(Resource.GetString("PageiScsiDynamicDiscovery.staticSendTargetsDesc.Text"), supportedTypes);
         }

      }

      /// <summary>
      /// Rebuilds the list from ConfiguredSendTarget and reselects the previously selected server
      /// by address and port, falling back to the first row.
      /// </summary>
      private void FillSendTargetsFields() {
         int index = 0;
         string ipAddress;
         ListViewItem item;
         InternetScsiHba.SendTarget oldTarget = null;
         ItemInfo selItem;
         InternetScsiHba.SendTarget existingTarget;

         // Keep the address and port of the selected item to select it again
         if (0 < miScsiServerList.SelectedItems.Count) {
            // The address and port are copied out because RemoveItems below drops the old items
            // before the match is made.
            selItem = miScsiServerList.SelectedItems[0].Tag as ItemInfo;
            existingTarget = selItem.Tag as InternetScsiHba.SendTarget;
            oldTarget = new InternetScsiHba.SendTarget();
            oldTarget.Address = existingTarget.Address;
            oldTarget.Port = existingTarget.Port;
         }

         miScsiServerList.RemoveItems(false);
         foreach (InternetScsiHba.SendTarget target in (QuabeVia.ArrayObject)miScsiHba.ConfiguredSendTarget) {
            if (target.Port != null && (target.Port != 0)) {
               ipAddress = string.Format("{0}:{1}", target.Address, target.Port);
            } else {
               ipAddress = string.Format("{0}:{1}", target.Address, Util.DEFAULT_TARGET_PORT);
            }
            item = new ListViewItem();
            miScsiServerList.SetItemTag(item, target);

            miScsiServerList.AddSimpleTextSubItem(item, "", 0, ipAddress);
            miScsiServerList.Items.Add(item);
            if (null != oldTarget) {
               if ((target.Address == oldTarget.Address) && (target.Port == oldTarget.Port)) {
                  // If several rows match, the last one wins, since index is overwritten on each
                  // match.
                  index = miScsiServerList.Items.Count - 1;
               }
            }
            // Fit to new item height ...
            miScsiServerList.StretchColumnToTextWidth(miScsiServerCol, ipAddress);
         }

         // Even if there isn't any item earlier selected we will 
         // select the only item whenever there is some item available in the list
         if (0 < miScsiServerList.Items.Count) {
            // index stays 0 when nothing matched, so the first row is selected.
            miScsiServerList.Items[index].Selected = true;
         }
      }

      protected override void Dispose(bool disposing) {
         if (disposing && (components != null)) {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      #region Component Designer generated code

      /// <summary> 
      /// Required method for Designer support - do not modify 
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent() {
         this.components = new System.ComponentModel.Container();
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PageiScsiDynamicDiscovery));
         this.miScsiServerList = new EvteTo.CustomControls.ListViewEx();
         this.miScsiServerCol = new EvteTo.CustomControls.ColumnHeaderEx();
         this.mWarning = new PortBindWarning();
         this.staticSendTargetsDesc = new System.Windows.Forms.Label();
         this.staticSendTargetsHeader = new System.Windows.Forms.Label();
         this.mAddSendTargetsButton = new System.Windows.Forms.Button();
         this.mEditSendTargetsButton = new System.Windows.Forms.Button();
         this.mRemoveSendTargetsButton = new System.Windows.Forms.Button();
         System.Windows.Forms.TableLayoutPanel layoutPanel = new System.Windows.Forms.TableLayoutPanel();
         layoutPanel.SuspendLayout();
         this.SuspendLayout();
         // 
         // layoutPanel
         // 
         resources.ApplyResources(layoutPanel, "layoutPanel");
         layoutPanel.Controls.Add(this.miScsiServerList, 0, 0);
         layoutPanel.Controls.Add(this.mWarning, 0, 1);
         layoutPanel.Name = "layoutPanel";
         layoutPanel.TabStop = true;
         // 
         // miScsiServerList
         // 
         this.miScsiServerList.AllowColumnReorder = true;
         this.miScsiServerList.AlwaysFireBeforeAfterSelectEvent = false;
         this.miScsiServerList.ApplyMultiSelectionChanges = false;
         this.miScsiServerList.AntiAliasedText = false;
         this.miScsiServerList.AutoResizeVertical = false;
         this.miScsiServerList.AutoSizeColumn = false;
         this.miScsiServerList.AutoSizeLastCol = false;
         this.miScsiServerList.BackColor = System.Drawing.Color.White;
         this.miScsiServerList.CacheFilteredItems = false;
         this.miScsiServerList.CanSelectColumn = true;
         this.miScsiServerList.CanSelectSubItem = true;
         this.miScsiServerList.CanShowHeaderContextMenu = true;
         this.miScsiServerList.CenterDraw = true;
         this.miScsiServerList.CategoryFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.miScsiServerList.ChangeSelectionOnRightClick = true;
         this.miScsiServerList.CollapseExpandColumn = null;
         this.miScsiServerList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.miScsiServerCol});
         this.miScsiServerList.ColumnsEx.Add(this.miScsiServerCol);
         this.miScsiServerList.ComboBoxAutoSuggest = false;
         this.miScsiServerList.DefaultFilterColumns = null;
         this.miScsiServerList.DefaultImageColumn = 0;
         this.miScsiServerList.DefaultImageColumnIndex = -1;
         this.miScsiServerList.DefaultInlineEditColumnIndex = -1;
         this.miScsiServerList.DefaultShowFiltering = false;
         this.miScsiServerList.DesignProp = true;
         this.miScsiServerList.DisplayMessage = "";
         resources.ApplyResources(this.miScsiServerList, "miScsiServerList");
         this.miScsiServerList.DoubleBuffer = true;
         this.miScsiServerList.DrawGrid = false;
         this.miScsiServerList.EnableClipboardCopying = true;
         this.miScsiServerList.EnableContextMenu = true;
         this.miScsiServerList.EnableDelete = false;
         this.miScsiServerList.EnableDrag = true;
         this.miScsiServerList.EnableRename = true;
         this.miScsiServerList.EnableSetRedraw = true;
         this.miScsiServerList.EnableShowInView = false;
         this.miScsiServerList.EnableShowInViewColor = false;
         this.miScsiServerList.EnableSubitemSelection = false;
         this.miScsiServerList.EndDrag = false;
         this.miScsiServerList.EndTrack = false;
         this.miScsiServerList.EscapeEdit = false;
         this.miScsiServerList.FullRowSelect = true;
         this.miScsiServerList.HasEmbeddedControls = false;
         this.miScsiServerList.HasFilterControl = false;
         this.miScsiServerList.HeaderColumnsWidthProp = "";
         this.miScsiServerList.HeaderControlHeight = 17;
         this.miScsiServerList.HeaderControlIntegral = 1;
         this.miScsiServerList.HeaderDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.None;
         this.miScsiServerList.InitialExpandState = true;
         this.miScsiServerList.InsertItems = false;
         this.miScsiServerList.IntegralHeight = false;
         this.miScsiServerList.ItemHeight = 17;
         this.miScsiServerList.Loading = false;
         this.miScsiServerList.MatrixView = false;
         this.miScsiServerList.MaxLengthInlineEditing = 80;
         this.miScsiServerList.MultiSelect = true;
         this.miScsiServerList.Name = "miScsiServerList";
         this.miScsiServerList.PropagateCheckboxStates = true;
         this.miScsiServerList.RemoveSelectionOnClick = true;
         this.miScsiServerList.RemovingItems = false;
         this.miScsiServerList.SavePropWhenDestroyed = false;
         this.miScsiServerList.SavePropWhenModified = true;
         this.miScsiServerList.ShowLines = false;
         this.miScsiServerList.SortedColumnProp = "";
         this.miScsiServerList.SubitemSelectionIndex = -1;
         this.miScsiServerList.TopLevelContextMenu = true;
         this.miScsiServerList.UseCompatibleStateImageBehavior = false;
         this.miScsiServerList.UseDefaultLinkColor = true;
         this.miScsiServerList.UseHeaderFont = true;
         this.miScsiServerList.UseInitialExpandState = true;
         this.miScsiServerList.View = System.Windows.Forms.View.Details;
         // 
         // miScsiServerCol
         // 
         this.miScsiServerCol.AllowDuplicateText = true;
         this.miScsiServerCol.AntiAliasedText = false;
         this.miScsiServerCol.CanCollapseExpand = false;
         this.miScsiServerCol.CanDisposeFont = true;
         this.miScsiServerCol.CanDrag = true;
         this.miScsiServerCol.CanEdit = false;
         this.miScsiServerCol.CanEditMultiSelect = false;
         this.miScsiServerCol.CanResize = true;
         this.miScsiServerCol.CanShowHide = true;
         this.miScsiServerCol.CanSort = true;
         this.miScsiServerCol.CheckBoxImage = null;
         this.miScsiServerCol.CheckBoxImageCount = 5;
         this.miScsiServerCol.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Unchecked;
         this.miScsiServerCol.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.miScsiServerCol.CollapseExpandImage = null;
         this.miScsiServerCol.CollapseExpandImageCount = 1;
         this.miScsiServerCol.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.miScsiServerCol.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.None;
         this.miScsiServerCol.ColumnImage = null;
         this.miScsiServerCol.ColumnImageCount = 1;
         this.miScsiServerCol.ColumnImageCountEx = 1;
         this.miScsiServerCol.ColumnImageEx = null;
         this.miScsiServerCol.ColumnStyle = EvteTo.CustomControls.ColumnStyle.BulletText;
         this.miScsiServerCol.Custom = false;
         this.miScsiServerCol.Disabled = false;
         this.miScsiServerCol.HasCheckBox = false;
         this.miScsiServerCol.HasMultiLineText = false;
         this.miScsiServerCol.HasRadioButton = false;
         this.miScsiServerCol.HdrColumnImageCount = 1;
         this.miScsiServerCol.HdrImageIndex = 0;
         this.miScsiServerCol.HeaderImage = null;
         this.miScsiServerCol.Hidden = false;
         this.miScsiServerCol.ImageOffset = 4;
         this.miScsiServerCol.IntegralHeight = false;
         this.miScsiServerCol.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
         this.miScsiServerCol.LinkColor = System.Drawing.Color.Blue;
         this.miScsiServerCol.LinkLabel = false;
         this.miScsiServerCol.RadioButtonImage = null;
         this.miScsiServerCol.RadioButtonImageCount = 4;
         this.miScsiServerCol.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.miScsiServerCol.Selected = false;
         this.miScsiServerCol.SortOrder = System.Windows.Forms.SortOrder.None;
         this.miScsiServerCol.TagEx = null;
         resources.ApplyResources(this.miScsiServerCol, "miScsiServerCol");
         this.miScsiServerCol.TextBoxType = EvteTo.CustomControls.TextBoxType.TextBox;
         this.miScsiServerCol.TextEx = "";
         this.miScsiServerCol.TextWrap = false;
         this.miScsiServerCol.ToolTip = null;
         this.miScsiServerCol.TransparentColor = System.Drawing.Color.Empty;
         this.miScsiServerCol.ValidateValue = false;
         this.miScsiServerCol.WidthEx = 400;
         // 
         // mWarning
         // 
         resources.ApplyResources(this.mWarning, "mWarning");
         this.mWarning.Name = "mWarning";
         this.mWarning.TabStop = false;
         // 
         // staticSendTargetsDesc
         // 
         resources.ApplyResources(this.staticSendTargetsDesc, "staticSendTargetsDesc");
         this.staticSendTargetsDesc.Name = "staticSendTargetsDesc";
         // 
         // staticSendTargetsHeader
         // 
         resources.ApplyResources(this.staticSendTargetsHeader, "staticSendTargetsHeader");
         this.staticSendTargetsHeader.Name = "staticSendTargetsHeader";
         // 
         // mAddSendTargetsButton
         // 
         resources.ApplyResources(this.mAddSendTargetsButton, "mAddSendTargetsButton");
         this.mAddSendTargetsButton.Name = "mAddSendTargetsButton";
         // 
         // mEditSendTargetsButton
         // 
         resources.ApplyResources(this.mEditSendTargetsButton, "mEditSendTargetsButton");
         this.mEditSendTargetsButton.Name = "mEditSendTargetsButton";
         // 
         // mRemoveSendTargetsButton
         // 
         resources.ApplyResources(this.mRemoveSendTargetsButton, "mRemoveSendTargetsButton");
         this.mRemoveSendTargetsButton.Name = "mRemoveSendTargetsButton";
         // 
         // PageiScsiDynamicDiscovery
         // 
         this.Controls.Add(layoutPanel);
         this.Controls.Add(this.mRemoveSendTargetsButton);
         this.Controls.Add(this.mEditSendTargetsButton);
         this.Controls.Add(this.mAddSendTargetsButton);
         this.Controls.Add(this.staticSendTargetsDesc);
         this.Controls.Add(this.staticSendTargetsHeader);
         this.Name = "PageiScsiDynamicDiscovery";
         resources.ApplyResources(this, "$this");
         layoutPanel.ResumeLayout(false);
         this.ResumeLayout(false);

      }

      #endregion
      /// <summary>
      /// Wrapping the visibility change in Suspend/ResumeLayout makes the layout reflow once.
      /// </summary>
      private void ShowWarning(bool show) {
         SuspendLayout();
         mWarning.Visible = show;
         ResumeLayout();
      }

      // Update the edit and remove buttons for the new selection
      private void miScsiServerList_SelectedIndexChanged(object sender, EventArgs e) {

         // Edit needs exactly one selected row, discovery enabled, and either no binding
         // requirement or a bound adapter. Remove needs at least one selected row and discovery
         // enabled, with no binding check.
         int selectCount = miScsiServerList.SelectedIndices.Count;

        
         //determine if port binding is required by the hba
         bool bBindingSupported = VpxClient.HostConfig.DatastoresAndVolumes.Util.IsPortBindingRequired(miScsiHba);
         //determine if hba if bound to atleast one port.
         bool bIsHBABoundToPort = (null != miScsiHba) && VpxClient.HostConfig.DatastoresAndVolumes.Util.IsHybridHBAPortBound(miScsiHba);

         //Send targets discovery is enabled on the Internet SCSI HBA
         bool bIsHBAEnabled = (null != miScsiHba) &&
            (null != miScsiHba.DiscoveryProperties_) &&
            (miScsiHba.DiscoveryProperties_.SendTargetsDiscoveryEnabled);
         //If port binding is required ->Enable edit only if the HBA is bound to atleast one port.
         //Enable it iff only one item in the list has been selected
         mEditSendTargetsButton.Enabled = (1 == selectCount) && bIsHBAEnabled &&
            ((!bBindingSupported) || bIsHBABoundToPort);

         //Enable remove iff at least one item in the list has been selected
         mRemoveSendTargetsButton.Enabled = ( 0 < selectCount) && bIsHBAEnabled;
         

      }

      /// <summary>
      /// Completion callback for every add and remove call. Errors are shown and mark the change as
      /// failed. If an edit's replacement is pending, it is sent as a new add call; otherwise
      /// WaitHandler is told that the wait is over.
      /// </summary>
      private void OnSendTargetChangeCompleted(QuabeVia.MethodInvocation method) {
         bool targetChanged = true;
         if (null != method.Error) {
            targetChanged = false;
            Dialogs.ShowException(method.Error);
         }
         if (null != mPendingAddTargets) {
            // The field is cleared before the add is issued, so the add's own completion takes the
            // else branch and ends the wait instead of adding again.
            InternetScsiHba.SendTargetArray mPendingTargets = mPendingAddTargets;
            mPendingAddTargets = null;

            // Add the edited target after the old one was removed

            mStorageSystem.AddInternetScsiSendTargets(miScsiHba.Device, mPendingTargets,
                  new QuabeVia.MethodInvocationReturnHandler(OnSendTargetChangeCompleted));

         } else {
            if (null != WaitHandler) {
               // The second argument reflects only the last call in the chain; for an edit, that
               // is the add.
               WaitHandler(false, targetChanged);
            }
         }
      }
            
      // --------- Static Send Targets. ---------------

      private void mAddSendTargetsButton_Click(object sender, EventArgs e) {
         try {
            // ignore if the cursor is already waiting for a response
            if (Cursors.WaitCursor == Cursor) {
               return;
            }
            DialogResult editResp;
            InternetScsiHba.SendTarget newTarget = null;
            // Target is read inside the using block, before the dialog is disposed.
            using (FormEditSendTargets newTargetDialog = new FormEditSendTargets(mStorageSystem, miScsiHba, mHost)) {
               newTargetDialog.WaitHandler = WaitHandler;
               newTargetDialog.Target = null;
               editResp = newTargetDialog.ShowDialog(this);
               newTarget = newTargetDialog.Target;
            }
            if (DialogResult.OK == editResp) {
               // Lets pending window messages run, such as repainting after the dialog closes,
               // before the server call is made.
               Application.DoEvents();
               InternetScsiHba.SendTargetArray newTargets = new InternetScsiHba.SendTargetArray();
               newTargets.Append(newTarget);

               // Actual server addition of target
               mStorageSystem.AddInternetScsiSendTargets(miScsiHba.Device, newTargets,
                  new QuabeVia.MethodInvocationReturnHandler(OnSendTargetChangeCompleted));
               // Signals the start of the wait; OnSendTargetChangeCompleted signals its end.
               if (null != WaitHandler) {
                  WaitHandler(true, false);
               }
            }
         } catch (Exception ex) {
            Dialogs.ShowException(ex);
         }
      }

      private void mEditSendTargetsButton_Click(object sender, EventArgs e) {
         try {
            // ignore if the cursor is already waiting for a response
            if (Cursors.WaitCursor == Cursor) {
               return;
            }
            DialogResult editResp;
            InternetScsiHba.SendTarget newTarget = null;
            // Edit is enabled only with exactly one row selected, so row 0 is the row being
            // edited.
            ItemInfo selItem = miScsiServerList.SelectedItems[0].Tag as ItemInfo;
            if (null == selItem) {
               return;
            }
            FormEditSendTargets dlg = new FormEditSendTargets(mStorageSystem, miScsiHba, mHost);
            dlg.WaitHandler = WaitHandler;
            dlg.Target = selItem.Tag as InternetScsiHba.SendTarget;
            editResp = dlg.ShowDialog(this);
            // Nothing is sent when the dialog is cancelled or when TargetPropChanged reports that
            // no property changed.
            if ((DialogResult.OK == editResp) && dlg.TargetPropChanged()) {
               newTarget = dlg.Target;
               Application.DoEvents();

               InternetScsiHba.SendTargetArray oldTargets = new InternetScsiHba.SendTargetArray();
               InternetScsiHba.SendTargetArray newTargets = new InternetScsiHba.SendTargetArray();
               oldTargets.Append(selItem.Tag as InternetScsiHba.SendTarget);
               newTargets.Append(newTarget);

               // Actual server updates 
               Cursor.Current = Cursors.WaitCursor;
               // The replacement must be stored before the removal is issued, because the
               // removal's callback looks for it to start the add.
               mPendingAddTargets = newTargets;
               mStorageSystem.RemoveInternetScsiSendTargets(miScsiHba.Device, oldTargets,
                  new QuabeVia.MethodInvocationReturnHandler(OnSendTargetChangeCompleted));
               // The wait cursor covers only the dispatch of the call; the call itself completes
               // later, in the callback.
               Cursor.Current = Cursors.Default;

               if (null != WaitHandler) {
                  WaitHandler(true, false);
               }
            }
         } catch (Exception ex) {
            Dialogs.ShowException(ex);
         }
      }

      private void mRemoveSendTargetsButton_Click(object sender, EventArgs e) {
         try {
            // ignore if the cursor is already waiting for a response
            if (Cursors.WaitCursor == Cursor) {
               return;
            }
            // The user confirms first; declining sends nothing and starts no wait.
            if (!Util.ShowTargetRemoveWarning()) {
               return;
            }
            VpxDebug.Assert(0 < miScsiServerList.SelectedItems.Count, "Remove button should be disabled unless an item is selected in the list");

            InternetScsiHba.SendTargetArray removeTargets = new InternetScsiHba.SendTargetArray();
            // All selected rows are collected into one removal request; rows whose tag does not
            // wrap a SendTarget are skipped.
            foreach (ListViewItem item in miScsiServerList.SelectedItems) {
               ItemInfo info = item.Tag as ItemInfo;
               if (null != info && info.Tag is InternetScsiHba.SendTarget) {
                  removeTargets.Append(info.Tag as InternetScsiHba.SendTarget);
               }
            }
            // If no usable targets were found, no call is made and WaitHandler is not notified.
            if (0 < removeTargets.Count) {
               
               // Actual server removal
               Cursor.Current = Cursors.WaitCursor;
               mStorageSystem.RemoveInternetScsiSendTargets(miScsiHba.Device, removeTargets,
                  new QuabeVia.MethodInvocationReturnHandler(OnSendTargetChangeCompleted));
               Cursor.Current = Cursors.Default;
               if (null != WaitHandler) {
                  WaitHandler(true, false);
               }
            }
         } catch (Exception ex) {
            Dialogs.ShowException(ex);
         }
      }

      // ----------------------------------------------
      public FormiScsiInitiatorProps.SetWaitModeHandler WaitHandler;
      public InternetScsiHba iSCSIHba {
         get {
            return miScsiHba;
         }
         // Assigning the adapter refreshes the whole page through InitializePage.
         set {
            miScsiHba = value;
            InitializePage();
         }
      }

      public StorageSystem StorageSystem {
         get {
            return mStorageSystem;
         }
         set {
            mStorageSystem = value;
         }
      }

      public HostSystem Host {
         set {
            mHost = value;
         }
      }

      /// <summary>
      /// Returns the address-type text for the description label, or an empty string when the host
      /// or adapter is unset.
      /// </summary>
      private String getSupportedLocationTypes() {
         if (null == mHost || null == miScsiHba) {
            return String.Empty;
         }

         Vmomi.Host.NetworkInfo netInfo = null;
         Vmomi.Host.NetCapabilities netCaps = null;
         Util.InitNetworkingInfo(mHost, out netInfo, out netCaps);
         VpxClient.HostConfig.EthernetVSwitches.Util.NetworkAddressType type = Util.GetNetworkAddressType(miScsiHba, netInfo, netCaps);
         EvteTo.CustomControls.Util.NetworkAddressType deviceAddressType;
         switch (type) {
            case VpxClient.HostConfig.EthernetVSwitches.Util.NetworkAddressType.IPv4:
               deviceAddressType = EvteTo.CustomControls.Util.NetworkAddressType.IPv4;
               break;
            case VpxClient.HostConfig.EthernetVSwitches.Util.NetworkAddressType.IPv6:
               deviceAddressType = EvteTo.CustomControls.Util.NetworkAddressType.IPv6;
               break;
            default:
               // Any type other than IPv4 or IPv6 maps to FullySupported.
               deviceAddressType = EvteTo.CustomControls.Util.NetworkAddressType.FullySupported;
               break;
         }
         // A null capability counts as false, so the Hostname flag is added only when the adapter
         // explicitly allows host names as target addresses.
         if (miScsiHba.IpCapabilities.HostNameAsTargetAddress ?? false) {
            deviceAddressType |= EvteTo.CustomControls.Util.NetworkAddressType.Hostname;
         }
         return VpxClient.HostConfig.iSCSIInitiators.Util.GetSupportedAddressTypes(deviceAddressType);
      }

      /// <summary>
      /// Only the getter is overridden; it returns the parent's cursor, which is what the click
      /// handlers compare against the wait cursor.
      /// </summary>
      public override Cursor Cursor {
         get {
            return this.Parent.Cursor;
         }
      }
   }
}
