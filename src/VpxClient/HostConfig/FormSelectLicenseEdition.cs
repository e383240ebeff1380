/*
 * Builds a list of radio buttons in a group box at run time, one for each license edition plus a
 * leading unlicensed entry, with a description label under each button, and keeps track of the
 * chosen edition key. Setting AvailableEditions rebuilds these controls and resizes the form.
 * Setting ProductEdition then checks the matching button. For this reason AvailableEditions has to
 * be set before ProductEdition and AllowUnlicensed, which act on the controls the rebuild creates.
 * Checking a button writes its edition key, or null for unlicensed, back into mProductEdition.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using EvteTo.CustomControls;
using VpxClient.Common.Localization;
     
namespace VpxClient.HostConfig
{
  /// <summary>
  /// Implements the form listing the license editions that can be
  /// selected on the server.
  /// </summary>
  public class FormSelectLicenseEdition : FormPropertiesBase
  {
    #region Data members

    private PanelEx panelEx1;
    private GroupBox mHostEditionGroup;
    /// <summary>
    /// Its Values are the FeatureInfo editions that get a radio button each.
    /// </summary>
    private Hashtable mAvailableEditions;
    private string mProductEdition;

    private RadioButton mUnlicensedRadio;
    private Label mUnlicensedStatic;

    /// <summary>
    /// Used as a format string, with the edition's cost unit as its only argument, when an edition
    /// has no description.
    /// </summary>
    private readonly string mDefaultDescription = "";
    /// <summary>
    /// The y position, in pixels inside the group box, where the next button and label go.
    /// </summary>
    private int mVerticalOffset;

    private System.ComponentModel.Container components = null;

    #endregion

    #region Constructors and destructors

    /// <summary>
    /// Constructor.
    /// </summary>
    public FormSelectLicenseEdition()
    {
      InitializeComponent();

      mDefaultDescription =
          Resource.GetString(
              "HostConfig.LicenseConfig.DefaultFeatureDesc");
      mHelpID = "IDH_HOST_LICENSE_EDITION";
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

        #region Properties

        /// <summary>
        /// Set the list of edition information Vmodl.
        /// </summary>
        public Hashtable AvailableEditions
        {
            set
            {
                mAvailableEditions = value;
                // Every set rebuilds the controls, and the new buttons start unchecked, so
                // ProductEdition has to be set again afterwards to show a selection.
                EnableEditions();
            }
        }

        /// <summary>
        /// The current product edition.
        /// </summary>
        public string ProductEdition
        {
            get { return mProductEdition; }
            set { mProductEdition = value; SelectEdition(); }
        }

        /// <summary>
        /// Called by the caller to enable or disable the unlicensed
        /// radio button.  Will do nothing if it is not created yet.
        /// </summary>
        /// <value>True to allow unlicensed.</value>
        public bool AllowUnlicensed
        {
          set
          {
            // Before the first rebuild these references are null, and the setter then does
            // nothing.
            if (mUnlicensedRadio != null)
            {
              mUnlicensedRadio.Enabled = value;
            }

            if (mUnlicensedStatic != null)
            {
              mUnlicensedStatic.Enabled = value;
            }
          }
        }
        #endregion

        #region Implementation

    /// <summary>
    /// Set the controls in the group box based on the current edition.
    /// </summary>
    private void EnableEditions()
    {
      mHostEditionGroup.Controls.Clear();
      // Clearing first lets a second assignment replace the old listing. The first button sits 16
      // pixels below the top of the group.
      mVerticalOffset = 16;

      // Passing null adds the unlicensed entry, which always comes first.
      AddEditionListing(null);

      foreach (Vmomi.LicenseManager.FeatureInfo edition
               in mAvailableEditions.Values)
      {
        AddEditionListing(edition);
      }

      // Example with default heights of 24 for a radio button and 23 for a label: each listing
      // adds 24 + 23 + 8 = 55, so the unlicensed entry plus two editions gives 16 + 165 = 181, and
      // the form height becomes 275.
      this.Height = mVerticalOffset + 94;
    }


    /// <summary>
    /// Retrieves the license description if one exists, and if
    /// not, uses the default description.
    /// </summary>
    private string GetFeatureDesc(
        Vmomi.LicenseManager.FeatureInfo edition)
    {
      if (String.IsNullOrEmpty(edition.FeatureDescription))
      {
        return string.Format(mDefaultDescription, edition.CostUnit_);
      }
      return edition.FeatureDescription;
    }


    /// <summary>
    /// Draw one edition.
    /// </summary>
    private void AddEditionListing(
        Vmomi.LicenseManager.FeatureInfo edition)
    {
      RadioButton radioName = new RadioButton();
      // The button is inset 8 pixels on each side. The label below is indented to x = 24 with 8
      // pixels to spare on the right. Both are anchored to stretch with the group.
      radioName.Width = mHostEditionGroup.Width - 16;
      radioName.Font = new Font(radioName.Font, radioName.Font.Style | FontStyle.Bold);
      radioName.Location = new Point(8, mVerticalOffset);
      radioName.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
      radioName.CheckedChanged += new EventHandler(radioEdition_CheckedChanged);

      if (edition != null)
      {
        radioName.Text = edition.FeatureName;
        radioName.Tag = edition;
      }
      else
      {
        radioName.Text =
            Resource.GetString("HostConfig.LicenseConfig.Unlicensed");
        radioName.Tag = null;
        // Kept so that AllowUnlicensed and SelectEdition can reach the unlicensed button; each
        // rebuild replaces it.
        mUnlicensedRadio = radioName;
      }

      mVerticalOffset += radioName.Height;

      Label labelDescription = new Label();
      labelDescription.Width = mHostEditionGroup.Width - 32;
      labelDescription.Location = new Point(24, mVerticalOffset);
      labelDescription.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);

      if (edition != null)
      {
        labelDescription.Text = GetFeatureDesc(edition);
      }
      else
      {
        labelDescription.Text =
            Resource.GetString("HostConfig.LicenseConfig.Unlicensed");
        mUnlicensedStatic = labelDescription;
      }
      // The extra 8 pixels leave a gap before the next listing.
      mVerticalOffset += labelDescription.Height + 8;

      mHostEditionGroup.Controls.Add(radioName);
      mHostEditionGroup.Controls.Add(labelDescription);
    }


    /// <summary>
    /// Process a change in the edition selected by the radio button.
    /// </summary>
    private void radioEdition_CheckedChanged(object sender, EventArgs e)
    {
      RadioButton radioSender = sender as RadioButton;
      Vmomi.LicenseManager.FeatureInfo edition = radioSender.Tag
                               as Vmomi.LicenseManager.FeatureInfo;

      if (edition != null)
      {
        // The unlicensed button has a null Tag, so it sets the edition to null.
        mProductEdition = edition.Key;
      }
      else
      {
        mProductEdition = null;
      }
    }


    /// <summary>
    /// Checks the radio button corresponding to the current product edition.
    /// </summary>
    private void SelectEdition()
    {
      foreach (Control control in mHostEditionGroup.Controls)
      {
        RadioButton radioControl = control as RadioButton;
        if (radioControl != null)
        {
          Vmomi.LicenseManager.FeatureInfo editionInfo
                = radioControl.Tag as Vmomi.LicenseManager.FeatureInfo;

          // Keys are compared with string equality, which is case-sensitive. Checking one button
          // clears the others in the same group box.
          if (    editionInfo != null
               && editionInfo.Key == mProductEdition)
          {
            radioControl.Checked = true;
            return;
          }
        }
      }

      // Reached when no edition key matches, including when ProductEdition is null.
      mUnlicensedRadio.Checked = true;
    }


    #endregion

    #region Component Designer generated code

    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
            ComponentResourceManager resources =
                new ComponentResourceManager(typeof(FormSelectLicenseEdition));
            this.panelEx1 = new EvteTo.CustomControls.PanelEx();
            this.mHostEditionGroup = new System.Windows.Forms.GroupBox();
            this.panelEx1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelEx1
            // 
            resources.ApplyResources(this.panelEx1, "panelEx1");
            this.panelEx1.BorderStyleEx = System.Windows.Forms.Border3DStyle.Raised;
            this.panelEx1.Controls.Add(this.mHostEditionGroup);
            this.panelEx1.Name = "panelEx1";
            this.panelEx1.Side = System.Windows.Forms.Border3DSide.All;
            // 
            // mHostEditionGroup
            // 
            resources.ApplyResources(this.mHostEditionGroup, "mHostEditionGroup");
            this.mHostEditionGroup.Name = "mHostEditionGroup";
            this.mHostEditionGroup.TabStop = false;
            // 
            // FormSelectLicenseEdition
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.panelEx1);
            this.Name = "FormSelectLicenseEdition";
            this.ShowInTaskbar = false;
            this.Controls.SetChildIndex(this.panelEx1, 0);
            this.panelEx1.ResumeLayout(false);
            this.ResumeLayout(false);
    }
    #endregion
  }
}
