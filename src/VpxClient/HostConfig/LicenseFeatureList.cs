/*
 * A Windows Forms user control that lists the license features of one host as rows of labels in a
 * panel. SetObjects stores the license manager and host, clears the panel and starts a chain of
 * two asynchronous calls: the QueryUsage callback stores the usage info and then requests source
 * availability, whose callback runs UpdateData. UpdateData records which feature keys have
 * availability, matches reservations to features by key, adds one row per listed non-edition
 * feature, and remembers the reserved edition's key and name. Either call's error goes to
 * HandleError instead. ShowImplicitFeatures is only read while rows are built, so it should be set
 * before SetObjects.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;

using Ms=Microsoft.Win32;
using VpxClientCommon.Util;
using VpxClient.Common.Localization;

namespace VpxClient.HostConfig {
	/// <summary>
	/// License Feature List
	/// </summary>
	public class LicenseFeatureList : System.Windows.Forms.UserControl {
      /// <summary>
      /// Compared with a feature's CostUnit_ to pick the CPU or host wording for a count; any other
      /// cost unit gets the generic wording.
      /// </summary>
      private const string CPU_PACKAGE = "cpuPackage";
      private const string HOST_PACKAGE = "host";

      // Attributes
      private Vmomi.LicenseManager mLicenseManager;
      private Vmomi.HostSystem mHost;
      /// <summary>
      /// Usage info for mHost, filled by the QueryUsage callback or lazily by the LicenseUsageInfo
      /// getter; UpdateData reads its feature and reservation lists.
      /// </summary>
      private Vmomi.LicenseManager.LicenseUsageInfo mUsage;
      private bool mShowImplicitFeatures;

      /// <summary>
      /// Feature keys toggled on through check_CheckedChanged; recreated empty on each
      /// GetLicenseInfo.
      /// </summary>
      private ArrayList mOptionalFeatures;
      /// <summary>
      /// Keys of features whose availability count is above zero, filled by UpdateData before
      /// IsEdition consults it.
      /// </summary>
      private ArrayList mAvailableFeatures;
      /// <summary>
      /// Edition keys that were also found available; HasEdition reads it.
      /// </summary>
      private ArrayList mAvailableEditions;

      /// <summary>
      /// Key of the edition that has a reservation, with its display name below; left empty when
      /// none is found, which makes UpdateData show the no-features label.
      /// </summary>
      private string mProductEdition;
      private string mEditionName;
      
      private System.Windows.Forms.Panel mFeaturesPanel;
      /// <summary>
      /// Required designer variable
      /// </summary>
      private System.ComponentModel.Container components = null;

      public LicenseFeatureList() {
         InitializeComponent();
         mShowImplicitFeatures = false;
      }

      /// <summary>
      /// Set the Licence Manager Object
      /// </summary>
      public void SetObjects(Vmomi.LicenseManager licMgr, Vmomi.HostSystem host) {
         mLicenseManager = licMgr;
         mHost = host;

         //Clear content
         mFeaturesPanel.Controls.Clear();
         //Query LM for license info
         GetLicenseInfo();  
      }

      /// <summary>
      /// Maps a reservation state to display text; a null reservation reads as not used. For a
      /// licensed reservation the key depends on cost unit and count, e.g. cost unit "cpuPackage"
      /// with Required 2 picks LicensedForCPUs, formatted with "2"; a Required of 1 or less picks
      /// the singular key.
      /// </summary>
      private string GetLicenseLabel(Vmomi.LicenseManager.FeatureInfo feature, 
         Vmomi.LicenseManager.ReservationInfo reserve) {
         if (null == reserve) {
            return Resource.GetString("HostConfig.LicenseFeatureList.NotUsed");
         } 
         switch (reserve.State_) {
            case Vmomi.LicenseManager.ReservationInfo.State.notUsed: {
               return Resource.GetString("HostConfig.LicenseFeatureList.NotUsed");
            }
            case Vmomi.LicenseManager.ReservationInfo.State.noLicense: {
               return Resource.GetString("HostConfig.LicenseFeatureList.NoLic");
            }
            case Vmomi.LicenseManager.ReservationInfo.State.unlicensedUse: {
               return Resource.GetString("HostConfig.LicenseFeatureList.UnLicUse");
            }
            case Vmomi.LicenseManager.ReservationInfo.State.licensed: {
               string sLabelKey = "";
               if (CPU_PACKAGE == feature.CostUnit_) {
                  if (1 < reserve.Required) {
                     sLabelKey = "HostConfig.LicenseFeatureList.LicensedForCPUs";
                  } else {
                     sLabelKey = "HostConfig.LicenseFeatureList.LicensedForCPU";
                  }
               } else if (HOST_PACKAGE == feature.CostUnit_) {
                  if (1 < reserve.Required) {
                     sLabelKey = "HostConfig.LicenseFeatureList.LicensedForHosts";
                  } else {
                     sLabelKey = "HostConfig.LicenseFeatureList.LicensedForHost";
                  }
               } else {
                  sLabelKey = "HostConfig.LicenseFeatureList.LicensedFor";
               }
               return String.Format(Resource.GetString(sLabelKey), reserve.Required.ToString());
            }
         }
         // Reached for any reservation state not handled by the switch above.
         return Resource.GetString("HostConfig.LicenseFeatureList.BadReserv");
      }
      /// <summary>
      /// With bStatusColumn false, returns the bare count text from the Param keys, chosen the same
      /// way as the licensed case; with true, returns the full status text. A null reservation
      /// yields not used either way.
      /// </summary>
      private string GetLicenseLabel(Vmomi.LicenseManager.FeatureInfo feature, 
                                     Vmomi.LicenseManager.ReservationInfo reserve, 
                                     bool bStatusColumn) {
         if (null == reserve) {
            return Resource.GetString("HostConfig.LicenseFeatureList.NotUsed");
         } 
         if (!bStatusColumn) {
            //Create the unlabeled "Licensed For CPU(s)/Licensed for Host(s)" text.         
            string sLabelKey = "";
            if (CPU_PACKAGE == feature.CostUnit_) {
               if (1 < reserve.Required) {
                  sLabelKey = "HostConfig.LicenseFeatureList.ParamCPUs";
               } else {
                  sLabelKey = "HostConfig.LicenseFeatureList.ParamCPU";
               }
            } else if (HOST_PACKAGE == feature.CostUnit_) {
               if (1 < reserve.Required) {
                  sLabelKey = "HostConfig.LicenseFeatureList.ParamHosts";
               } else {
                  sLabelKey = "HostConfig.LicenseFeatureList.ParamHost";
               }
            } else {
               sLabelKey = "HostConfig.LicenseFeatureList.Param";
            }
            return String.Format(Resource.GetString(sLabelKey), reserve.Required.ToString());         
         }
         //Delegate to the other label function.
         return GetLicenseLabel(feature, reserve);
      }
      /// <summary>
      /// Checks '-' across the whole key before '_', so for "AB_CD-2" it returns "AB_CD"; for
      /// "AB_CD" it returns "AB"; a key with neither comes back unchanged.
      /// </summary>
      private static string GetKeyPrefix(string sKey) {
         //Some keys has a legacy limit, but for forward compatibility a -something 
         //is appended at the end. The first one of '-','_' we encounter, we terminate.
         string sLimits = "-_";
         foreach (char c in sLimits) {
            int pos = sKey.IndexOf(c);
            if (-1 != pos) {
               return sKey.Substring(0, pos);
            }
         } 
         return sKey;
      }

      // helper function to create label
      private System.Windows.Forms.Label AddLabel(System.Windows.Forms.Control conHost, string sLabelText, 
                                                  System.Drawing.Point ptLocation) {
         // The fixed 16-pixel height matches the 16-pixel row step in AddFeatureLine.
         System.Windows.Forms.Label lblLabel = new System.Windows.Forms.Label();
         lblLabel.AutoSize = true;
         lblLabel.Text = sLabelText;
         lblLabel.Height = 16;
         lblLabel.Location = ptLocation;
         conHost.Controls.Add(lblLabel);
         return lblLabel;
      }

      // helper function to init features
      private void InitPanels() {
         mFeaturesPanel.Controls.Clear();
      }

      public ArrayList OptionalFeatures {
         get { return mOptionalFeatures;}
      }
      public bool ShowImplicitFeatures {
         set { mShowImplicitFeatures = value; }
      }

      //Helper function to check for VirtualCenter dependent feature.
      public bool IsVCFeature(Vmomi.LicenseManager.FeatureInfo feature) {        
         // Exact, case-sensitive match on the feature key against five fixed keys.
         switch (feature.Key) {
            case "GSXHOST": return true;
            case "ESXHOST": return true;
            case "VMOTION": return true;
            case "DAS": return true;
            case "DRS": return true;
         }
         return false;
      }

      //Determines if the feature instance is an Edition Feature Object.
      private bool IsEdition(Vmomi.LicenseManager.FeatureInfo feature) {
         // A feature with no State_ value counts as an edition, as does one whose State_ throws
         // when read.
         bool bFound;
         try {
            bFound = !feature.State_.HasValue;
         } catch {
            bFound = true;
         }
         // Side effect: records the edition key as available, so mAvailableFeatures must already
         // be filled; repeated calls can add the same key again.
         if (bFound && mAvailableFeatures.Contains(feature.Key)) {
            mAvailableEditions.Add(feature.Key);
         }
         return bFound;
      }

      public string ProductEdition {
         get {return mProductEdition;}
      }

      public string EditionName {
         get {return mEditionName;}
      }

      public Panel FeaturePanel {
         get {return mFeaturesPanel;}
      }

      /// <summary>
      /// False until license data has loaded, since the edition list is created in GetLicenseInfo.
      /// </summary>
      public bool HasEdition(string sKey) {
         return (null != mAvailableEditions) && 
                (mAvailableEditions.Contains(sKey) && mAvailableFeatures.Contains(sKey));
      }

      public Vmomi.LicenseManager.LicenseUsageInfo LicenseUsageInfo {
         // Returns the cached value if present; otherwise queries synchronously when both host and
         // manager are set, and returns null if either is missing.
         get {
            if (null != mUsage) {
               return mUsage;
            }
            if ((null != mHost) && (null != mLicenseManager)) {
               mUsage = mLicenseManager.QueryUsage(mHost);
               return mUsage;
            }
            return null;
         }
         set {
            mUsage = value;
         }
      }

      private void GetLicenseInfo() {
         // The panel is cleared even when there is no manager, so a null manager leaves the
         // control empty with the lists untouched.
         InitPanels();
         if (null == mLicenseManager) {
            return;
         }
         mAvailableEditions = new ArrayList();
         mAvailableFeatures = new ArrayList();
         mProductEdition = "";
         mEditionName = "";
         mOptionalFeatures = new ArrayList();

         mLicenseManager.QueryUsage(
            mHost, new QuabeVia.MethodInvocationReturnHandler(
            delegate(QuabeVia.MethodInvocation mi) {
               // Ignores completions for a manager other than the current one, such as one
               // replaced by a later SetObjects call.
               if (mi.Target != mLicenseManager) {
                  return;
               }
               if (null != mi.Error) {
                  LicenseFeatureList.HandleError(mi.Error);
                  return;
               }
               mUsage = (Vmomi.LicenseManager.LicenseUsageInfo)mi.ReturnValue;
               // Chained here rather than started in parallel because UpdateData reads mUsage,
               // which is only set by this point.
               mLicenseManager.QuerySourceAvailability(
                  (Vmomi.HostSystem)null, OnQuerySourceAvailability);
               
            }));
      }

      /// <summary>
      /// Second step of the chain; applies the same target and error guards before building rows.
      /// </summary>
      private void OnQuerySourceAvailability(QuabeVia.MethodInvocation mi) {
         if (mi.Target != mLicenseManager) {
            return;
         }
         if (null != mi.Error) {
            LicenseFeatureList.HandleError(mi.Error);
            return;
         }
         this.UpdateData((Vmomi.LicenseManager.AvailabilityInfoArray)mi.ReturnValue);
      }

      private void UpdateData(Vmomi.LicenseManager.AvailabilityInfoArray availability) {

         // Features with an availability count of zero or less are left out, so they can't mark an
         // edition as available.
         foreach (Vmomi.LicenseManager.AvailabilityInfo ai in availability) {
            if (0 < ai.Available) {
               mAvailableFeatures.Add(ai.Feature.Key);
            }
         }

         // create a hash
         Vmomi.LicenseManager.ReservationInfo reservationInfo;
         QuabeVia.Utils.Map<string, Vmomi.LicenseManager.ReservationInfo> reservationMap 
            = new QuabeVia.Utils.Map<string, Vmomi.LicenseManager.ReservationInfo>();
         // Index of reservations by feature key; when a key repeats, the later reservation
         // replaces the earlier one.
         foreach (Vmomi.LicenseManager.ReservationInfo ri in mUsage.ReservationInfo) {
            reservationMap[ri.Key] = ri;
         }

         // show features
         int nLineOffset = 0;
         foreach (Vmomi.LicenseManager.FeatureInfo featureInfo in mUsage.FeatureInfo) {
            reservationInfo = null;
            if (reservationMap.ContainsKey(featureInfo.Key)) {
               reservationInfo = (Vmomi.LicenseManager.ReservationInfo)reservationMap[featureInfo.Key];
            }
            if (!IsEdition(featureInfo)) {
               // Rows are added in the order of mUsage.FeatureInfo; nLineOffset grows by 16 for
               // each row actually added.
               AddFeatureLine(featureInfo, reservationInfo, mFeaturesPanel, ref nLineOffset);
            } else if (null != reservationInfo) {
               // Editions without a reservation are skipped; if several have one, the last in the
               // list wins.
               mProductEdition = featureInfo.Key;
               mEditionName = featureInfo.FeatureName;
               if (reservationInfo.State_ == Vmomi.LicenseManager.ReservationInfo.State.unlicensedUse) {
                  mEditionName += Resource.GetString("HostConfig.LicenseFeatureList.UnlicensedUse");
               }
            }
         }
         // Fits the control to its rows plus an 8-pixel margin, e.g. 3 rows give 3 × 16 + 8 = 56.
         Height = nLineOffset + 8;
         if (0 == mProductEdition.Length) {
            // Without a reserved edition, any feature rows just added are removed and replaced by
            // a single message label.
            mFeaturesPanel.Controls.Clear();
            AddLabel(mFeaturesPanel, Resource.GetString("HostConfig.LicenseFeatureList.NoFeaturesLicensed"), 
               new Point(16, 0));
         }
      } // UpdateData()


      private static void HandleError(Exception exc) {
         // A NotSupported fault gets a licensing-disabled warning with the client name filled in;
         // any other error goes to the generic exception dialog.
         if (exc is Vmomi.Fault.NotSupported) {
            string caption = Resource.GetString("LicenseView.Warning.Caption");
            string message = Resource.GetString("LicenseView.LicensingDisabled.Warning");
            message = string.Format(message, "vSphere Client");
            Dialogs.ShowError(message, caption);
         } else {
            Dialogs.ShowException(exc);
         }         
      }

      // add line of text to panel
      private void AddFeatureLine(Vmomi.LicenseManager.FeatureInfo feature, 
         Vmomi.LicenseManager.ReservationInfo reserve,
         Panel featurePanel,
         ref int offset
         ) {

         // Implicit mode lists only enabled features; normal mode lists only optional ones.
         // Filtered features add no row and leave offset unchanged.
         if (mShowImplicitFeatures) {
            // show only enabled features
            if (Vmomi.LicenseManager.FeatureInfo.State.enabled != feature.State_) {
               return;
            }
         } else {
            // show only optional features
            if (Vmomi.LicenseManager.FeatureInfo.State.optional != feature.State_) {
               return;
            }
         }

         System.Windows.Forms.Label lblLabel;

         lblLabel = AddLabel(featurePanel, feature.FeatureName, 
            new Point(0, offset));
         lblLabel.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;

         // show status only for "feaures" , but not for "implicit features"
         if (!(mShowImplicitFeatures)) {
            // The status label sits at x 256 and is anchored right, so it keeps to the right edge
            // when the control is resized.
            lblLabel = AddLabel(featurePanel, GetLicenseLabel(feature, reserve), 
               new Point(256, offset));
            lblLabel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
         }

         // Advances by the 16-pixel label height so the next row goes directly below.
         offset = offset + 16;
      }

      /// <summary>
      /// Clean up any resources being used.
      /// </summary>
      protected override void Dispose( bool disposing ) {
         // Only the designer container is disposed here; the labels belong to the panel's control
         // collection.
         if( disposing ) {
            if(components != null) {
               components.Dispose();
            }
         }
         base.Dispose( disposing );
      }

      #region Component Designer generated code
      /// <summary>
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
         System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(LicenseFeatureList));
         this.mFeaturesPanel = new System.Windows.Forms.Panel();
         this.SuspendLayout();
         // 
         // mFeaturesPanel
         // 
         this.mFeaturesPanel.AccessibleDescription = ((string)(resources.GetObject("mFeaturesPanel.AccessibleDescription")));
         this.mFeaturesPanel.AccessibleName = ((string)(resources.GetObject("mFeaturesPanel.AccessibleName")));
         this.mFeaturesPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("mFeaturesPanel.Anchor")));
         this.mFeaturesPanel.AutoScroll = ((bool)(resources.GetObject("mFeaturesPanel.AutoScroll")));
         this.mFeaturesPanel.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("mFeaturesPanel.AutoScrollMargin")));
         this.mFeaturesPanel.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("mFeaturesPanel.AutoScrollMinSize")));
         this.mFeaturesPanel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("mFeaturesPanel.BackgroundImage")));
         this.mFeaturesPanel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("mFeaturesPanel.Dock")));
         this.mFeaturesPanel.Enabled = ((bool)(resources.GetObject("mFeaturesPanel.Enabled")));
         this.mFeaturesPanel.Font = ((System.Drawing.Font)(resources.GetObject("mFeaturesPanel.Font")));
         this.mFeaturesPanel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("mFeaturesPanel.ImeMode")));
         this.mFeaturesPanel.Location = ((System.Drawing.Point)(resources.GetObject("mFeaturesPanel.Location")));
         this.mFeaturesPanel.Name = "mFeaturesPanel";
         this.mFeaturesPanel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("mFeaturesPanel.RightToLeft")));
         this.mFeaturesPanel.Size = ((System.Drawing.Size)(resources.GetObject("mFeaturesPanel.Size")));
         this.mFeaturesPanel.TabIndex = ((int)(resources.GetObject("mFeaturesPanel.TabIndex")));
         this.mFeaturesPanel.Text = resources.GetString("mFeaturesPanel.Text");
         this.mFeaturesPanel.Visible = ((bool)(resources.GetObject("mFeaturesPanel.Visible")));
         // 
         // LicenseFeatureList
         // 
         this.AccessibleDescription = ((string)(resources.GetObject("$this.AccessibleDescription")));
         this.AccessibleName = ((string)(resources.GetObject("$this.AccessibleName")));
         this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
         this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
         this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
         this.BackColor = System.Drawing.SystemColors.Window;
         this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
         this.Controls.Add(this.mFeaturesPanel);
         this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
         this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
         this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
         this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
         this.Name = "LicenseFeatureList";
         this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
         this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
         this.ResumeLayout(false);

      }
      #endregion

      // eventhandler
      private void check_CheckedChanged(object sender, System.EventArgs e) {
         // The checkbox Tag holds the feature key. mOptionalFeatures is kept free of duplicates,
         // and Enable or Disable is only called when CheckFeature reports the opposite of the
         // checkbox state.
         CheckBox cb = (CheckBox)sender;
         string sFeature = cb.Tag as string;
         if (cb.Checked) {
            // add to optional list if necessary
            if (!(mOptionalFeatures.Contains(sFeature))) {
               mOptionalFeatures.Add(sFeature);
            }
            // enable
            if (!(mLicenseManager.CheckFeature(mHost, sFeature))) {
               mLicenseManager.Enable(mHost, sFeature);
            }
         } else { 
            // remove from optional list
            if (mOptionalFeatures.Contains(sFeature)) {
               mOptionalFeatures.Remove(sFeature);
            }
            // disable
            if (mLicenseManager.CheckFeature(mHost, sFeature)) {
               mLicenseManager.Disable(mHost, sFeature);
            }
         }
      } // check_CheckedChanged()

	}
}
