/*
 * Shows a fixed dialog in which a LicenseAssignmentControl edits the license of one inventory
 * entity, then applies the change through one of two editors when OK is clicked. The first two
 * constructors work on a LicenseEditorImpl: the public one looks the host up with a
 * property-collector query and loads the editor asynchronously, while the internal one takes an
 * entity and editor from its caller. The third constructor targets a direct host connection and
 * uses a HostLicenseEditor, whose remove and update calls report back through HandleLicenseUpdate.
 * The control's LicenseKeyChanged event marks the form as changed and gates the OK button. Failed
 * commits are shown in error dialogs and rolled back with Undo.
 */
#region Using Directives

using System;
using System.Windows.Forms;
using QuabeVia;
using static Vmomi.Core.PropertyCollector;
using VmomiSupport;
using VpxClient.Common.Localization;
using VpxClient.Common.Util;
using VpxClient.Licensing.HostConnection;
using VpxClient.Licensing.InMemoryModel;
using VpxClient.Licensing.InMemoryModel.Impl;
using VpxClientCommon.Util;
using LicenseEditorImpl = VpxClient.Licensing.InMemoryModel.Impl.LicenseEditorImpl;

#endregion

namespace VpxClient.Licensing
{
   public class LicenseAssignmentForm : Form
   {
      /// <summary>
      /// In-memory editor used by the first two constructors; it stays null in host-connection
      /// mode.
      /// </summary>
      private readonly LicenseEditorImpl mLicenseEditor;
      private readonly LicenseEntity mLicenseEntity;
      /// <summary>
      /// Set only by LicenseKeyChanged; while false, OK closes the dialog without writing anything.
      /// </summary>
      private bool mLicenseChanged;
      /// <summary>
      /// Chooses the save path in mBtnOk_Click; only the constructor taking a name string sets it
      /// to true.
      /// </summary>
      private readonly bool mIsHostConnection;
      /// <summary>
      /// Assigned only in host-connection mode; null otherwise.
      /// </summary>
      private readonly HostLicenseEditor mHostLicenseEditor;
      private EvteTo.Vim.Ui.Framework.VimContext mVimContext;

      private System.ComponentModel.IContainer components;
      private LicenseAssignmentControl mAssignmentControl;
      private Panel panel1;
      private Button mBtnHelp;
      private Button mBtnOk;
      private Button mBtnCancel;

      /// <summary>
      /// Throws when the property query returns no object for the host, before any controls are
      /// created.
      /// </summary>
      public LicenseAssignmentForm(
   EvteTo.Vim.Ui.Framework.VimContext vimContext,
   Vmomi.HostSystem hostSystem)
      {
         this.mVimContext = vimContext;
         this.mIsHostConnection = false;

         mLicenseEditor = new LicenseEditorImpl(vimContext.Service);
         mLicenseEntity = GetLicenseEntity(hostSystem, vimContext.Service);
         if (mLicenseEntity == null)
         {
            throw new Exception("Failed to load host information!");
         }

         InitializeComponent();
         DialogsDisplayParams.SetDialogDisplayParams(this);

         // The control stays disabled until the LoadAsync callback runs, so the user cannot edit
         // before the editor has data.
         mAssignmentControl.Enabled = false;
         mLicenseEditor.LoadAsync(new LoadEntitiesSpec(mLicenseEntity), delegate(System.Collections.Generic.IList<LicenseEditorFault> faults)
         {
            //
            // Check if the control was disposed while we are loading the data.
            //
            if (!this.IsDisposed)
            {
               mAssignmentControl.Enabled = true;
               mAssignmentControl.Initialize(mLicenseEditor, mLicenseEntity);
               //
               // Complete information about the selected entity
               //
               Text += mLicenseEntity.Name;
            }
         });
      }

      /// <summary>
      /// Initializes the control at once with the caller's editor; this constructor does not load
      /// data itself.
      /// </summary>
      internal LicenseAssignmentForm(
         EvteTo.Vim.Ui.Framework.VimContext vimContext,
         LicenseEntity licenseEntity,
         LicenseEditorImpl licenseEditor)
      {
         this.mVimContext = vimContext;
         this.mIsHostConnection = false;
         mLicenseEditor = licenseEditor;
         mLicenseEntity = licenseEntity;
         if (mLicenseEntity == null)
         {
            throw new ArgumentException("Missing information about license entity.", "licenseEntity");
         }

         InitializeComponent();
         DialogsDisplayParams.SetDialogDisplayParams(this);

         mAssignmentControl.Initialize(mLicenseEditor, mLicenseEntity);
         //
         // Complete information about the selected entity
         //
         Text += mLicenseEntity.Name;
      }

      /// <summary>
      /// Always edits the service's single host, and initializes the control synchronously with the
      /// host editor.
      /// </summary>
      public LicenseAssignmentForm(EvteTo.Vim.Ui.Framework.VimContext vimContext, string licenseEntityName)
      {
         this.mVimContext = vimContext;
         this.mIsHostConnection = true;
         InitializeComponent();
         DialogsDisplayParams.SetDialogDisplayParams(this);

         mHostLicenseEditor = new HostLicenseEditorImpl(vimContext.Service.ServiceInstanceContent.LicenseManager);

         var licEntity = GetLicenseEntity(vimContext.Service.Inventory.SingleHost, vimContext.Service);
         //
         // No async loading of the view because it is a very fast operation 
         //
         mAssignmentControl.Initialize(mHostLicenseEditor, licEntity);
         //
         // Complete information about the selected entity
         //
         Text += licEntity.Name;
      }

      private void mBtnCancel_Click(object sender, EventArgs e)
      {
         this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
         this.Close();
      }

      /// <summary>
      /// Setting DialogResult on a modal form closes it, so each branch that assigns it ends the
      /// dialog. A false result from the downgrade check keeps the dialog open. In host mode there
      /// are three outcomes: a cleared key with an initial key removes that key, a cleared key with
      /// no initial key just closes, and any other key is sent as an update.
      /// </summary>
      private void mBtnOk_Click(object sender, EventArgs e)
      {
         if (!mLicenseChanged)
         {
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            return;
         }
         if (!this.mAssignmentControl.CheckForLicenseDowngrade())
         {
            return;
         }
         if (mIsHostConnection)
         {
            if (mAssignmentControl.LicenseKey == null)
            {
               if (mAssignmentControl.InitialLicenseKey != null)
               {
                  mHostLicenseEditor.RemoveLicense(mAssignmentControl.InitialLicenseKey, HandleLicenseUpdate);
               }
               else
               {
                  this.DialogResult = System.Windows.Forms.DialogResult.OK;
               }
            }
            else
            {
               mHostLicenseEditor.UpdateLicense(mAssignmentControl.LicenseKey, HandleLicenseUpdate);
            }
         }
         else
         {
            // A false result from Save leaves the dialog open and commits nothing.
            if (mAssignmentControl.Save())
            {
               // Blocks a second click from starting another commit while this one is pending.
               mBtnOk.Enabled = false;
               // The first commit writes new licenses and assignments. If it fails, the editor is
               // undone and the dialog stays open.
               mLicenseEditor.CommitAsync(CommitOptions.CommitNewLicenses | CommitOptions.CommitAssignments, delegate(System.Collections.Generic.IList<LicenseEditorFault> faults)
               {
                  if (faults.Count > 0)
                  {
                     Dialogs.ShowError(Util.FormatLicenseFaultErrorMessage(faults)); 
                     mLicenseEditor.Undo();
                  }
                  else
                  {
                     if (mAssignmentControl.IsNewLicenseKey)
                     {
                        // Labels are committed only after the assignment has succeeded. If the
                        // label update fails, it is shown and undone, but the dialog still closes
                        // with OK because the assignment is already saved.
                        mLicenseEditor.CommitAsync(CommitOptions.CommitLicenseLabelUpdates, delegate(System.Collections.Generic.IList<LicenseEditorFault> changeLabelFaults)
                        {
                           if (changeLabelFaults.Count > 0)
                           {
                              Dialogs.ShowError(Util.FormatLicenseFaultErrorMessage(changeLabelFaults)); 
                              mLicenseEditor.Undo();
                           }
                           this.DialogResult = System.Windows.Forms.DialogResult.OK;
                        });
                     }
                     else
                     {
                        this.DialogResult = System.Windows.Forms.DialogResult.OK;
                     }
                  }
               });
            }
         }
      }

      /// <summary>
      /// Callback for the host editor. A null license counts as success. A license with an error or
      /// an invalid state keeps the dialog open and shows the diagnostic text, or a generic message
      /// when no diagnostic is available.
      /// </summary>
      private void HandleLicenseUpdate(LicenseData license)
      {
         if (license != null)
         {
            // check if the assigned license is valid
            if (Util.HasLicenseError(license) || Util.IsLicenseInvalid(license))
            {
               string diagnosticMsg = Util.GetDiagnosticMsg(license, mVimContext.Service);
               string errorMsg =
                  string.IsNullOrEmpty(diagnosticMsg) ?
                        Resource.GetString("Licensing.LicenseAssignmentForm.LicenseUnknownError") :
                        string.Format(Resource.GetString("Licensing.LicenseAssignmentForm.LicenseErrorFormat")
                        , diagnosticMsg);
               Dialogs.ShowError(errorMsg);
               return;
            }
         }
         this.DialogResult = System.Windows.Forms.DialogResult.OK;
         this.Close();
      }

      private void mAssignmentControl_LicenseKeyChanged(object sender, EventArgs e)
      {
         mLicenseChanged = true;
         // Every key change re-evaluates validity, so the OK button follows the control's current
         // state.
         mBtnOk.Enabled = mAssignmentControl.IsControlValid;
      }

      /// <summary>
      /// Builds a single-object filter for the given host with the host license property set and
      /// runs one RetrieveContents call. It returns the entity built from the first ObjectContent,
      /// or null when nothing comes back.
      /// </summary>
      private static LicenseEntity GetLicenseEntity(Vmomi.HostSystem hostSystem, VmomiSupport.Service service)
      {
         var hostObjectSpec = ObjectSpec.NewInstance();
         hostObjectSpec.Obj = hostSystem;

         var filterSpec = FilterSpec.NewInstance();
         filterSpec.ObjectSet.Append(hostObjectSpec);
         filterSpec.PropSet.Append(LicenseEntityViewImpl.CreateHostPropertySpec());

         var filterSpecArray = new FilterSpecArray();
         filterSpecArray.Append(filterSpec);

         var licenseService = service.UpdatesManager;
         var hostsPropertiesArray = licenseService.PropertyCollector.RetrieveContents(filterSpecArray);

         foreach (ObjectContent hostProperties in hostsPropertiesArray)
         {
            LicenseEntity licEntity =
               LicenseEntityViewImpl.CreateHostLicenseEntity(hostProperties, service);
            return licEntity;
         }
         return null;
      }

      private void mBtnHelp_Click(object sender, EventArgs e)
      {
         // In host-connection mode mLicenseEntity is null, which is not a VcLicenseEntity, so the
         // host help topic is shown.
         if (mLicenseEntity is VcLicenseEntity)
         {
            VmHelp.ShowHTMLHelp("IDH_CHANGE_VC_LICENSE");
         }
         else
         {
            VmHelp.ShowHTMLHelp("IDH_CHANGE_HOST_LICENSE");
         }
      }

      protected override void Dispose(bool disposing)
      {
         // components is only disposed when it exists; the controls are released by the base
         // Form.Dispose.
         if (disposing && components != null)
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      /// <summary>
      /// The OK button has no DialogResult of its own, so pressing Enter runs mBtnOk_Click and
      /// closing depends on that handler. Escape maps to Cancel through CancelButton.
      /// </summary>
      private void InitializeComponent()
      {
         var resources = new System.ComponentModel.ComponentResourceManager(typeof(LicenseAssignmentForm));
         this.panel1 = new Panel();
         this.mBtnHelp = new Button();
         this.mBtnOk = new Button();
         this.mBtnCancel = new Button();
         this.mAssignmentControl = new LicenseAssignmentControl();
         this.SuspendLayout();
         //
         // panel1
         //
         resources.ApplyResources(this.panel1, "panel1");
         this.panel1.BackColor = System.Drawing.SystemColors.ButtonShadow;
         this.panel1.Name = "panel1";
         //
         // mBtnHelp
         //
         resources.ApplyResources(this.mBtnHelp, "mBtnHelp");
         this.mBtnHelp.Name = "mBtnHelp";
         this.mBtnHelp.UseVisualStyleBackColor = true;
         this.mBtnHelp.Click += new EventHandler(this.mBtnHelp_Click);
         //
         // mBtnOk
         //
         resources.ApplyResources(this.mBtnOk, "mBtnOk");
         this.mBtnOk.Name = "mBtnOk";
         this.mBtnOk.UseVisualStyleBackColor = true;
         this.mBtnOk.Click += new EventHandler(this.mBtnOk_Click);
         //
         // mBtnCancel
         //
         resources.ApplyResources(this.mBtnCancel, "mBtnCancel");
         this.mBtnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
         this.mBtnCancel.Name = "mBtnCancel";
         this.mBtnCancel.UseVisualStyleBackColor = true;
         this.mBtnCancel.Click += new EventHandler(this.mBtnCancel_Click);
         //
         // mAssignmentControl
         //
         resources.ApplyResources(this.mAssignmentControl, "mAssignmentControl");
         this.mAssignmentControl.Name = "mAssignmentControl";
         this.mAssignmentControl.SupportLicenseLabels = true;
         this.mAssignmentControl.LicenseKeyChanged += new EventHandler(this.mAssignmentControl_LicenseKeyChanged);
         //
         // LicenseAssignmentForm
         //
         this.AcceptButton = this.mBtnOk;
         resources.ApplyResources(this, "$this");
         this.AutoScaleMode = AutoScaleMode.Font;
         this.CancelButton = this.mBtnCancel;
         this.Controls.Add(this.mBtnCancel);
         this.Controls.Add(this.mBtnOk);
         this.Controls.Add(this.mBtnHelp);
         this.Controls.Add(this.panel1);
         this.Controls.Add(this.mAssignmentControl);
         this.FormBorderStyle = FormBorderStyle.FixedDialog;
         this.MaximizeBox = false;
         this.MinimizeBox = false;
         this.Name = "LicenseAssignmentForm";
         this.ResumeLayout(false);
      }
   }
}
