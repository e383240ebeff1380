/*
 * Edits the general settings of a virtual machine on one page of a configuration editor: its name,
 * its config file path, its working (snapshot) directory and its guest OS. The constructor counts
 * the listed guest OS descriptors per family and picks a default. Activate copies mCE.OutSpec into
 * the controls, resolves the current descriptor with FindCurrentGOS and fills the version list
 * with PopulateGOSVersions. Deactivate checks the name and writes the values back to mCE.OutSpec.
 * mSelGOS is shared by the radio and combo handlers and by Deactivate. Those handlers do nothing
 * until mIsActivated is set, which Activate does only as its last step.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using EvteTo.CustomControls;
using VpxClientCommon.Util;

using VpxClient.Common.Localization;
using VpxClient.VMConfig.HWzInternals.HardDisk;

namespace VpxClient.VMConfig {
   public class OPGeneral : GenericPage {
      private System.ComponentModel.IContainer components;

      private System.Windows.Forms.GroupBox staticVMName;
      private System.Windows.Forms.TextBox mTxtVmName;
      private System.Windows.Forms.GroupBox staticConfigFile;
      private System.Windows.Forms.TextBox mTxtConfigFile;
      private System.Windows.Forms.RadioButton mRadOther;
      private System.Windows.Forms.TextBox mTxtOtherName;
      private System.Windows.Forms.TextBox mTxtWorkingPath;
      private System.Windows.Forms.ComboBox mCmbGosVersion;
      private System.Windows.Forms.Label staticGosVersion;
      private System.Windows.Forms.RadioButton mRadLinux;
      private System.Windows.Forms.RadioButton mRadWindows;
      private System.Windows.Forms.Button mButBrowse;
      private System.Windows.Forms.GroupBox mGrpWorkingLocation;
      private System.Windows.Forms.GroupBox mGrpGuestOs;

      // state variables
      protected Vmomi.Vm.GuestOsDescriptor mSelGOS;
      /// <summary>
      /// Fallback descriptor chosen by SummarizeGOSList, used by PopulateGOSVersions when the
      /// current guest id isn't in the families being shown.
      /// </summary>
      protected Vmomi.Vm.GuestOsDescriptor mDefaultGOS;
      /// <summary>
      /// Per-family counts of listed descriptors, filled by SummarizeGOSList; Activate enables a
      /// family radio button only when its count is above zero.
      /// </summary>
      protected int mNumWindows = 0;
      protected int mNumLinux = 0;
      protected int mNumOther = 0;
      /// <summary>
      /// True only when the spec's guest id matched a listed descriptor exactly, or the user picked
      /// a family or version. Deactivate writes GuestId back only when this is set.
      /// </summary>
      protected bool mGuestIdRecognized = false;
      /// <summary>
      /// Descriptors the page can offer, in the order of mCE.Options. FindCurrentGOS and
      /// PopulateGOSVersions search only this list.
      /// </summary>
      protected Vmomi.Vm.GuestOsDescriptorArray mSupportedGOSArray = new Vmomi.Vm.GuestOsDescriptorArray();
      
      //FindCurrentOS constants
      protected readonly string GUESTOS_ID_OTHER = ConfigHelpers.StringifyEnum(
                                                      Vmomi.Vm.GuestOsDescriptor.GuestOsIdentifier.other);
      /// <summary>
      /// The other-name box is enabled only when the selected id equals this or GUESTOS_ID_OTHER
      /// exactly. FindCurrentGOS instead treats any id that begins with GUESTOS_ID_OTHER, ignoring
      /// case, as an "other" entry.
      /// </summary>
      protected readonly string GUESTOS_ID_OTHER64 = ConfigHelpers.StringifyEnum(
                                                     Vmomi.Vm.GuestOsDescriptor.GuestOsIdentifier.other64Guest);

      /// <summary>
      /// Builds the controls only; no guest OS lists, counts or privilege states are set up.
      /// </summary>
      public OPGeneral()  {
         InitializeComponent();
      }

      public OPGeneral(ConfigEditor ce)
         : base(ce)
      {
         InitializeComponent();
         mName = Resource.GetString("CfgEdit.OPGeneral.Title");

         // Must run before the first Activate, which relies on the counts and on mDefaultGOS.
         SummarizeGOSList();

         // Renaming needs the rename privilege and an existing VM object; Deactivate's name checks
         // also run only when mCE.VM is set.
         mTxtVmName.Enabled = (mCE.Privileges.Rename && mCE.VM != null);
         mGrpWorkingLocation.Enabled = mCE.Privileges.Settings;
         mGrpGuestOs.Enabled = mCE.Privileges.Settings;

         mHelpID = "IDH_OPT_GENERAL";
      }

      public override string GetSummary() {
         return mCE.OutSpec.Name;
      }

      public override void Activate(EvteTo.CustomControls.ListViewEx list,
                                    ListViewItem item) {
         base.Activate(list, item);
         
         // we've updated the power state after base.Activate, so.. ok
         mGrpGuestOs.Enabled = mCE.Privileges.Settings && mCE.VMPowerState == Vmomi.VirtualMachine.PowerState.poweredOff;

         mRadWindows.Enabled = (mNumWindows > 0);
         mRadLinux.Enabled = (mNumLinux > 0);
         mRadOther.Enabled = (mNumOther > 0);
         // Afterwards mSelGOS is the exact match for the spec's guest id, or the last "other"
         // entry if there was no match.
         FindCurrentGOS();
         VpxDebug.Assert(mSelGOS != null,
                     "Can't happen", "Default GOS entry should always exist");
         Vmomi.Vm.GuestOsDescriptor.GuestOsFamily family = ConfigHelpers.FamilyFromString(mSelGOS.Family);
         // Setting Checked raises OnFamilySelected, which does nothing until mIsActivated is set.
         mRadWindows.Checked = (family == Vmomi.Vm.GuestOsDescriptor.GuestOsFamily.windowsGuest);
         mRadLinux.Checked = (family == Vmomi.Vm.GuestOsDescriptor.GuestOsFamily.linuxGuest);
         mRadOther.Checked = (!mRadWindows.Checked && !mRadLinux.Checked);

         if (mRadOther.Checked) {
            mTxtOtherName.Show();
            // The stored alternate name is shown and made editable only when the resolved
            // descriptor is exactly one of the two "other" ids.
            if (mCE.OutSpec.AlternateGuestName != null &&
                (mSelGOS.Id.Equals(GUESTOS_ID_OTHER) ||
                 mSelGOS.Id.Equals(GUESTOS_ID_OTHER64))) {
               mTxtOtherName.Enabled = true;
               mTxtOtherName.Text = mCE.OutSpec.AlternateGuestName;
            }
         }
         else {
            mTxtOtherName.Hide();
         }

         // May replace mSelGOS with the default or the first listed version if its family isn't
         // among those shown.
         PopulateGOSVersions();

         // A pending name in OutSpec wins over the original name; both are unescaped for display.
         if (mCE.OutSpec.Name != null) {
            mTxtVmName.Text = VpxClientCommon.Util.Helper.UnescapeSpecialCharacters(mCE.OutSpec.Name);
         }
         else {
            mTxtVmName.Text = VpxClientCommon.Util.Helper.UnescapeSpecialCharacters(mCE.OrigConfig.Name);
         }

         mTxtVmName.Enabled = (mCE.VM != null && mCE.Privileges.Rename);
         VpxDebug.Assert(mCE.OutSpec.Files != null);
         if (mCE.OutSpec.Files != null) {
            if (mCE.OutSpec.Files.VmPathName != null) {
               mTxtConfigFile.Text = mCE.OutSpec.Files.VmPathName;
            }
            if (mCE.OutSpec.Files.SnapshotDirectory != null)  {
               mTxtWorkingPath.Text = mCE.OutSpec.Files.SnapshotDirectory;
            }
         }

         // On each activation the working path is made read-only and the browse button is hidden,
         // so Deactivate writes back the path that Activate loaded.
         mTxtWorkingPath.ReadOnly = true;
         mButBrowse.Hide();

         mIsActivated = true;
      }

      /// <summary>
      /// Returning false keeps the page open. This happens only for an empty or duplicate name, and
      /// both checks need an existing VM.
      /// </summary>
      public override bool Deactivate() {
         String dialogTitle = Resource.GetString("CfgEdit.OPGeneral.ChangeVMName");

         if ((mCE.VM != null)) {
            String name = mTxtVmName.Text.Trim();
            // A name made only of whitespace becomes empty after Trim and is rejected here.
            if (name == String.Empty) {
               VpxClientCommon.Util.Dialogs.ShowError(Resource.GetString("CfgEdit.OPGeneral.EmptyName"), dialogTitle);
               
               // Undo the field change to the text field, so if the name was actually
               // the same modulo whitespace, we don't confuse the user.
               mTxtVmName.Text = VpxClientCommon.Util.Helper.UnescapeSpecialCharacters(mCE.OutSpec.Name);
               return false;
            }
            // Only a name that differs from the original, case included, is checked for duplicates
            // and stored.
            if (name != mCE.OrigConfig.Name) {
               string dupeName = "";
               // Duplicates are searched only when the VM's parent is a Folder. For any other
               // parent, parentNode stays null and the loop is skipped.
               QuabeVia.ManagedObject parentEnt = null;
               if (mCE.VM != null) {
                  parentEnt = mCE.VM.Service.Inventory.Topology.ParentOf(mCE.VM);
               }
               VmomiSupport.TopologyNode parentNode = null;
               if (parentEnt is Vmomi.Folder) {
                  Vmomi.Folder entityFolder = (Vmomi.Folder) parentEnt;
                  parentNode = entityFolder.Service.Inventory.Topology.GetNode(entityFolder);
               }
               VmomiSupport.TopologyNode entityNode = mCE.VM.Service.Inventory.Topology.GetNode(mCE.VM);
               VpxDebug.Assert(entityNode != null, "Couldn't get the VM InventoryTreeNode!");
               if (parentNode != null && parentNode.Children != null && entityNode != null) {
                  // look for dupe name
                  foreach (VmomiSupport.TopologyNode child in parentNode.Children) {
                     // The VM's own node is skipped, and names are compared ignoring case. For
                     // example, typing "web01" beside a sibling "Web01" sets dupeName to "Web01",
                     // and the error shows the sibling's spelling.
                     if (entityNode.Entity != child.Entity &&
                         String.Compare(child.Name, name, true) == 0) {
                        dupeName = child.Name;
                        break;
                     }
                  }
               }

               if (String.Empty != dupeName) {
                  String message;
                  message = String.Format(Resource.GetString("CfgEdit.OPGeneral.DuplicateName"), dupeName);
                  VpxClientCommon.Util.Dialogs.ShowError(message, dialogTitle);
                  mTxtVmName.Focus();
                  mTxtVmName.SelectAll();
                  return false;
               }
               
               // Stored trimmed as typed; Activate unescapes OutSpec.Name when it shows it again.
               mCE.OutSpec.Name = name;
            }

            // Only true when the Other family is checked and an exact "other" id is selected, so
            // other guests leave AlternateGuestName untouched.
            if (mTxtOtherName.Visible && mTxtOtherName.Enabled) {
               mCE.OutSpec.AlternateGuestName = mTxtOtherName.Text.Trim();
            }

            mCE.UpdateSummary(mList, mListItem);
         }

         // Written whether or not a VM exists; a blank field stores an empty string.
         string path = mTxtWorkingPath.Text.Trim();
         if (mCE.OutSpec.Files != null)  {
            mCE.OutSpec.Files.SnapshotDirectory = path;
         }

         VpxDebug.Assert(mSelGOS != null, "No GOS selection!?!");
         // While false, an unmatched guest id in the spec is kept. Without this check, the
         // fallback "other" entry chosen by FindCurrentGOS would overwrite it just because the
         // page was opened.
         if (mGuestIdRecognized)  {
            mCE.OutSpec.GuestId = mSelGOS.Id;
         }

         return true;
      }

      //-------------------
      // Non-public methods
      //-------------------

      protected void SummarizeGOSList() {
         // Rebuilds the list of selectable descriptors and per-family counts from mCE.Options. In
         // edit mode every descriptor is listed; otherwise only those supported for create.
         mSupportedGOSArray.Clear();
         // Counts and the default are reset so that running this again doesn't add to earlier
         // totals.
         mDefaultGOS = null;
         mNumWindows = 0;
         mNumLinux = 0;
         mNumOther = 0;

         Vmomi.Vm.ConfigOption options = mCE.Options;
         Vmomi.Vm.GuestOsDescriptor.GuestOsFamily family;
         foreach (Vmomi.Vm.GuestOsDescriptor desc in options.GuestOSDescriptor) {
            // In edit mode every descriptor is listed, so an existing VM's current guest can still
            // be matched even if it can't be chosen for create.
            if (ConfigEditor.EditorMode.Edit == mCE.Mode ||
                desc.SupportedForCreate) {
               mSupportedGOSArray.Append(desc);

               family = ConfigHelpers.FamilyFromString(desc.Family);
               switch (family) {
               case Vmomi.Vm.GuestOsDescriptor.GuestOsFamily.windowsGuest:
                  ++mNumWindows;
                  break;
               
               case Vmomi.Vm.GuestOsDescriptor.GuestOsFamily.linuxGuest:
                  ++mNumLinux;
                  break;

               case Vmomi.Vm.GuestOsDescriptor.GuestOsFamily.otherGuest:
               case Vmomi.Vm.GuestOsDescriptor.GuestOsFamily.otherLinuxGuest:
               case Vmomi.Vm.GuestOsDescriptor.GuestOsFamily.otherGuest64:
               case Vmomi.Vm.GuestOsDescriptor.GuestOsFamily.other26xLinuxGuest:
                  ++mNumOther;
                  break;

               default:
                  VpxDebug.Assert(false, "Shouln't happen on current version builds", "switch mismatched to enum");
                  break;
               }
            }
         }

         // The configured default index is used only when it lies strictly between 0 and Count -
         // 1. With 5 descriptors, indexes 1 to 3 are accepted, while 0 and 4 fall through to the
         // check below.
         if (options.GuestOSDefaultIndex > 0
             && options.GuestOSDefaultIndex < options.GuestOSDescriptor.Count - 1) {
            mDefaultGOS = options.GuestOSDescriptor[options.GuestOSDefaultIndex];
         }

         // ensure it's one we can accept
         if (mDefaultGOS == null || !mDefaultGOS.SupportedForCreate) {
            // Falls back to the first listed descriptor, which needs at least one descriptor to
            // have passed the filter above.
            QuabeVia.Utils.Log.Trace("Default guest OS is not supported for create.",
                                                  QuabeVia.Utils.Log.TraceType.Warning);
            mDefaultGOS = mSupportedGOSArray[0];
         }
      }

      /// <summary>
      /// Resolves mSelGOS from mCE.OutSpec.GuestId. Because the spec's id changes only in
      /// Deactivate, a version picked on the page is dropped here whenever it differs from the
      /// spec's id.
      /// </summary>
      protected void FindCurrentGOS() {
         //invalidate cache if guest type has changed
         if (mSelGOS != null && string.Compare(mSelGOS.Id, mCE.OutSpec.GuestId, true) != 0) {
            mSelGOS = null;
         }

         if (mSelGOS == null) {
            // Index in mSupportedGOSArray of the last "other" entry seen, or -1 if there is none.
            int otherIdx = -1;
            int idx = 0;
            QuabeVia.Utils.Log.Trace("OPGeneral.FindCurrentGOS looking up guest id '"+mCE.OutSpec.GuestId+"':");
            foreach (Vmomi.Vm.GuestOsDescriptor gos in mSupportedGOSArray) {
               // case-insensitive -- just easier for me
               if (String.Compare(gos.Id, mCE.OutSpec.GuestId, true) == 0) {
                  mSelGOS = gos;
                  mGuestIdRecognized = true;
                  QuabeVia.Utils.Log.Trace("...found '"+gos.Id+"', match (early returning)");
                  // An exact match, ignoring case, ends the search and marks the id as recognized.
                  return;
               }
               else {
                  QuabeVia.Utils.Log.Trace("...found '"+gos.Id+"', not a match");
                  if (String.Compare(gos.Id, 0, GUESTOS_ID_OTHER,

                     0, GUESTOS_ID_OTHER.Length, true) == 0) {
                        otherIdx = idx;
                        QuabeVia.Utils.Log.Trace("...remembering 'other' entry '"+gos.Id+"'");
                  }
               }
               ++idx;
            }
            QuabeVia.Utils.Log.Trace("... '"+mCE.OutSpec.GuestId+"' NOT FOUND.");
            // With no match and no "other" entry, mSelGOS stays null, which the assertion in
            // Activate reports.
            if (otherIdx >= 0) {
               mSelGOS = mSupportedGOSArray[otherIdx];
               QuabeVia.Utils.Log.Trace("... '"+mCE.OutSpec.GuestId+"' NOT FOUND, using saved 'other' entry.");
            }
            else {
               QuabeVia.Utils.Log.Trace("... '"+mCE.OutSpec.GuestId+"' NOT FOUND, and no 'other' entry found. This could be bad.");
            }
            // Still false when the "other" fallback was taken, so Deactivate won't write the
            // fallback's id.
            mGuestIdRecognized = false;
         }
      }

      /// <summary>
      /// Refills the version combo with the listed descriptors of the families behind the checked
      /// radio button. The selection goes, in order of preference, to the spec's current
      /// descriptor, then to mDefaultGOS, then to the first item.
      /// </summary>
      private void PopulateGOSVersions() {
         mCmbGosVersion.BeginUpdate();
         mCmbGosVersion.Items.Clear();
         IList<Vmomi.Vm.GuestOsDescriptor.GuestOsFamily> desiredFamilies = new List<Vmomi.Vm.GuestOsDescriptor.GuestOsFamily>(4);

         // collect the family or families relevant to the current selection
         // and add to those families the GOSes that we would want to see, if
         // we could see them all.
         if (mRadWindows.Checked) {
            desiredFamilies.Add(Vmomi.Vm.GuestOsDescriptor.GuestOsFamily.windowsGuest);
         }
         else if (mRadLinux.Checked) {
            desiredFamilies.Add(Vmomi.Vm.GuestOsDescriptor.GuestOsFamily.linuxGuest);
         }
         else {
            VpxDebug.Assert(mRadOther.Checked);
            desiredFamilies.Add(Vmomi.Vm.GuestOsDescriptor.GuestOsFamily.otherGuest);
            desiredFamilies.Add(Vmomi.Vm.GuestOsDescriptor.GuestOsFamily.otherLinuxGuest);
            desiredFamilies.Add(Vmomi.Vm.GuestOsDescriptor.GuestOsFamily.otherGuest64);
            desiredFamilies.Add(Vmomi.Vm.GuestOsDescriptor.GuestOsFamily.other26xLinuxGuest);
         }

         // find the details of the current chioce and ensure that the families
         // in the UI include the family of the current OS setting. If not use the
         // default.
         FindCurrentGOS();
         // The spec's descriptor is kept only if its family is shown. For example, a Linux guest
         // id with the Windows button checked is dropped here.
         if (mSelGOS != null && !desiredFamilies.Contains(ConfigHelpers.FamilyFromString(mSelGOS.Family))) {
            mSelGOS = null;
         }
         // The default is used only if it belongs to a shown family; otherwise mSelGOS stays null
         // until the first item is taken below.
         if (mSelGOS == null && desiredFamilies.Contains(ConfigHelpers.FamilyFromString(mDefaultGOS.Family))) {
            mSelGOS = mDefaultGOS;
         }

         // populate the UI with inclusion of the GOS details based on relevant families
         GosItem item;
         foreach (Vmomi.Vm.GuestOsDescriptor gos in mSupportedGOSArray) {
            if (desiredFamilies.Contains(ConfigHelpers.FamilyFromString(gos.Family))) {
               item = new GosItem(gos);
               mCmbGosVersion.Items.Add(item);
               if (gos == mSelGOS) {
                  // Setting SelectedItem raises OnVersionSelected, which then updates mSelGOS and
                  // the other-name box.
                  mCmbGosVersion.SelectedItem = item;
               }
            }
         }

         // just in case
         if (mCmbGosVersion.SelectedItem == null) {
            // Assumes at least one descriptor of the checked families is listed.
            mCmbGosVersion.SelectedItem = mCmbGosVersion.Items[0];
         }
         if (mSelGOS == null) {
            // Makes sure mSelGOS is set when neither the spec's descriptor nor the default was
            // shown.
            mSelGOS = ((GosItem)mCmbGosVersion.SelectedItem).GOS;
         }

         mCmbGosVersion.EndUpdate();
      }

      #region Component Designer generated code
      /// <summary>
      /// Designer components are disposed only on an explicit Dispose, not during finalization.
      /// </summary>
      protected override void Dispose( bool disposing )
      {
         if( disposing ) {
            if (components != null) {
               components.Dispose();
            }
         }
         base.Dispose( disposing );
      }

      /// <summary> 
      /// Required method for Designer support - do not modify 
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
         System.ComponentModel.ComponentResourceManager resources =
            new System.ComponentModel.ComponentResourceManager(typeof(OPGeneral));
         this.staticVMName = new System.Windows.Forms.GroupBox();
         this.mTxtVmName = new System.Windows.Forms.TextBox();
         this.staticConfigFile = new System.Windows.Forms.GroupBox();
         this.mTxtConfigFile = new System.Windows.Forms.TextBox();
         this.mGrpWorkingLocation = new System.Windows.Forms.GroupBox();
         this.mButBrowse = new System.Windows.Forms.Button();
         this.mTxtWorkingPath = new System.Windows.Forms.TextBox();
         this.mGrpGuestOs = new System.Windows.Forms.GroupBox();
         this.mTxtOtherName = new System.Windows.Forms.TextBox();
         this.mCmbGosVersion = new System.Windows.Forms.ComboBox();
         this.staticGosVersion = new System.Windows.Forms.Label();
         this.mRadOther = new System.Windows.Forms.RadioButton();
         this.mRadLinux = new System.Windows.Forms.RadioButton();
         this.mRadWindows = new System.Windows.Forms.RadioButton();
         this.staticVMName.SuspendLayout();
         this.staticConfigFile.SuspendLayout();
         this.mGrpWorkingLocation.SuspendLayout();
         this.mGrpGuestOs.SuspendLayout();
         this.SuspendLayout();
         // 
         // staticVMName
         // 
         this.staticVMName.Controls.Add(this.mTxtVmName);
         resources.ApplyResources(this.staticVMName, "staticVMName");
         this.staticVMName.Name = "staticVMName";
         this.staticVMName.TabStop = false;
         // 
         // mTxtVmName
         // 
         resources.ApplyResources(this.mTxtVmName, "mTxtVmName");
         this.mTxtVmName.Name = "mTxtVmName";
         // 
         // staticConfigFile
         // 
         this.staticConfigFile.Controls.Add(this.mTxtConfigFile);
         resources.ApplyResources(this.staticConfigFile, "staticConfigFile");
         this.staticConfigFile.Name = "staticConfigFile";
         this.staticConfigFile.TabStop = false;
         // 
         // mTxtConfigFile
         // 
         resources.ApplyResources(this.mTxtConfigFile, "mTxtConfigFile");
         this.mTxtConfigFile.Name = "mTxtConfigFile";
         this.mTxtConfigFile.ReadOnly = true;
         // 
         // mGrpWorkingLocation
         // 
         this.mGrpWorkingLocation.Controls.Add(this.mButBrowse);
         this.mGrpWorkingLocation.Controls.Add(this.mTxtWorkingPath);
         resources.ApplyResources(this.mGrpWorkingLocation, "mGrpWorkingLocation");
         this.mGrpWorkingLocation.Name = "mGrpWorkingLocation";
         this.mGrpWorkingLocation.TabStop = false;
         // 
         // mButBrowse
         // 
         resources.ApplyResources(this.mButBrowse, "mButBrowse");
         this.mButBrowse.Name = "mButBrowse";
         this.mButBrowse.Click += new System.EventHandler(this.mButBrowse_Click);
         // 
         // mTxtWorkingPath
         // 
         resources.ApplyResources(this.mTxtWorkingPath, "mTxtWorkingPath");
         this.mTxtWorkingPath.Name = "mTxtWorkingPath";
         // 
         // mGrpGuestOs
         // 
         this.mGrpGuestOs.Controls.Add(this.mTxtOtherName);
         this.mGrpGuestOs.Controls.Add(this.mCmbGosVersion);
         this.mGrpGuestOs.Controls.Add(this.staticGosVersion);
         this.mGrpGuestOs.Controls.Add(this.mRadOther);
         this.mGrpGuestOs.Controls.Add(this.mRadLinux);
         this.mGrpGuestOs.Controls.Add(this.mRadWindows);
         resources.ApplyResources(this.mGrpGuestOs, "mGrpGuestOs");
         this.mGrpGuestOs.Name = "mGrpGuestOs";
         this.mGrpGuestOs.TabStop = false;
         // 
         // mTxtOtherName
         // 
         resources.ApplyResources(this.mTxtOtherName, "mTxtOtherName");
         this.mTxtOtherName.Name = "mTxtOtherName";
         // 
         // mCmbGosVersion
         // 
         this.mCmbGosVersion.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         resources.ApplyResources(this.mCmbGosVersion, "mCmbGosVersion");
         this.mCmbGosVersion.Name = "mCmbGosVersion";
         this.mCmbGosVersion.SelectedIndexChanged += new System.EventHandler(this.OnVersionSelected);
         // 
         // staticGosVersion
         // 
         resources.ApplyResources(this.staticGosVersion, "staticGosVersion");
         this.staticGosVersion.Name = "staticGosVersion";
         // 
         // mRadOther
         // 
         resources.ApplyResources(this.mRadOther, "mRadOther");
         this.mRadOther.Name = "mRadOther";
         this.mRadOther.CheckedChanged += new System.EventHandler(this.OnFamilySelected);
         // 
         // mRadLinux
         // 
         resources.ApplyResources(this.mRadLinux, "mRadLinux");
         this.mRadLinux.Name = "mRadLinux";
         this.mRadLinux.CheckedChanged += new System.EventHandler(this.OnFamilySelected);
         // 
         // mRadWindows
         // 
         this.mRadWindows.Checked = true;
         resources.ApplyResources(this.mRadWindows, "mRadWindows");
         this.mRadWindows.Name = "mRadWindows";
         this.mRadWindows.TabStop = true;
         this.mRadWindows.CheckedChanged += new System.EventHandler(this.OnFamilySelected);
         // 
         // OPGeneral
         // 
         this.Controls.Add(this.mGrpGuestOs);
         this.Controls.Add(this.mGrpWorkingLocation);
         this.Controls.Add(this.staticConfigFile);
         this.Controls.Add(this.staticVMName);
         this.Name = "OPGeneral";
         resources.ApplyResources(this, "$this");
         this.staticVMName.ResumeLayout(false);
         this.staticVMName.PerformLayout();
         this.staticConfigFile.ResumeLayout(false);
         this.staticConfigFile.PerformLayout();
         this.mGrpWorkingLocation.ResumeLayout(false);
         this.mGrpWorkingLocation.PerformLayout();
         this.mGrpGuestOs.ResumeLayout(false);
         this.mGrpGuestOs.PerformLayout();
         this.ResumeLayout(false);
      }
      #endregion

      /// <summary>
      /// CheckedChanged fires for the button being cleared as well as the one being set, so this
      /// may run more than once per switch. The result depends only on which button ends up
      /// checked.
      /// </summary>
      private void OnFamilySelected(object sender, EventArgs e) {
         if (mIsActivated) {
            PopulateGOSVersions();

            if (mRadOther.Checked) {
               mTxtOtherName.Show();
            }
            else {
               mTxtOtherName.Hide();
            }
            // Choosing a family counts as the user's choice, so Deactivate will write the selected
            // id.
            mGuestIdRecognized = true;
         }
      }

      private void OnVersionSelected(object sender, EventArgs e)  {
         if (mIsActivated)  {
            Vmomi.Vm.GuestOsDescriptor gos = ((GosItem)mCmbGosVersion.SelectedItem).GOS;
            // Refilling the list reselects the shown descriptor; only another choice counts.
            if (gos != mSelGOS) {
               mGuestIdRecognized = true;
            }
            mSelGOS = gos;
            // Free text for the guest name is allowed only for the two exact "other" ids.
            mTxtOtherName.Enabled = mSelGOS.Id.Equals(GUESTOS_ID_OTHER) ||
                                    mSelGOS.Id.Equals(GUESTOS_ID_OTHER64);
         }
      }

      /// <summary>
      /// Lets the user pick a datastore location for the working directory. It passes the datastore
      /// summaries, pending device changes, disk file locators and a compute resource to the
      /// browser. The compute resource is the VM's, or the target resource pool's when there is no
      /// VM.
      /// </summary>
      private void mButBrowse_Click(object sender, EventArgs e) {
         using (DatastoreBrowserForm form = new DatastoreBrowserForm()) {
            Vmomi.Datastore.SummaryArray summaryArray = new Vmomi.Datastore.SummaryArray();
            foreach (Vmomi.Datastore ds in mCE.DSBrowser.GetDatastore()) {
               summaryArray.Append(ds.GetSummary());
            }
            Vmomi.Vm.Device.VirtualDeviceSpecArray deviceSpecArray = null;
            if (mCE.OutSpec != null) {
               deviceSpecArray = mCE.OutSpec.DeviceChange;
            }
            VpxClient.VMMigration.DiskFileLocatorArray diskFileLocators = mCE.DiskFileLocators;

            Vmomi.ComputeResource cr = null;
            if (mCE.VM != null) {
               cr = mCE.VIService.Inventory.ComputeResourceFor[mCE.VM];
            }
            else {
               cr = mCE.VIService.Inventory.ComputeResourceFor[mCE.OutResPool];
            }

            form.Browser.PopulateControl(summaryArray,
                                         mCE.VM,
                                         null /* StorageSummaryInfo */,
                                         deviceSpecArray,
                                         diskFileLocators,
                                         cr);
            if (DialogResult.OK == form.ShowDialog()) {
               // The selection is wrapped in brackets, so a selection of "ds1" becomes "[ds1]".
               mTxtWorkingPath.Text = String.Format("[{0}]", form.Browser.SelectedItem);
            }
         }
      }
   }
}
