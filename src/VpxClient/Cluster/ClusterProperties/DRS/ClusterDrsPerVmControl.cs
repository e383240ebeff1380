/*
 * Hosts a per-VM view and a checkbox that is bound to the editor's AllowVMOverrides state, plus an
 * info panel. The panel is shown only when overrides are off and the editor reports FT VMs. Attach
 * must run before the control loads, since OnLoad reads mEditor and fills the list. Toggling the
 * checkbox turns all non-FT VMs in the list on or off and updates the panel the same way.
 */
#region Using directives

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using QuabeVia;
using VpxClient.Cluster.ClusterProperties.DAS;
using VpxClient.Common;
using VpxClient.Common.ControlBinding;
using VpxClient.Common.Localization;
using VpxClient.Common.Util;

#endregion

namespace VpxClient.Cluster.ClusterProperties.DRS {
   internal class ClusterDrsPerVmControl : UserControl {
      private Label staticPageTitle;
      private ImageList mLvImageList;
      private ContextMenu mContextMenuDrsModes;
      private DrsPerVmVewData drsPerVmVewData1;
      private CheckBox mCheckBoxEnableOverrides;
      private IVmAutomationEditor mEditor;
      private ControlBinder mControlBinder = new ControlBinder();
      private System.ComponentModel.IContainer components;
      private Label staticLabelFTVMwarning;
      private Panel mPanelFTWarning;
      private PictureBox mPictureBoxFTWarning;

      public ClusterDrsPerVmControl() {
         InitializeComponent();
         this.mPictureBoxFTWarning.Image =
             VpxClient.Common.Localization.Resource.GetImage("icons/dialogBulletInfo");
      }

      /// <summary>
      /// Connects the list data and the checkbox binding to the editor and sets the panel's
      /// visibility once; OnLoad repeats that check.
      /// </summary>
      public void Attach(IVmAutomationEditor editor) {
         mEditor = editor;

         drsPerVmVewData1.GetListViewData().Attach(editor);
         mControlBinder.Bind(editor.AllowVMOverrides, mCheckBoxEnableOverrides);
         mPanelFTWarning.Visible = !editor.AllowVMOverrides.State && editor.FTVMsPresent;
      }

      public DrsPerVmVewData GetViewData() {
         return drsPerVmVewData1;
      }

      protected override void OnLoad(EventArgs e) {
         base.OnLoad(e);

         mPanelFTWarning.Visible = !mEditor.AllowVMOverrides.State 
                                    && mEditor.FTVMsPresent;
         // Fills the list at load time, after Attach has given it its editor.
         drsPerVmVewData1.GetListViewData().Populate();
      }

      protected override void Dispose(bool disposing) {
         if (disposing && components != null) {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      /// <summary>
      /// Uses the checkbox's new Checked value rather than the editor state, so it also works if
      /// the binding has not yet copied the change back.
      /// </summary>
      private void mCheckBoxEnableOverrides_CheckedChanged(object sender, EventArgs e) {
         drsPerVmVewData1.GetListViewData().EnableAllNonFTVMs(
                                        ((CheckBox)sender).Checked);
         this.mPanelFTWarning.Visible = !((CheckBox)sender).Checked 
                                         && this.mEditor.FTVMsPresent;
      }

      private void InitializeComponent() {
         this.components = new System.ComponentModel.Container();
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ClusterDrsPerVmControl));
         this.staticPageTitle = new System.Windows.Forms.Label();
         this.mContextMenuDrsModes = new System.Windows.Forms.ContextMenu();
         this.mLvImageList = new System.Windows.Forms.ImageList(this.components);
         this.mCheckBoxEnableOverrides = new System.Windows.Forms.CheckBox();
         this.staticLabelFTVMwarning = new System.Windows.Forms.Label();
         this.mPanelFTWarning = new System.Windows.Forms.Panel();
         this.mPictureBoxFTWarning = new System.Windows.Forms.PictureBox();
         this.drsPerVmVewData1 = new VpxClient.Cluster.ClusterProperties.DRS.DrsPerVmVewData();
         this.mPanelFTWarning.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.mPictureBoxFTWarning)).BeginInit();
         this.SuspendLayout();
         // 
         // staticPageTitle
         // 
         resources.ApplyResources(this.staticPageTitle, "staticPageTitle");
         this.staticPageTitle.Name = "staticPageTitle";
         // 
         // mLvImageList
         // 
         this.mLvImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("mLvImageList.ImageStream")));
         this.mLvImageList.TransparentColor = System.Drawing.Color.Transparent;
         this.mLvImageList.Images.SetKeyName(0, "");
         // 
         // mCheckBoxEnableOverrides
         // 
         resources.ApplyResources(this.mCheckBoxEnableOverrides, "mCheckBoxEnableOverrides");
         this.mCheckBoxEnableOverrides.Name = "mCheckBoxEnableOverrides";
         this.mCheckBoxEnableOverrides.UseVisualStyleBackColor = true;
         this.mCheckBoxEnableOverrides.CheckedChanged += new System.EventHandler(this.mCheckBoxEnableOverrides_CheckedChanged);
         // 
         // staticLabelFTVMwarning
         // 
         resources.ApplyResources(this.staticLabelFTVMwarning, "staticLabelFTVMwarning");
         this.staticLabelFTVMwarning.Name = "staticLabelFTVMwarning";
         // 
         // mPanelFTWarning
         // 
         resources.ApplyResources(this.mPanelFTWarning, "mPanelFTWarning");
         this.mPanelFTWarning.Controls.Add(this.mPictureBoxFTWarning);
         this.mPanelFTWarning.Controls.Add(this.staticLabelFTVMwarning);
         this.mPanelFTWarning.Name = "mPanelFTWarning";
         // 
         // mPictureBoxFTWarning
         // 
         resources.ApplyResources(this.mPictureBoxFTWarning, "mPictureBoxFTWarning");
         this.mPictureBoxFTWarning.Name = "mPictureBoxFTWarning";
         this.mPictureBoxFTWarning.TabStop = false;
         // 
         // drsPerVmVewData1
         // 
         this.drsPerVmVewData1.Active = false;
         resources.ApplyResources(this.drsPerVmVewData1, "drsPerVmVewData1");
         this.drsPerVmVewData1.AutoArrangeButtons = true;
         this.drsPerVmVewData1.BackColor = System.Drawing.SystemColors.Control;
         this.drsPerVmVewData1.BorderColor = System.Drawing.SystemColors.ControlDark;
         this.drsPerVmVewData1.BottomSeparator = false;
         this.drsPerVmVewData1.ButtonsStartPosition = new System.Drawing.Point(4, 6);
         this.drsPerVmVewData1.ButtonTextOptions = EvteTo.CustomControls.ButtonTextOptions.Default;
         this.drsPerVmVewData1.CanHideToolbar = true;
         this.drsPerVmVewData1.CanShowButtonsTextOptions = true;
         this.drsPerVmVewData1.Content = this.drsPerVmVewData1;
         this.drsPerVmVewData1.ControlIndex = 0;
         this.drsPerVmVewData1.DockPaddingExtend = 6;
         this.drsPerVmVewData1.GapBetweenButtons = 4;
         this.drsPerVmVewData1.HasBorder = false;
         this.drsPerVmVewData1.InsertControl = false;
         this.drsPerVmVewData1.LeftSeparator = false;
         this.drsPerVmVewData1.Name = "drsPerVmVewData1";
         this.drsPerVmVewData1.Owner = null;
         this.drsPerVmVewData1.RightSeparator = false;
         this.drsPerVmVewData1.Serializable = false;
         this.drsPerVmVewData1.SlidingBtnText = "";
         this.drsPerVmVewData1.StyleEx = 0;
         this.drsPerVmVewData1.TabStyleButtons = false;
         this.drsPerVmVewData1.ToolbarProp = "";
         this.drsPerVmVewData1.TopSeparator = false;
         this.drsPerVmVewData1.ViewID = EvteTo.CustomControls.ViewID.None;
         this.drsPerVmVewData1.ViewType = EvteTo.CustomControls.ViewType.Normal;
         this.drsPerVmVewData1.VimContext = null;
         // 
         // ClusterDrsPerVmControl
         // 
         this.Controls.Add(this.mPanelFTWarning);
         this.Controls.Add(this.mCheckBoxEnableOverrides);
         this.Controls.Add(this.drsPerVmVewData1);
         this.Controls.Add(this.staticPageTitle);
         resources.ApplyResources(this, "$this");
         this.Name = "ClusterDrsPerVmControl";
         this.mPanelFTWarning.ResumeLayout(false);
         ((System.ComponentModel.ISupportInitialize)(this.mPictureBoxFTWarning)).EndInit();
         this.ResumeLayout(false);
         this.PerformLayout();

      }
   }
}
