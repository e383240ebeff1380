/*
 * Wizard page where the user picks which kind of virtual hardware to add. Callers fill the list
 * through AddListViewItem, one item per device page group, with each item tagged with its group.
 * Items that the config editor's limit checker rejects are greyed and given a suffix, but they can
 * still be selected. Selecting an item rechecks the limit, shows the checker's message, raises
 * HardwareTypeSelectionChanged with the group as sender, and enables Next only for allowed types.
 * The selected item's text also becomes the device-type line of the wizard summary.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;

using VpxClient.VMConfig.HWzInternals;
using QuabeVia.Utils;
using VpxClientCommon.WizardFramework;


namespace VpxClient.VMConfig
{
   public class HWzTypePage : TocWzPage {

      // Constructor
      public HWzTypePage () : base ()
      {
         // This constructor leaves mCE null. AddListViewItem and the selection handler both call
         // its LimitChecker, so they need the wizard constructor.
         InitializeComponent ();
      }

      public HWzTypePage (TocWizard myBoss) : base (myBoss)
      {
         InitializeComponent ();
         // The cast throws if the page is hosted by a wizard that is not an HWz. Its owner
         // supplies the limit checker used for every item.
         HWz wizard = (HWz) myBoss;
         mCE = wizard.owner;

         // Suffix appended to the text of items the limit checker disallows.
         m508String = VpxClient.Common.Localization.Resource.GetString ("VMConfig.HWzTypePage.UnAvailable");

         mGroupDepth = 0;
         // Sets the inherited title, subtitle, table-of-contents and summary strings.
         LoadStrings ();
      }

      protected override void OnLoad (EventArgs e)
      {
         base.OnLoad (e);
         // No item is selected when the page first loads, so Next starts disabled.
         mWizard.NextEnabled = false;
      }

      public override void OnActivate ()
      {
         base.OnActivate ();
         // Each time the page is activated, Next follows whether any item is selected.
         mWizard.NextEnabled = (0 != mListViewDeviceTypes.SelectedItems.Count);
      }

      /// <summary>
      /// Subscribers receive the selected item's tag, an IDevicePageGroup, as sender, with empty
      /// event arguments.
      /// </summary>
      public event EventHandler HardwareTypeSelectionChanged {
         add { mHardwareTypeSelectionChanged += value; }
         remove { mHardwareTypeSelectionChanged -= value; }
      }

      protected string m508String = string.Empty;

      public void AddListViewItem (string text, object tag, Image bitmap)
      {
         // The tag must be an IDevicePageGroup; the cast below throws otherwise.
         VpxDebug.Assert (tag is IDevicePageGroup, "Strange tag creating hardware type list item");
         IDevicePageGroup pageGroup = (IDevicePageGroup)tag;

         // Disallowed types are still listed, but greyed, and a text T becomes T followed by
         // m508String.
         bool isAllowed = mCE.LimitChecker.IsDeviceAllowed (pageGroup.DeviceOptionType);

         ListViewItem item = mListViewDeviceTypes.Items.Add (text);
         item.Tag = tag;
         if (!isAllowed) {
            item.Text = text + m508String;
            item.ForeColor = System.Drawing.SystemColors.GrayText;
         }

         if (null != bitmap) {
            // Each bitmap takes a new slot in the image list, and the item stores the returned
            // index. With a null bitmap the item has no icon.
            int imageindex = mImageListDevices.Images.Add (bitmap, Color.Transparent);
            item.ImageIndex = imageindex;
         }
      }

      private void mListViewDeviceTypes_SelectedIndexChanged (object sender, EventArgs e)
      {
         // The list is single-select, so the count here is 0 or 1.
         ListView.SelectedListViewItemCollection collection = mListViewDeviceTypes.SelectedItems;
         if (1 == collection.Count) {
            Object tag = collection [0].Tag;
            // A selected item without a tag is ignored and leaves Next as it was.
            if (null != tag) {
               VpxDebug.Assert (tag is IDevicePageGroup, "Strange tag on hardware type list item");
               IDevicePageGroup pageGroup = (IDevicePageGroup)tag;

               string subMsg = string.Empty;
               // This overload also returns the checker's explanation. It replaces the info label
               // text on every selection, whether the type is allowed or not.
               bool isAllowed = mCE.LimitChecker.IsDeviceAllowed (pageGroup.DeviceOptionType, ref subMsg);
               mLblInfo.Text = subMsg;

               // The event fires for disallowed types too, and before Next is updated.
               if (null != mHardwareTypeSelectionChanged) {
                  mHardwareTypeSelectionChanged (tag, EventArgs.Empty);
               }

               mWizard.NextEnabled = isAllowed;
            }
         } else {
            // Clearing the selection disables Next.
            mWizard.NextEnabled = false;
         }
      }


      /// <summary>
      /// Adds one row made of the summary title and the selected item's text, which includes the
      /// suffix if the type was disallowed. With nothing selected it asserts and adds no row.
      /// </summary>
      public override void AddSummaryItems (ListView list)
      {
         if (mListViewDeviceTypes.SelectedItems.Count == 0) {
            VpxDebug.Assert (false);
            return;
         }

         ListViewItem selected = mListViewDeviceTypes.SelectedItems [0];
         string sumTitle = VpxClient.Common.Localization.Resource.GetString ("HWz.Hardware.SummaryType");
         string sumValue = selected.Text;
         VpxDebug.Assert (null != sumValue);

         ListViewItem summaryItem = new ListViewItem (sumTitle);
         summaryItem.SubItems.Add (sumValue);
         list.Items.Add (summaryItem);
      }

      private void LoadStrings ()
      {
         mTitle = VpxClient.Common.Localization.Resource.GetString ("HWz.TypePage.Title");
         mSubtitle = VpxClient.Common.Localization.Resource.GetString ("HWz.TypePage.Subtitle");
         mTocEntry = VpxClient.Common.Localization.Resource.GetString ("HWz.TypePage.TOCEntry");
         mSummaryOption = VpxClient.Common.Localization.Resource.GetString ("HWz.Summary.DeviceType");
      }

      /// <summary>
      /// Clean up any resources being used.
      /// </summary>
      protected override void Dispose (bool disposing)
      {
         // Disposing the designer container also disposes the image list it owns.
         if (disposing) {
            if (components != null) {
               components.Dispose ();
            }
         }
         base.Dispose (disposing);
      }

      #region Windows Form Designer generated code
      /// <summary>
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent ()
      {
         this.components = new System.ComponentModel.Container();
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HWzTypePage));
         this.staticPickDeviceType = new System.Windows.Forms.Label();
         this.mListViewDeviceTypes = new System.Windows.Forms.ListView();
         // Created inside the container so that it is disposed along with it.
         this.mImageListDevices = new System.Windows.Forms.ImageList(this.components);
         this.staticGrpInfo = new System.Windows.Forms.GroupBox();
         this.mLblInfo = new System.Windows.Forms.Label();
         // Layout is suspended while the controls are configured, and resumed at the end.
         this.staticGrpInfo.SuspendLayout();
         this.SuspendLayout();
         //
         // staticPickDeviceType
         //
         resources.ApplyResources (this.staticPickDeviceType, "staticPickDeviceType");
         this.staticPickDeviceType.Name = "staticPickDeviceType";
         //
         // mListViewDeviceTypes
         //
         resources.ApplyResources (this.mListViewDeviceTypes, "mListViewDeviceTypes");
         this.mListViewDeviceTypes.FullRowSelect = true;
         this.mListViewDeviceTypes.HideSelection = false;
         // Single selection keeps the selection handler's count at 0 or 1.
         this.mListViewDeviceTypes.MultiSelect = false;
         this.mListViewDeviceTypes.Name = "mListViewDeviceTypes";
         // In List view the items draw their icons from this small image list, which
         // AddListViewItem fills.
         this.mListViewDeviceTypes.SmallImageList = this.mImageListDevices;
         this.mListViewDeviceTypes.UseCompatibleStateImageBehavior = false;
         this.mListViewDeviceTypes.View = System.Windows.Forms.View.List;
         this.mListViewDeviceTypes.SelectedIndexChanged += new System.EventHandler(this.mListViewDeviceTypes_SelectedIndexChanged);
         //
         // mImageListDevices
         //
         this.mImageListDevices.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
         resources.ApplyResources (this.mImageListDevices, "mImageListDevices");
         this.mImageListDevices.TransparentColor = System.Drawing.Color.Transparent;
         //
         // staticGrpInfo
         //
         resources.ApplyResources (this.staticGrpInfo, "staticGrpInfo");
         this.staticGrpInfo.Controls.Add(this.mLblInfo);
         this.staticGrpInfo.Name = "staticGrpInfo";
         this.staticGrpInfo.TabStop = false;
         //
         // mLblInfo
         //
         resources.ApplyResources (this.mLblInfo, "mLblInfo");
         this.mLblInfo.Name = "mLblInfo";
         //
         // HWzTypePage
         //
         this.Controls.Add(this.staticGrpInfo);
         this.Controls.Add(this.mListViewDeviceTypes);
         this.Controls.Add(this.staticPickDeviceType);
         resources.ApplyResources (this, "$this");
         this.Name = "HWzTypePage";
         this.staticGrpInfo.ResumeLayout (false);
         this.ResumeLayout (false);
      }

      #endregion

      #region Components
      // Components
      private System.Windows.Forms.Label staticPickDeviceType;
      private System.Windows.Forms.ListView mListViewDeviceTypes;
      private System.Windows.Forms.ImageList mImageListDevices;
      private System.Windows.Forms.GroupBox staticGrpInfo;
      private System.Windows.Forms.Label mLblInfo;

      private System.ComponentModel.IContainer components;
      #endregion

      #region Local variables
      /// <summary>
      /// Config editor of the owning wizard; its LimitChecker decides which device types are
      /// allowed.
      /// </summary>
      protected ConfigEditor mCE;
      /// <summary>
      /// Backing delegate for HardwareTypeSelectionChanged.
      /// </summary>
      private EventHandler mHardwareTypeSelectionChanged;
      #endregion
   }
}
