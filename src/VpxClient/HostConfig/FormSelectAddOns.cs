/*
 * Lists optional add-on licenses in a list view, with a check box image on each row, and records
 * which add-ons the user switches on or off compared with the state first shown. The caller sets
 * OptionalFeatures and Reservations and then calls InitForm, which does nothing unless both are
 * set. InitForm fills the rows and starts new change lists. Each row keeps its feature key in Tag,
 * and its image index, chosen by GetImageIndex, holds the row's state. Clicks flip a row between
 * the checked and cleared images and update EnabledFeatures and DisabledFeatures, which the caller
 * can read afterwards.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using EvteTo.CustomControls;
using VpxClient.Common.Localization;
     
namespace VpxClient.HostConfig
{
  /// <summary>
  /// Implements the form listing the license add-ons that can be
  /// enabled on the server.
  /// </summary>
  public class FormSelectAddOns : FormPropertiesBase
  {
    #region Constants

    // Indexes of the images in the add-on check box bitmap.
    private const int CLEAREDBOX_INDEX = 0;
    private const int CHECKEDBOX_INDEX = 1;
    /// <summary>
    /// Used for built-in features, which always show as licensed; the click handler acts only on
    /// the checked and cleared images, so rows with this image cannot be toggled.
    /// </summary>
    private const int CHECK_INDEX = 2;
    private const int CLEAR_INDEX = 3;

    // Cost units of the add-on licenses: per CPU package,
    // per host or per virtual machine.
    private const string CPU_PACKAGE = "cpuPackage";
    private const string HOST_PACKAGE = "host";
    private const string VM_PACKAGE = "VM";

    #endregion

    #region Data members

    private PanelEx panelEx1;
    private GroupBox groupAddOns;
    private Label staticAddOnInfo;
    private Label staticAddOnsDetails;
    private ListView listAddOns;
    private ColumnHeader columnAddOns;
    private ColumnHeader columnCost;
    /// <summary>
    /// Only the Values are read, and the loop in InitForm casts each one to FeatureInfo.
    /// </summary>
    private Hashtable mOptionalFeatures;
    /// <summary>
    /// Keyed by feature key; values that are not ReservationInfo are treated as if there were no
    /// reservation.
    /// </summary>
    private Hashtable mReservations;
    /// <summary>
    /// A key is in at most one of the two change lists: enabled means it started cleared and is now
    /// checked, and disabled means the reverse.
    /// </summary>
    private ArrayList mEnabledFeatures;
    private ArrayList mDisabledFeatures;

    /// <summary> 
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.Container components = null;

    #endregion

    #region Constructors and destructors

    /// <summary>
    /// Constructor.
    /// </summary>
    public FormSelectAddOns()
      : base()
    {
      // Required for Windows Form Designer support
      InitializeComponent();

      // To draw the license check icons, we need an image list.
      ImageList images = new ImageList();
      images.ImageSize = new System.Drawing.Size(16, 16);
      // AddStrip cuts the strip into 16x16 images from left to right, so the image size must be
      // set first for the index constants to line up.
      images.Images.AddStrip(Resource.GetImage("buttons/multi_checkboxes"));
      listAddOns.SmallImageList = images;

      // We need mouse clicks to turn off and on the license
      // for the selected add-on.
      listAddOns.Click += new EventHandler(listAddOns_Click);

      mHelpID = "IDH_HOST_LICENSE_ADDONS";
    }

    #endregion

    #region Implementation

    /// <summary>
    /// Determine whether the given feature is one of the built-in
    /// licenses that do not get listed in the ReservationInfo table.
    /// We can't monitor these add-ons for reservations.
    /// </summary>
    private bool IsExemptFeature(
      Vmomi.LicenseManager.FeatureInfo feature)
    {
      // Upper-casing the key makes the match case-insensitive, so a key of "vmotion" also counts
      // as exempt.
      string key = feature.Key.ToUpper();
      if (    key == "DRS"
           || key == "DAS"
           || key == "ESXHOST"
           || key == "VMOTION"
           || key == "ESXVMX" )
        return true;
      return false;
    }


    /// <summary>
    /// Retrieve the correct checkbox image for the given feature.
    /// We don't have reservations for the base licenses.
    /// </summary>
    private int GetImageIndex(Vmomi.LicenseManager.FeatureInfo feature)
    {
      Vmomi.LicenseManager.ReservationInfo reservation = null;
      // Exempt features skip the reservation lookup and always get the fixed check image.
      if (IsExemptFeature(feature))
        return CHECK_INDEX;

      if (mReservations.Contains(feature.Key))
        reservation = mReservations[feature.Key]
          as Vmomi.LicenseManager.ReservationInfo;
      // A feature with no reservation, or with a reservation in the unused state, shows cleared;
      // any other state shows checked.
      if (    reservation != null
           && reservation.State_
                != Vmomi.LicenseManager.ReservationInfo.State.unused )
      {
        return CHECKEDBOX_INDEX;
      }
      return CLEAREDBOX_INDEX;
    }

    #endregion

    #region Properties

    /// <summary>
    /// Set the optional features for this platform.
    /// </summary>
    public Hashtable OptionalFeatures
    {
      set { mOptionalFeatures = value; }
    }


    /// <summary>
    /// Set the license reservations for this server.
    /// </summary>
    public Hashtable Reservations
    {
      set { mReservations = value; }
    }


    /// <summary>
    /// Return the list of enabled features, i.e. an original state of
    /// unchecked, and a new state of checked.
    /// </summary>
    public ArrayList EnabledFeatures
    {
      get { return mEnabledFeatures; }
    }


    /// <summary>
    /// Return the list of disabled features, i.e. an original state of
    /// checked, and a new state of unchecked.
    /// </summary>
    public ArrayList DisabledFeatures
    {
      get { return mDisabledFeatures; }
    }

    #endregion

    #region Operations

    /// <summary>
    /// Fills the add-on list from the optional features and the
    /// reservations, and resets the lists of changed features.
    /// </summary>
    public void InitForm()
    {
      // With either table unset, the list and the change lists are left as they were.
      if (mOptionalFeatures == null || mReservations == null)
        return;

      listAddOns.Items.Clear();
      // New lists on every call, so changes are always measured against the state this call shows.
      mEnabledFeatures = new ArrayList();
      mDisabledFeatures = new ArrayList();

      foreach (Vmomi.LicenseManager.FeatureInfo feature
               in mOptionalFeatures.Values)
      {
        ListViewItem listItem;

        // Rows follow the Hashtable's enumeration order, so they are not sorted.
        listItem = listAddOns.Items.Add(feature.FeatureName);

        string cost = "";
        // The cost unit must match one of the constants exactly, with the same case; any other
        // unit gets the generic text.
        if (CPU_PACKAGE == feature.CostUnit_)
        {
          cost = "HostConfig.FormSelectAddOns.OneLicensePerCpu";
        }
        else if (HOST_PACKAGE == feature.CostUnit_)
        {
          cost = "HostConfig.FormSelectAddOns.OneLicensePerHost";
        }
        else if (VM_PACKAGE == feature.CostUnit_)
        {
          cost = "HostConfig.FormSelectAddOns.OneLicensePerVm";
        }
        else
        {
          cost = "HostConfig.FormSelectAddOns.OneLicensePer";
        }
        listItem.SubItems.Add(Resource.GetString(cost));

        // Paint the checkbox in its correct state.
        listItem.ImageIndex = GetImageIndex(feature);
        // The click handler reads this key to record the change.
        listItem.Tag = feature.Key;
      }
    }

    #endregion

    #region Clean up

    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #endregion

    #region Methods generated by the form designer

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
            System.Resources.ResourceManager resources =
                new System.Resources.ResourceManager(
                typeof(FormSelectAddOns));
            this.panelEx1 = new EvteTo.CustomControls.PanelEx();
            this.groupAddOns = new System.Windows.Forms.GroupBox();
            this.listAddOns = new System.Windows.Forms.ListView();
            this.columnAddOns = new System.Windows.Forms.ColumnHeader();
            this.columnCost = new System.Windows.Forms.ColumnHeader();
            this.staticAddOnsDetails = new System.Windows.Forms.Label();
            this.staticAddOnInfo = new System.Windows.Forms.Label();
            this.panelEx1.SuspendLayout();
            this.groupAddOns.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelEx1
            // 
            this.panelEx1.AccessibleDescription = resources.GetString("panelEx1.AccessibleDescription");
            this.panelEx1.AccessibleName = resources.GetString("panelEx1.AccessibleName");
            this.panelEx1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("panelEx1.Anchor")));
            this.panelEx1.AutoScroll = ((bool)(resources.GetObject("panelEx1.AutoScroll")));
            this.panelEx1.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("panelEx1.AutoScrollMargin")));
            this.panelEx1.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("panelEx1.AutoScrollMinSize")));
            this.panelEx1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panelEx1.BackgroundImage")));
            this.panelEx1.BorderStyleEx = System.Windows.Forms.Border3DStyle.Raised;
            this.panelEx1.Controls.Add(this.groupAddOns);
            this.panelEx1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("panelEx1.Dock")));
            this.panelEx1.Enabled = ((bool)(resources.GetObject("panelEx1.Enabled")));
            this.panelEx1.Font = ((System.Drawing.Font)(resources.GetObject("panelEx1.Font")));
            this.panelEx1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("panelEx1.ImeMode")));
            this.panelEx1.Location = ((System.Drawing.Point)(resources.GetObject("panelEx1.Location")));
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("panelEx1.RightToLeft")));
            this.panelEx1.Side = System.Windows.Forms.Border3DSide.All;
            this.panelEx1.Size = ((System.Drawing.Size)(resources.GetObject("panelEx1.Size")));
            this.panelEx1.TabIndex = ((int)(resources.GetObject("panelEx1.TabIndex")));
            this.panelEx1.Text = resources.GetString("panelEx1.Text");
            this.panelEx1.Visible = ((bool)(resources.GetObject("panelEx1.Visible")));
            // 
            // groupAddOns
            // 
            this.groupAddOns.AccessibleDescription = resources.GetString("groupAddOns.AccessibleDescription");
            this.groupAddOns.AccessibleName = resources.GetString("groupAddOns.AccessibleName");
            this.groupAddOns.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("groupAddOns.Anchor")));
            this.groupAddOns.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("groupAddOns.BackgroundImage")));
            this.groupAddOns.Controls.Add(this.listAddOns);
            this.groupAddOns.Controls.Add(this.staticAddOnsDetails);
            this.groupAddOns.Controls.Add(this.staticAddOnInfo);
            this.groupAddOns.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("groupAddOns.Dock")));
            this.groupAddOns.Enabled = ((bool)(resources.GetObject("groupAddOns.Enabled")));
            this.groupAddOns.Font = ((System.Drawing.Font)(resources.GetObject("groupAddOns.Font")));
            this.groupAddOns.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("groupAddOns.ImeMode")));
            this.groupAddOns.Location = ((System.Drawing.Point)(resources.GetObject("groupAddOns.Location")));
            this.groupAddOns.Name = "groupAddOns";
            this.groupAddOns.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("groupAddOns.RightToLeft")));
            this.groupAddOns.Size = ((System.Drawing.Size)(resources.GetObject("groupAddOns.Size")));
            this.groupAddOns.TabIndex = ((int)(resources.GetObject("groupAddOns.TabIndex")));
            this.groupAddOns.TabStop = false;
            this.groupAddOns.Text = resources.GetString("groupAddOns.Text");
            this.groupAddOns.Visible = ((bool)(resources.GetObject("groupAddOns.Visible")));
            // 
            // listAddOns
            // 
            this.listAddOns.AccessibleDescription = resources.GetString("listAddOns.AccessibleDescription");
            this.listAddOns.AccessibleName = resources.GetString("listAddOns.AccessibleName");
            this.listAddOns.Alignment = ((System.Windows.Forms.ListViewAlignment)(resources.GetObject("listAddOns.Alignment")));
            this.listAddOns.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("listAddOns.Anchor")));
            this.listAddOns.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("listAddOns.BackgroundImage")));
            this.listAddOns.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnAddOns,
            this.columnCost});
            this.listAddOns.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("listAddOns.Dock")));
            this.listAddOns.Enabled = ((bool)(resources.GetObject("listAddOns.Enabled")));
            this.listAddOns.Font = ((System.Drawing.Font)(resources.GetObject("listAddOns.Font")));
            this.listAddOns.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("listAddOns.ImeMode")));
            this.listAddOns.LabelWrap = ((bool)(resources.GetObject("listAddOns.LabelWrap")));
            this.listAddOns.Location = ((System.Drawing.Point)(resources.GetObject("listAddOns.Location")));
            this.listAddOns.Name = "listAddOns";
            this.listAddOns.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("listAddOns.RightToLeft")));
            this.listAddOns.Size = ((System.Drawing.Size)(resources.GetObject("listAddOns.Size")));
            this.listAddOns.TabIndex = ((int)(resources.GetObject("listAddOns.TabIndex")));
            this.listAddOns.Text = resources.GetString("listAddOns.Text");
            this.listAddOns.View = System.Windows.Forms.View.Details;
            this.listAddOns.Visible = ((bool)(resources.GetObject("listAddOns.Visible")));
            // 
            // columnAddOns
            // 
            this.columnAddOns.Text = resources.GetString("columnAddOns.Text");
            this.columnAddOns.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("columnAddOns.TextAlign")));
            this.columnAddOns.Width = ((int)(resources.GetObject("columnAddOns.Width")));
            // 
            // columnCost
            // 
            this.columnCost.Text = resources.GetString("columnCost.Text");
            this.columnCost.TextAlign = ((System.Windows.Forms.HorizontalAlignment)(resources.GetObject("columnCost.TextAlign")));
            this.columnCost.Width = ((int)(resources.GetObject("columnCost.Width")));
            // 
            // staticAddOnsDetails
            // 
            this.staticAddOnsDetails.AccessibleDescription = resources.GetString("staticAddOnsDetails.AccessibleDescription");
            this.staticAddOnsDetails.AccessibleName = resources.GetString("staticAddOnsDetails.AccessibleName");
            this.staticAddOnsDetails.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("staticAddOnsDetails.Anchor")));
            this.staticAddOnsDetails.AutoSize = ((bool)(resources.GetObject("staticAddOnsDetails.AutoSize")));
            this.staticAddOnsDetails.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("staticAddOnsDetails.Dock")));
            this.staticAddOnsDetails.Enabled = ((bool)(resources.GetObject("staticAddOnsDetails.Enabled")));
            this.staticAddOnsDetails.Font = ((System.Drawing.Font)(resources.GetObject("staticAddOnsDetails.Font")));
            this.staticAddOnsDetails.Image = ((System.Drawing.Image)(resources.GetObject("staticAddOnsDetails.Image")));
            this.staticAddOnsDetails.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("staticAddOnsDetails.ImageAlign")));
            this.staticAddOnsDetails.ImageIndex = ((int)(resources.GetObject("staticAddOnsDetails.ImageIndex")));
            this.staticAddOnsDetails.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("staticAddOnsDetails.ImeMode")));
            this.staticAddOnsDetails.Location = ((System.Drawing.Point)(resources.GetObject("staticAddOnsDetails.Location")));
            this.staticAddOnsDetails.Name = "staticAddOnsDetails";
            this.staticAddOnsDetails.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("staticAddOnsDetails.RightToLeft")));
            this.staticAddOnsDetails.Size = ((System.Drawing.Size)(resources.GetObject("staticAddOnsDetails.Size")));
            this.staticAddOnsDetails.TabIndex = ((int)(resources.GetObject("staticAddOnsDetails.TabIndex")));
            this.staticAddOnsDetails.Text = resources.GetString("staticAddOnsDetails.Text");
            this.staticAddOnsDetails.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("staticAddOnsDetails.TextAlign")));
            this.staticAddOnsDetails.Visible = ((bool)(resources.GetObject("staticAddOnsDetails.Visible")));
            // 
            // staticAddOnInfo
            // 
            this.staticAddOnInfo.AccessibleDescription = resources.GetString("staticAddOnInfo.AccessibleDescription");
            this.staticAddOnInfo.AccessibleName = resources.GetString("staticAddOnInfo.AccessibleName");
            this.staticAddOnInfo.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("staticAddOnInfo.Anchor")));
            this.staticAddOnInfo.AutoSize = ((bool)(resources.GetObject("staticAddOnInfo.AutoSize")));
            this.staticAddOnInfo.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("staticAddOnInfo.Dock")));
            this.staticAddOnInfo.Enabled = ((bool)(resources.GetObject("staticAddOnInfo.Enabled")));
            this.staticAddOnInfo.Font = ((System.Drawing.Font)(resources.GetObject("staticAddOnInfo.Font")));
            this.staticAddOnInfo.Image = ((System.Drawing.Image)(resources.GetObject("staticAddOnInfo.Image")));
            this.staticAddOnInfo.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("staticAddOnInfo.ImageAlign")));
            this.staticAddOnInfo.ImageIndex = ((int)(resources.GetObject("staticAddOnInfo.ImageIndex")));
            this.staticAddOnInfo.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("staticAddOnInfo.ImeMode")));
            this.staticAddOnInfo.Location = ((System.Drawing.Point)(resources.GetObject("staticAddOnInfo.Location")));
            this.staticAddOnInfo.Name = "staticAddOnInfo";
            this.staticAddOnInfo.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("staticAddOnInfo.RightToLeft")));
            this.staticAddOnInfo.Size = ((System.Drawing.Size)(resources.GetObject("staticAddOnInfo.Size")));
            this.staticAddOnInfo.TabIndex = ((int)(resources.GetObject("staticAddOnInfo.TabIndex")));
            this.staticAddOnInfo.Text = resources.GetString("staticAddOnInfo.Text");
            this.staticAddOnInfo.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("staticAddOnInfo.TextAlign")));
            this.staticAddOnInfo.Visible = ((bool)(resources.GetObject("staticAddOnInfo.Visible")));
            // 
            // FormSelectAddOns
            // 
            this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
            this.AccessibleName = resources.GetString("$this.AccessibleName");
            this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
            this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
            this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
            this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
            this.Controls.Add(this.panelEx1);
            this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
            this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
            this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
            this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
            this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
            this.Name = "FormSelectAddOns";
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            this.ShowInTaskbar = false;
            this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
            this.Text = resources.GetString("$this.Text");
            this.panelEx1.ResumeLayout(false);
            this.groupAddOns.ResumeLayout(false);
            this.ResumeLayout(false);

    }
    #endregion

    #region Event handlers

    /// <summary>
    /// This toggles the add-on license state when the user clicks
    /// on a list entry.
    /// </summary>
    private void listAddOns_Click(object sender, EventArgs e)
    {
      // The click acts only when exactly one row is selected.
      if (listAddOns.SelectedItems.Count == 1)
      {
        ListViewItem item = listAddOns.SelectedItems[0];
        string licenseName = item.Tag as string;

        // Example: a row that started cleared is clicked, and its key goes into mEnabledFeatures.
        // On a second click the key is removed from mEnabledFeatures instead of being added to
        // mDisabledFeatures, so a row clicked back to its start state appears in neither list.
        if (CHECKEDBOX_INDEX == item.ImageIndex)
        {
          item.ImageIndex = CLEAREDBOX_INDEX;
          if (mEnabledFeatures.Contains(licenseName))
            mEnabledFeatures.Remove(licenseName);
          else
            mDisabledFeatures.Add(licenseName);
        }
        else if (CLEAREDBOX_INDEX == item.ImageIndex)
        {
          item.ImageIndex = CHECKEDBOX_INDEX;
          if (mDisabledFeatures.Contains(licenseName))
            mDisabledFeatures.Remove(licenseName);
          else
            mEnabledFeatures.Add(licenseName);
        }
      }
    }
    #endregion
  }
}
