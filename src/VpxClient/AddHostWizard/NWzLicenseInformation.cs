/*
 * Drives the license page of the add-host wizard. On first activation it creates a
 * LicenseEditorImpl and loads licenses asynchronously when the user has license privileges. Init
 * then builds a license entity for the new host and initializes the assignment control from the
 * host's current license. The wizard's LicenseKey is set only when the chosen key differs from the
 * host's original key, which is stored upper-cased, and the LicenseKeyChanged handler keeps that
 * key and the Next button in sync. ValidateData stops the page on an invalid or empty choice, a
 * declined reuse warning, or a rejected downgrade.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Resources;
using System.ComponentModel;

using VpxClientCommon.WizardFramework;
using VpxClientCommon.Util;
using VpxClient.Common.Localization;
using VpxClient.Licensing;
using static Vmomi.Host.Summary;
using VpxClient.Licensing.InMemoryModel;
using VpxClient.Licensing.InMemoryModel.Impl;

namespace VpxClient.AddHostWizard {
    public class NWzLicenseInformation : TocWzPage {
        /// <summary>
        /// Property name read from the host's license, and the source value that marks a license
        /// CheckHostCurrentLicense must find in the editor's loaded list.
        /// </summary>
        private const string SOURCE_ID_PROPERTY = "sourceId";
        private const string VC_LICENSE_SOURCE = "vc";

        private LicenseAssignmentControl mHostLicenseAssignmentControl;
        private System.ComponentModel.Container components = null;
        private LicenseEditorImpl mLicenseEditor;
        /// <summary>
        /// The host's existing license key in upper case, or null when the host has none. It is
        /// compared with the control's key to decide whether the wizard should change the license.
        /// </summary>
        private string mOriginalLicenseKey = null;
        /// <summary>
        /// Set when the host's vc-sourced license key is absent from the editor's loaded licenses.
        /// ValidateData then asks for confirmation before keeping that key.
        /// </summary>
        private bool mIsLicenseFromAnotherVc = false;

        public NWzLicenseInformation(TocWizard myBoss) : base(myBoss) {
            InitializeComponent();
            mTocEntry = Resource.GetString("AddHostWizard.PageLicenseInformation.Title");
            mTitle = Resource.GetString("AddHostWizard.PageLicenseInformation.Title");
            mSubtitle = Resource.GetString("AddHostWizard.PageLicenseInformation.Subtitle");
        }

        /// <summary>
        /// mLicenseEditor doubles as a first-visit flag. The first activation disables the control
        /// and Next until Init runs, possibly from the async load callback. Later visits only
        /// re-derive Next from the control's validity.
        /// </summary>
        public override void OnActivate() {
            base.OnActivate();
            if (mLicenseEditor == null) {
                mHostLicenseAssignmentControl.Enabled = false;
                mLicenseEditor = new LicenseEditorImpl(mWizard.VimContext.Service);
                mWizard.NextEnabled = false;
                if (Util.HasLicensePrivilege(mWizard.VimContext.Service)) {
                    mLicenseEditor.LoadLicensesAsync(delegate(IList<LicenseEditorFault> faults) {
                        // The load callback may arrive after the page is disposed, in which case
                        // Init is skipped. The returned faults are not examined.
                        if (!base.IsDisposed) {
                            Init(true);
                        }
                    });
                } else {
                    Init(false); 
                }
            } else {
                mWizard.NextEnabled = mHostLicenseAssignmentControl.IsControlValid;
            }
        }

        private void InitializeComponent() {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(NWzLicenseInformation));
            this.mHostLicenseAssignmentControl = new VpxClient.Licensing.LicenseAssignmentControl();
            this.SuspendLayout();
            // 
            // mHostLicenseAssignmentControl
            // 
            resources.ApplyResources(this.mHostLicenseAssignmentControl, "mHostLicenseAssignmentControl");
            this.mHostLicenseAssignmentControl.Name = "mHostLicenseAssignmentControl";
            this.mHostLicenseAssignmentControl.SupportLicenseLabels = false;
            this.mHostLicenseAssignmentControl.LicenseKeyChanged += new System.EventHandler(this.hostLicenseAssignmentControl_LicenseKeyChanged);
            // 
            // NWzLicenseInformation
            // 
            this.Controls.Add(this.mHostLicenseAssignmentControl);
            resources.ApplyResources(this, "$this");
            this.Name = "NWzLicenseInformation";
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Compares keys exactly against each loaded license. A license from any other source
        /// leaves the flag untouched.
        /// </summary>
        private void CheckHostCurrentLicense(LicenseData licenseData) {
            String sourceProperty = Util.GetLicenseProperty(licenseData, SOURCE_ID_PROPERTY) as string;
            // license issued by this vc, may be it has been removed by other client
            if (VC_LICENSE_SOURCE == sourceProperty) { 
                bool found = false;
                foreach (LicenseData data in mLicenseEditor.Licenses) {
                    if (licenseData.LicenseKey == data.LicenseKey) {
                        found = true;
                        break;
                    }
                }
                if (!found) {
                    mIsLicenseFromAnotherVc = true;
                }
            }
        }

        /// <summary>
        /// Expired licenses are not added. Otherwise the key is added to the editor's list, with
        /// the three output arrays ignored, and assigned to the host entity. Any exception from the
        /// assignment is caught and ignored.
        /// </summary>
        private void TryAssignLicense(LicenseData licenseData, LicenseEntity hostToLicense) {
            // It may be evaluation, check expiration
            if (Util.IsLicenseExpired(licenseData)) {
                return;// if license is expired do not continue
            }
            // automatically assigns the license to the host from wizard (if the license is not there it will be added, else license will be selected)
            LicenseData[] addedDatas;
            LicenseData[] removedDatas;
            LicenseData[] updatedDatas;

            mLicenseEditor.AddLicenses(new string[] { licenseData.LicenseKey }, licenseData.Label, out addedDatas, out removedDatas, out updatedDatas);
            try {
                mLicenseEditor.LicenseAssignmentEditor.SetAssignedLicense(hostToLicense, licenseData.LicenseKey);
            } catch {
            }
        }

        /// <summary>
        /// Next is enabled here first and disabled again at the end if the control ends up with no
        /// key.
        /// </summary>
        private void Init(bool hasPrivileges) {
            mWizard.NextEnabled = true;
            mWizard.FocusNext();
            mHostLicenseAssignmentControl.Enabled = true;
            NWz myWizard = mWizard as NWz;
            Vmomi.Host.ConnectInfo connectInfo = myWizard.ConnectInfo;

            // Create the license entity for this host
            HostLicenseEntity hostToLicense = new HostLicenseEntityImpl(
                                                                    base.Service,
                                                                    "newHost",
                                                                    "",
                                                                    connectInfo.Host.Hardware.NumCpuPkgs,
                                                                    connectInfo.Host.Hardware.NumCpuCores,
                                                                    connectInfo.Host.Hardware.MemorySize,
                                                                    connectInfo.Vm.Count,
                                                                    connectInfo.License.Resource,
                                                                    connectInfo.Host.Config != null ? connectInfo.Host.Config.Product : null,
                                                                    connectInfo.License != null ? connectInfo.License.Evaluation : null,
                                                                    Vmomi.HostSystem.ConnectionState.connected);


            // originalLicenseData is set only when the host reports a license that
            // Util.IsLicenseNotSet rejects. It serves as the control's initial license in both
            // initialization modes.
            LicenseDataImpl originalLicenseData = null;
            LicenseDataImpl evaluationLicenseData = null;

            var licenseInfo = connectInfo.License;
            if (null != licenseInfo && !Util.IsLicenseNotSet(new LicenseDataImpl(licenseInfo.License)))
            {//not NULL
                originalLicenseData = new LicenseDataImpl(licenseInfo.License);
                hostToLicense.DlfFileVersion = originalLicenseData.DlfFileVersion;
                // The key is stored upper-cased, so later comparisons with the control's key are
                // exact matches against this form.
                mOriginalLicenseKey = originalLicenseData.LicenseKey.ToUpper();

                if (hasPrivileges) {
                    CheckHostCurrentLicense(originalLicenseData);
                    TryAssignLicense(originalLicenseData, hostToLicense);
                } 
            } else {
                mOriginalLicenseKey = null;
            }
            
            
            // Without privileges the editor is never loaded. In that case an evaluation entry
            // carrying the host's evaluation expiration date is built and passed to the other
            // Initialize overload.
            if (!hasPrivileges &&
                null != licenseInfo && null != licenseInfo.Evaluation) {
                evaluationLicenseData = LicenseDataImpl.NewEvaluation();
                EvaluationDataImpl evaluationData = new EvaluationDataImpl(licenseInfo.Evaluation);
                evaluationLicenseData.ExpirationDate = evaluationData.ExpirationDate;
            }
            // Initialize the LicenseAssignmentControl.
            if (hasPrivileges) {
                mHostLicenseAssignmentControl.Initialize(mLicenseEditor, hostToLicense, originalLicenseData);
                
            } else {
                mHostLicenseAssignmentControl.Initialize(originalLicenseData, evaluationLicenseData, hostToLicense);
            }

            // If the control starts on a key other than the host's own, the wizard records it. For
            // example, a host with no license has a null original key, so any initial key is
            // recorded.
            if (mHostLicenseAssignmentControl.LicenseKey != mOriginalLicenseKey) {
                // new license key, annotate it on the wizard object.
                myWizard.LicenseKey = mHostLicenseAssignmentControl.LicenseKey;
            } 
            if (mHostLicenseAssignmentControl.LicenseKey == null) {
                mWizard.NextEnabled = false;
            }    
        }

        protected override void Dispose(bool disposing) {
            if(disposing)
            {
                if (this.components != null) {
                    this.components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        public override void AddSummaryItems(ListView list) {}

        /// <summary>
        /// Validates the data on the page after the user clicks the next button.
        /// the changes are not yet finished
        /// </summary>
        /// <returns>Page Validation Data</returns>
        public override PageValidationResult	ValidateData() 
        {
            // The checks run in order: control validity first, then the confirmation for keeping a
            // vc-sourced key missing from this editor's list, then the control's downgrade check.
            // Any of them can end validation with Failure.
            if (!mHostLicenseAssignmentControl.IsControlValid || mHostLicenseAssignmentControl.LicenseKey == null) {
                return PageValidationResult.Failure; 
            } else {
                if (mIsLicenseFromAnotherVc && mHostLicenseAssignmentControl.LicenseKey == mOriginalLicenseKey) {
                    LicenseFromAnotherVcWarning warning = new LicenseFromAnotherVcWarning();
                    if(warning.ShowDialog() == DialogResult.Cancel) {
                        return PageValidationResult.Failure;
                    }
                }
               
                if (!mHostLicenseAssignmentControl.CheckForLicenseDowngrade()) {
                    return PageValidationResult.Failure;
                }
                return PageValidationResult.Success;
            }
        }

        /// <summary>
        /// Next is allowed only for a valid control with a non-null key. When the control is valid,
        /// choosing the original key clears the wizard's LicenseKey so the host keeps its license,
        /// and any other key is recorded.
        /// </summary>
        private void hostLicenseAssignmentControl_LicenseKeyChanged(object sender, EventArgs e) {
            mWizard.NextEnabled = mHostLicenseAssignmentControl.IsControlValid && mHostLicenseAssignmentControl.LicenseKey != null;
            if (mHostLicenseAssignmentControl.IsControlValid) {
                NWz myWizard = mWizard as NWz;

                if(mHostLicenseAssignmentControl.LicenseKey == mOriginalLicenseKey) {
                    myWizard.LicenseKey = null; //the license key is the default one, do not change it.
                } else {
                    myWizard.LicenseKey = mHostLicenseAssignmentControl.LicenseKey;
                }
            }
        }
    }
}
