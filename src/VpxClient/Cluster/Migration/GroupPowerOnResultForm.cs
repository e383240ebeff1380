/*
 * Shows the outcome of a cluster power-on request in up to three tabs: recommendations the user
 * can apply, VMs that could not be powered on with their faults, and VMs powered on directly. The
 * constructor that takes a result drives everything. It sets up the recommendation view, picks
 * button captions and the accept and cancel buttons by whether recommendations exist, then fills
 * or removes the fault tab and the success tab. Fault rows form a two-level tree in a ListViewEx,
 * with one parent row per VM and one child row per host-specific fault, and host names are read
 * from the fault objects. A running counter gives each row's name cell a distinct sort value.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using VpxClient.Common;
using VpxClient.Common.Localization;
using VpxClient.Common.Util;
using QuabeVia;
using Vmomi.Cluster;
using VmomiSupport;
using EvteTo.CustomControls;
using VpxClientCommon.Util;
using Vmomi.Fault;
using System.Reflection;

namespace VpxClient.Cluster.Migration
{
   ///<summary>
   ///  this form is used to display the results of power-on request on a group. this includes:
   ///  1. power-on recommendations, to which the user should be able to "apply now"
   ///  2. Faults for VMs that cannot be powered on
   ///  3. successfull power-on's that were done immediately without migration.
   ///
   ///  this is a variation of GroupMigrationResultForm.
   ///</summary>
   public class GroupPowerOnResultForm : System.Windows.Forms.Form
   {
      /// <summary>
      /// Designer container for components, released in Dispose.
      /// </summary>
      private System.ComponentModel.IContainer components = null;

      #region UI Constants: TabControl, TabPage, Buttons, DRSRecommendationTable
      /// <summary>
      /// Appended to each fault row's name to make its sort value unique, and incremented once per
      /// CreateFaultItem call. For example, if the first VM is "web" and it has two host faults,
      /// its rows get "web0", "web1" and "web2".
      /// </summary>
      private int mUniqueCount = 0;
      private System.Windows.Forms.TabControl mTabControl;
      private System.Windows.Forms.TabPage mTabPageRecs;
      private System.Windows.Forms.TabPage mTabPageAutos;
      private System.Windows.Forms.Button mButtonApply;
      private System.Windows.Forms.Button mButtonCancelOrOK;
      private System.Windows.Forms.Button mButtonHelp;

      /// <summary>
      /// Filled only when the result carries recommendations; its check state decides whether Apply
      /// is enabled.
      /// </summary>
      private DRSRecommendationView mRecommendationTable;
      private System.Windows.Forms.Label staticLabelRecInfo;
      private System.Windows.Forms.Label staticLabelAttempted;
      /// <summary>
      /// Lists the names of VMs from result.Attempted, one row each, all with the VM icon at index
      /// 0.
      /// </summary>
      private EvteTo.CustomControls.ListViewEx mListViewExSuccess;
      private System.Windows.Forms.TabPage mTabPageFails;
      /// <summary>
      /// Fault tree with column 0 for the VM, column 1 for the host and column 2 for the
      /// description.
      /// </summary>
      private EvteTo.CustomControls.ListViewEx mListViewExFailed;
      private EvteTo.CustomControls.ColumnHeaderEx staticColumnHeaderExFailed;
      private System.Windows.Forms.Label staticLabelFailed;
      private EvteTo.CustomControls.ColumnHeaderEx staticColumnHeaderExHost;
      private EvteTo.CustomControls.ColumnHeaderEx staticColumnHeaderExDesc;
      #endregion

      #region Form Constructors

      /// <summary>
      /// Builds the controls only; no result data is loaded and every tab stays as designed.
      /// </summary>
      public GroupPowerOnResultForm()
      {
         InitializeComponent();
      }

      public GroupPowerOnResultForm(Vmomi.Cluster.PowerOnVmResult result)
      {
         // this form is only constructed when the request doesn't fault out (faults are displayed in a message box).
         // There are three results in play here, and the UI corresponds to each:
         // 1. attempted - means the power on worked without migration. The list will be populted with a success statement.
         // 2. recommended - attempted with migration means we have some recommendations for the user to approve
         // 3. not attempted - the power on failed for this particular VM(because of incompatible host and/or faults).
         //
         // this dialog is non-cancellable since we always need to notify the user of what happened
         // the OK button appears as Cancel as we don't want to accidentally click an apply when in reality
         // nothing was applied to begin with (would be confusing since clicking OK has no effect)
         InitializeComponent();

         // Runs before any tab or button is changed, so the later per-result changes are applied
         // on top of the shared display settings.
         DialogsDisplayParams.SetDialogDisplayParams(this);

         // setup the recommendations table
         mRecommendationTable.RemovePanels();
         mRecommendationTable.EnableOverrideMode(true);
         // Keeps Apply enabled only while at least one recommendation is checked.
         mRecommendationTable.ItemCheckChanged += new ItemCheckChangedEventHandler(RecTable_ItemCheckChanged);
         if (result.Recommendations.Count > 0)
         {
            mRecommendationTable.FillRecommendationTable(result.Recommendations, null);

            mTabControl.SelectTab(mTabPageRecs);

            // enable Apply button in this case, so user can choose to implement the recommendation
            mButtonApply.Visible = true;
            mButtonApply.Enabled = true;

            // rename the OK button to Cancel to convey a different semantic
            mButtonCancelOrOK.Text = Resource.GetString("Cluster.Migration.GroupPowerOnResultForm.Buttons.Cancel");

            // Enter triggers Apply and Escape triggers the Cancel-captioned button.
            AcceptButton = mButtonApply;
            CancelButton = mButtonCancelOrOK;
         }
         else
         {
            // remove the tab page if there are no recommendations
            mTabControl.TabPages.Remove(mTabPageRecs);

            // With no recommendations, Apply keeps its designer state and the single button
            // carries the OK caption and becomes the Enter default.
            mButtonCancelOrOK.Text = Resource.GetString("Cluster.Migration.GroupPowerOnResultForm.Buttons.OK");
            AcceptButton = mButtonCancelOrOK;
         }

         // create an array of all attempted vms
         Vmomi.VirtualMachineArray attemptedVMs = new Vmomi.VirtualMachineArray();
         // An empty Attempted list yields an empty array, which makes FillOrRemoveTab remove the
         // success tab.
         foreach (Vmomi.Cluster.AttemptedVmInfo info in result.Attempted)
         {
            attemptedVMs.Append(info.Vm);
         }

         // fill the tabs
         FillOrRemoveFaultsTab(result.NotAttempted);
         FillOrRemoveTab(mTabPageAutos, attemptedVMs, mListViewExSuccess);
      }

      // this ctor is especially for the case of single-VM power-on.
      // it will use strings that are more applicable to the single VM case.
      public GroupPowerOnResultForm(Vmomi.Cluster.PowerOnVmResult result, bool singleVM)
         : this(result)
      {
         // Runs after the chained constructor, so these strings replace the group-oriented title
         // and the failed-tab label it set up.
         this.Text = Resource.GetString("Migration.GroupPowerOnResultForm.SingleTitle");

         staticLabelFailed.Text = Resource.GetString("Migration.GroupPowerOnResultForm.SingleStaticDescription");
      }
      #endregion

      private void RecTable_ItemCheckChanged(Object sender, EventArgs args)
      {
         // Recomputed on every check change, so unchecking the last recommendation disables Apply.
         mButtonApply.Enabled = mRecommendationTable.IsAnyRecommendationChecked();
      }

      // retrieves name of corresponding host based on vm
      private String GetHostNameFromFault(QuabeVia.MethodFault fault, VmomiSupport.Service service, int index)
      {
         // Returns this empty string whenever no host can be found.
         String hostName = "";
         Vmomi.HostSystem host = null;

         if (fault is NoCompatibleHost)
         {
            NoCompatibleHost noHostFault = (NoCompatibleHost)fault;
            // Here index picks the host paired with the Error entry at the same position; the
            // shown callers pass -1 only on the other branch.
            host = noHostFault.Host[index];
         }
         else // additional types of faults
         {
            // this is a placeholder for other faults that belong to individual hosts.
            // in this case this placeholder is only used for the CpuIncompatible fault type.
            // should we need to add more, we can easily branch on fault type.
            try
            {
               // Looks for a property named Host by reflection; if it is absent or not a
               // HostSystem, host stays null and the name stays empty.
               PropertyInfo hostProperty = fault.GetType().GetProperty("Host");

               if (hostProperty != null)
               {
                  object propValue = hostProperty.GetValue(fault, null);
                  host = (propValue as Vmomi.HostSystem);
               }
            }
            catch (Exception ex)
            {
               // A failure here raises a debug assertion and leaves the name empty instead of
               // failing the form.
               VpxDebug.Assert(false, "Hostname retrieval crashed: " + ex.Message);
            }
         }

         if (host != null)
         {
            hostName = service.Inventory.GetName(host);
         }

         return hostName;
      }

      #region Table Sorting and Report Helpers
      /// <summary>
      /// Builds a name cell whose display text and sort value differ, and registers a TextObject
      /// carrying its image and indentation with mListViewExFailed.
      /// </summary>
      private ListViewSubItemEx CreateItemExtendedInfo(String subItemText, IComparable uniqueOrderValue,
                                                int imgIndex, int indent)
      {
         // create a subitem placeholder for info to sort accurately on.
         // we only need 1 icon in the common case, so we set the default to primary. caller can overwrite
         ListViewSubItemEx nameWithExtendedInfo = new ListViewSubItemEx();
         nameWithExtendedInfo.Text = subItemText;
         nameWithExtendedInfo.SortValue = uniqueOrderValue;

         TextObject textObjName = new TextObject();
         textObjName.Owner = mListViewExFailed;
         textObjName.Add(subItemText);
         textObjName.ImageIndex = imgIndex;
         textObjName.Indentation = indent;

         mListViewExFailed.AddObject(nameWithExtendedInfo, textObjName);

         return nameWithExtendedInfo;
      }
      #endregion Table Sorting and Report Helpers

      #region FaultsTab

      /// <summary>
      ///  make an array of VMs which have errors associated with them, and call the actual function that populates the
      ///  mListViewFaults.
      /// </summary>
      /// <param name="vmFaults"></param>
      private void FillOrRemoveFaultsTab(Vmomi.Cluster.NotAttemptedVmInfoArray vmFaults)
      {
         // load small icon image list
         mListViewExFailed.ColumnsEx[0].AddColumnImage(Resource.GetImage("icons/virtualMachine"));
         // The image order matters: index 0 is a plain VM, 1 an FT primary and 2 an FT secondary,
         // matching imgIndex in CreateFaultItem.
         mListViewExFailed.ColumnsEx[0].AddColumnImage(Resource.GetImage("inventory/VirtualMachinePrimaryFT"));
         mListViewExFailed.ColumnsEx[0].AddColumnImage(Resource.GetImage("inventory/VirtualMachineSecondaryFT"));
         // Column 1 gets its own host image at index 0, which CreateFaultItem sets only when a
         // host name exists.
         mListViewExFailed.ColumnsEx[1].AddColumnImage(Resource.GetImage("icons/host"));

         // if there are no fault vms, remove the tab completely
         if (vmFaults.Count <= 0)
         {
            // The column images are still loaded, but with no failed VMs the tab is removed and
            // nothing is added.
            mTabControl.TabPages.Remove(mTabPageFails);
            return;
         }

         // iterate over all the faults, and create parent(VM) level entries and child (host) level entries
         foreach (Vmomi.Cluster.NotAttemptedVmInfo info in vmFaults)
         {
            ManagedObject mob = (ManagedObject)info.Vm;
            String vmName = mob.Service.Inventory.GetName(mob);

            String hostName = "";
            String vmDesc = "";
            MethodFaultArray hostSpecificFaults = null;

            // NoCompatibleHost rows use a localized description and list the Error entries as
            // children. GenericDrsFault rows use the fault message and list HostFaults as
            // children. Any other fault gets a single parent row whose host comes from the fault
            // itself.
            if (info.Fault is NoCompatibleHost)
            {
               NoCompatibleHost noHostFault = (NoCompatibleHost)info.Fault;
               vmDesc = Resource.GetString("Migration.GroupPowerOnResultForm.NoCompatibleHostFault");
               hostSpecificFaults = noHostFault.Error;
            }
            else if (info.Fault is GenericDrsFault)
            {
               // DrsGenericFault can have hostFault for each host available for host-vm pairing. MultipleFaultException is
               // also new (available in post xl-0.5 release). Indivual fault messages are all concatenated.
               GenericDrsFault drsFault = (GenericDrsFault)info.Fault;
               hostSpecificFaults = drsFault.HostFaults;
               vmDesc = info.Fault.Message;
            }
            else
            {
               // Passes -1 because this fault is not a NoCompatibleHost, so the index is never
               // used.
               hostName = GetHostNameFromFault(info.Fault, mob.Service, -1);
               vmDesc = info.Fault.Message;
            }

            // always add the vm level, bolded line, even if there are no faults, as there is still indication of failure.
            ListViewItem parent = CreateFaultItem(info.Vm, hostName, vmDesc, true);
            mListViewExFailed.AddChildItem(parent, -1);

            // add fault info for each constituent fault within the vm fault
            if (hostSpecificFaults != null && hostSpecificFaults.Count > 0)
            {
               for (int index = 0; index < hostSpecificFaults.Count; index++)
               {
                  QuabeVia.MethodFault fault = hostSpecificFaults[index];

                  String subItemHostName = "";
                  String subItemDesc = "";

                  // For NoCompatibleHost the host comes from the parent fault's Host list at the
                  // same index, so Error[1] is shown with Host[1]. For other faults it is read
                  // from the child fault itself.
                  if (info.Fault is NoCompatibleHost)
                  {
                     subItemHostName = GetHostNameFromFault(info.Fault, mob.Service, index);
                  }
                  else
                  {
                     subItemHostName = GetHostNameFromFault(fault, mob.Service, -1);
                  }

                  subItemDesc = fault.Message;
                  CreateFaultChildItem(parent, info.Vm, subItemHostName, subItemDesc);
               }
            }
         }
      }

      /// <summary>
      /// creates and adds an item for the VM
      /// </summary>
      /// <param name="vm"></param>
      /// <param name="host"></param>
      /// <param name="desc"></param>
      /// <param name="isParent"></param>
      /// <returns></returns>
      private ListViewItem CreateFaultItem(Vmomi.VirtualMachine vm, String host, String desc, bool isParent)
      {
         // Parent rows are not indented and child rows are indented by 25.
         int indent = isParent ? 0 : 25;
         String name = ((QuabeVia.ManagedObject)vm).Service.Inventory.GetName((ManagedObject)vm);

         int imgIndex = 0;
         // Picks icon index 1 for an FT primary and 2 for an FT secondary; any other VM keeps 0.
         if (VmHelper.IsPrimaryVm(vm))
         {
            imgIndex = 1;
         }
         else if (VmHelper.IsSecondaryVm(vm))
         {
            imgIndex = 2;
            // Secondary VMs get a localized suffix appended to their displayed name.
            name += String.Format("{0}", Resource.GetString("vpxClient.VMList.Secondary"));
         }

         ListViewItem item = mListViewExFailed.AddItem(name, imgIndex);
         item.Tag = new ItemInfo();

         // The counter makes the value unique, so "db" with the counter at 4 becomes "db4" even if
         // other rows share the VM name.
         String uniqueName = name + mUniqueCount;
         ListViewSubItemEx nameSubitemEx = CreateItemExtendedInfo(name, uniqueName,
                                                 imgIndex, indent);

         item.SubItems[0] = nameSubitemEx;
         mListViewExFailed.AddObject(item.SubItems[0], (TextObject)nameSubitemEx.Tag);
         // The cell text becomes the unique name, while the TextObject built above keeps the plain
         // name.
         item.SubItems[0].Text = uniqueName;

         TextObject textObj = mListViewExFailed.AddTextSubItem(item, "", 1, host);
         // wherever we have hostname we  bind onpaint to use this image
         if (!String.IsNullOrEmpty(host))
            textObj.ImageIndex = 0;

         mListViewExFailed.AddTextSubItem(item, "", 2, desc);

         // Incremented after every row, parent or child, so no two rows share a sort value.
         mUniqueCount++;
         return item;
      }

      /// <summary>
      /// creates and adds a child item beneath the VM
      /// </summary>
      /// <param name="parent"></param>
      /// <param name="vm"></param>
      /// <param name="host"></param>
      /// <param name="desc"></param>
      private void CreateFaultChildItem(ListViewItem parent, Vmomi.VirtualMachine vm, String host, String desc)
      {
         ListViewItem item = CreateFaultItem(vm, host, desc, false);
         // The child is created first and then attached under the parent.
         mListViewExFailed.AddChildItem(item, parent, -1);

         // override indent
         TextObject textObj = mListViewExFailed.GetObject(item.SubItems[0]) as TextObject;
         if (textObj != null)
         {
            // Sets the child indentation again after the row has been attached.
            textObj.Indentation = 25;
         }
      }
      #endregion FaultsTab

      #region SuccessAttemptTab
      /// <summary>
      /// Fills the success table, or removes the tab when no VM was powered on directly.
      /// </summary>
      private void FillOrRemoveTab(TabPage tabPage, Vmomi.VirtualMachineArray vms, ListViewEx table)
      {
         // don't show success tab if there are no successes... otherwise fill it
         if (vms.Count > 0)
         {
            FillTable(table, vms);
         }
         else
         {
            mTabControl.TabPages.Remove(tabPage);
         }
      }

      /// <summary>
      /// Fill out the table based on the vm array.
      /// </summary>
      /// <param name="table"></param>
      /// <param name="vmArr"></param>
      void FillTable(ListViewEx table, Vmomi.VirtualMachineArray vmArr)
      {
         // A new 16x16 image list holds only the VM icon, so every row added below uses index 0.
         ImageList smallImageList = new ImageList();
         smallImageList.ImageSize = new Size(16, 16);
         smallImageList.ColorDepth = ColorDepth.Depth16Bit;
         smallImageList.Images.Add(Resource.GetImage("icons/virtualMachine"));
         table.SmallImageList = smallImageList;

         foreach (Vmomi.VirtualMachine vm in vmArr)
         {
            String vmName = ((ManagedObject)vm).Service.Inventory.GetName((ManagedObject)vm);
            table.Items.Add(table.AddItem(vmName, 0));
         }
      }
      #endregion SuccessAttemptTab

      #region Form UI Events
      private void mButtonApply_Click(object sender, EventArgs e)
      {
         try
         {
            // The form closes only if applying succeeds, so a failure leaves the dialog open.
            mRecommendationTable.ApplyCheckedRecommendations();
            this.Close();
         }
         catch (Vmomi.Fault.InvalidArgument)
         {
            // if the recommendation was already applied by another user then we have a problem here (InvalidArgument)
            DialogBox.ShowError(Resource.GetString("Cluster.Migration.GroupPowerOnResultForm.StaleRecommendations"),
                                Resource.GetString("Cluster.Migration.GroupPowerOnResultForm.StaleRecommendations.Caption"));

            // After an InvalidArgument fault the error is shown and Apply is disabled, so the same
            // selection cannot be sent again; the user closes the dialog with the other button.
            mButtonApply.Enabled = false;
         }
      }

      private void mButtonHelp_Click(object sender, EventArgs e)
      {
         VmHelp.ShowHTMLHelp("IDH_DRS_POWER_MULTIPLE");
      }

      private void mButtonCancelOrOK_Click(object sender, EventArgs e)
      {
         // Closes without applying anything, whichever caption the button shows.
         Close();
      }
      #endregion Form UI Events

      /// <summary>
      /// Clean up any resources being used.
      /// </summary>
      protected override void Dispose(bool disposing)
      {
         // components is released only on an explicit dispose; the base class handles the rest.
         if (disposing)
         {
            if (components != null)
            {
               components.Dispose();
            }
         }
         base.Dispose(disposing);
      }

      #region Windows Form Designer generated code

      /// <summary>
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
         this.components = new System.ComponentModel.Container();
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GroupPowerOnResultForm));
         EvteTo.CustomControls.ColumnHeaderEx staticColumnHeaderExSucc;
         this.mTabControl = new System.Windows.Forms.TabControl();
         this.mTabPageRecs = new System.Windows.Forms.TabPage();
         this.mRecommendationTable = new VpxClient.Cluster.Migration.DRSRecommendationView();
         this.staticLabelRecInfo = new System.Windows.Forms.Label();
         this.mTabPageFails = new System.Windows.Forms.TabPage();
         this.mListViewExFailed = new EvteTo.CustomControls.ListViewEx();
         this.staticColumnHeaderExFailed = new EvteTo.CustomControls.ColumnHeaderEx();
         this.staticColumnHeaderExHost = new EvteTo.CustomControls.ColumnHeaderEx();
         this.staticColumnHeaderExDesc = new EvteTo.CustomControls.ColumnHeaderEx();
         this.staticLabelFailed = new System.Windows.Forms.Label();
         this.mTabPageAutos = new System.Windows.Forms.TabPage();
         this.mListViewExSuccess = new EvteTo.CustomControls.ListViewEx();
         this.staticLabelAttempted = new System.Windows.Forms.Label();
         this.mButtonApply = new System.Windows.Forms.Button();
         this.mButtonCancelOrOK = new System.Windows.Forms.Button();
         this.mButtonHelp = new System.Windows.Forms.Button();
         staticColumnHeaderExSucc = new EvteTo.CustomControls.ColumnHeaderEx();
         this.mTabControl.SuspendLayout();
         this.mTabPageRecs.SuspendLayout();
         this.mTabPageFails.SuspendLayout();
         this.mTabPageAutos.SuspendLayout();
         this.SuspendLayout();
         //
         // staticColumnHeaderExSucc
         //
         staticColumnHeaderExSucc.AllowDuplicateText = true;
         staticColumnHeaderExSucc.AntiAliasedText = false;
         staticColumnHeaderExSucc.CanCollapseExpand = false;
         staticColumnHeaderExSucc.CanDrag = false;
         staticColumnHeaderExSucc.CanEdit = false;
         staticColumnHeaderExSucc.CanEditMultiSelect = false;
         staticColumnHeaderExSucc.CanResize = false;
         staticColumnHeaderExSucc.CanShowHide = true;
         staticColumnHeaderExSucc.CanSort = false;
         staticColumnHeaderExSucc.CheckBoxImage = null;
         staticColumnHeaderExSucc.CheckBoxImageCount = 5;
         staticColumnHeaderExSucc.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Unchecked;
         staticColumnHeaderExSucc.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         staticColumnHeaderExSucc.CollapseExpandImage = null;
         staticColumnHeaderExSucc.CollapseExpandImageCount = 1;
         staticColumnHeaderExSucc.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         staticColumnHeaderExSucc.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Default;
         staticColumnHeaderExSucc.ColumnImage = null;
         staticColumnHeaderExSucc.ColumnImageCount = 1;
         staticColumnHeaderExSucc.ColumnImageCountEx = 1;
         staticColumnHeaderExSucc.ColumnImageEx = null;
         staticColumnHeaderExSucc.ColumnStyle = EvteTo.CustomControls.ColumnStyle.String;
         staticColumnHeaderExSucc.Custom = false;
         staticColumnHeaderExSucc.Disabled = false;
         staticColumnHeaderExSucc.HasCheckBox = false;
         staticColumnHeaderExSucc.HasMultiLineText = false;
         staticColumnHeaderExSucc.HasRadioButton = false;
         staticColumnHeaderExSucc.HdrColumnImageCount = 1;
         staticColumnHeaderExSucc.HdrImageIndex = 0;
         staticColumnHeaderExSucc.HeaderImage = null;
         staticColumnHeaderExSucc.Hidden = false;
         staticColumnHeaderExSucc.ImageOffset = 4;
         staticColumnHeaderExSucc.IntegralHeight = false;
         staticColumnHeaderExSucc.LinkBehavior = EvteTo.CustomControls.LinkBehavior.NeverUnderline;
         staticColumnHeaderExSucc.LinkColor = System.Drawing.Color.Blue;
         staticColumnHeaderExSucc.LinkLabel = false;
         staticColumnHeaderExSucc.RadioButtonImage = null;
         staticColumnHeaderExSucc.RadioButtonImageCount = 4;
         staticColumnHeaderExSucc.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         staticColumnHeaderExSucc.SortOrder = System.Windows.Forms.SortOrder.None;
         staticColumnHeaderExSucc.TagEx = null;
         resources.ApplyResources(staticColumnHeaderExSucc, "staticColumnHeaderExSucc");
         staticColumnHeaderExSucc.TextBoxType = EvteTo.CustomControls.TextBoxType.Default;
         staticColumnHeaderExSucc.TextEx = "";
         staticColumnHeaderExSucc.TextWrap = false;
         staticColumnHeaderExSucc.ToolTip = null;
         staticColumnHeaderExSucc.TransparentColor = System.Drawing.Color.Empty;
         staticColumnHeaderExSucc.ValidateValue = false;
         staticColumnHeaderExSucc.WidthEx = 600;
         //
         // mTabControl
         //
         resources.ApplyResources(this.mTabControl, "mTabControl");
         this.mTabControl.Controls.Add(this.mTabPageRecs);
         this.mTabControl.Controls.Add(this.mTabPageFails);
         this.mTabControl.Controls.Add(this.mTabPageAutos);
         this.mTabControl.Name = "mTabControl";
         this.mTabControl.SelectedIndex = 0;
         //
         // mTabPageRecs
         //
         this.mTabPageRecs.Controls.Add(this.mRecommendationTable);
         this.mTabPageRecs.Controls.Add(this.staticLabelRecInfo);
         resources.ApplyResources(this.mTabPageRecs, "mTabPageRecs");
         this.mTabPageRecs.Name = "mTabPageRecs";
         this.mTabPageRecs.UseVisualStyleBackColor = true;
         //
         // mRecommendationTable
         //
         resources.ApplyResources(this.mRecommendationTable, "mRecommendationTable");
         this.mRecommendationTable.ASynchronousMode = false;
         this.mRecommendationTable.Active = false;
         this.mRecommendationTable.AutoArrangeButtons = true;
         this.mRecommendationTable.BackColor = System.Drawing.SystemColors.Control;
         this.mRecommendationTable.BorderColor = System.Drawing.SystemColors.ControlDark;
         this.mRecommendationTable.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
         this.mRecommendationTable.BottomSeparator = false;
         this.mRecommendationTable.ButtonsStartPosition = new System.Drawing.Point(4, 6);
         this.mRecommendationTable.ButtonTextOptions = EvteTo.CustomControls.ButtonTextOptions.None;
         this.mRecommendationTable.CanHideToolbar = true;
         this.mRecommendationTable.CanShowButtonsTextOptions = true;
         this.mRecommendationTable.Content = mRecommendationTable;
         this.mRecommendationTable.ControlIndex = 0;
         this.mRecommendationTable.DockPaddingExtend = 6;
         this.mRecommendationTable.FilterableDataList = null;
         this.mRecommendationTable.FilterControl = null;
         this.mRecommendationTable.GapBetweenButtons = 4;
         this.mRecommendationTable.HasBorder = false;
         this.mRecommendationTable.InsertControl = false;
         this.mRecommendationTable.LeftSeparator = false;
         this.mRecommendationTable.MinimumSize = new System.Drawing.Size(583, 100);
         this.mRecommendationTable.MutualyExclusiveMode = false;
         this.mRecommendationTable.Name = "mRecommendationTable";
         this.mRecommendationTable.Owner = null;
         this.mRecommendationTable.RightSeparator = false;
         this.mRecommendationTable.Serializable = false;
         this.mRecommendationTable.SlidingBtnText = "";
         this.mRecommendationTable.StyleEx = 0L;
         this.mRecommendationTable.TabStyleButtons = false;
         this.mRecommendationTable.ToolbarProp = "";
         this.mRecommendationTable.TopSeparator = false;
         this.mRecommendationTable.ViewID = EvteTo.CustomControls.ViewID.DrsVmMigration;
         this.mRecommendationTable.ViewType = EvteTo.CustomControls.ViewType.Table;
         this.mRecommendationTable.VimContext = null;
         //
         // staticLabelRecInfo
         //
         resources.ApplyResources(this.staticLabelRecInfo, "staticLabelRecInfo");
         this.staticLabelRecInfo.Name = "staticLabelRecInfo";
         //
         // mTabPageFails
         //
         this.mTabPageFails.Controls.Add(this.mListViewExFailed);
         this.mTabPageFails.Controls.Add(this.staticLabelFailed);
         resources.ApplyResources(this.mTabPageFails, "mTabPageFails");
         this.mTabPageFails.Name = "mTabPageFails";
         this.mTabPageFails.UseVisualStyleBackColor = true;
         //
         // mListViewExFailed
         //
         this.mListViewExFailed.AllowColumnReorder = true;
         resources.ApplyResources(this.mListViewExFailed, "mListViewExFailed");
         this.mListViewExFailed.AntiAliasedText = false;
         this.mListViewExFailed.ApplyMultiSelectionChanges = false;
         this.mListViewExFailed.AutoResizeVertical = false;
         this.mListViewExFailed.AutoSizeColumn = false;
         this.mListViewExFailed.AutoSizeLastCol = false;
         this.mListViewExFailed.CacheFilteredItems = false;
         this.mListViewExFailed.CanShowHeaderContextMenu = true;
         this.mListViewExFailed.CategoryFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.mListViewExFailed.CausesValidation = false;
         this.mListViewExFailed.CenterDraw = true;
         this.mListViewExFailed.ChangeSelectionOnRightClick = true;
         this.mListViewExFailed.CollapseExpandColumn = this.staticColumnHeaderExFailed;
         this.mListViewExFailed.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.staticColumnHeaderExFailed,
            this.staticColumnHeaderExHost,
            this.staticColumnHeaderExDesc});
         this.mListViewExFailed.ColumnsEx.Add(this.staticColumnHeaderExFailed);
         this.mListViewExFailed.ColumnsEx.Add(this.staticColumnHeaderExHost);
         this.mListViewExFailed.ColumnsEx.Add(this.staticColumnHeaderExDesc);
         this.mListViewExFailed.ComboBoxAutoSuggest = false;
         this.mListViewExFailed.DefaultFilterColumns = null;
         this.mListViewExFailed.DefaultImageColumn = 0;
         this.mListViewExFailed.DefaultImageColumnIndex = -1;
         this.mListViewExFailed.DefaultInlineEditColumnIndex = -1;
         this.mListViewExFailed.DefaultShowFiltering = false;
         this.mListViewExFailed.DesignProp = true;
         this.mListViewExFailed.DisplayMessage = "";
         this.mListViewExFailed.DoubleBuffer = true;
         this.mListViewExFailed.DrawGrid = false;
         this.mListViewExFailed.EnableContextMenu = false;
         this.mListViewExFailed.EnableDelete = false;
         this.mListViewExFailed.EnableDrag = false;
         this.mListViewExFailed.EnableRename = false;
         this.mListViewExFailed.EnableSetRedraw = true;
         this.mListViewExFailed.EnableShowInView = false;
         this.mListViewExFailed.EnableShowInViewColor = false;
         this.mListViewExFailed.EnableSubitemSelection = false;
         this.mListViewExFailed.EndDrag = false;
         this.mListViewExFailed.EndTrack = false;
         this.mListViewExFailed.EscapeEdit = false;
         this.mListViewExFailed.FullRowSelect = true;
         this.mListViewExFailed.HasEmbeddedControls = false;
         this.mListViewExFailed.HasFilterControl = false;
         this.mListViewExFailed.HeaderColumnsWidthProp = "";
         this.mListViewExFailed.HeaderControlHeight = 17;
         this.mListViewExFailed.HeaderControlIntegral = 1;
         this.mListViewExFailed.HeaderDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Default;
         this.mListViewExFailed.InitialExpandState = true;
         this.mListViewExFailed.InsertItems = false;
         this.mListViewExFailed.IntegralHeight = false;
         this.mListViewExFailed.ItemHeight = 17;
         this.mListViewExFailed.Loading = false;
         this.mListViewExFailed.MatrixView = false;
         this.mListViewExFailed.MaxLengthInlineEditing = 80;
         this.mListViewExFailed.MultiSelect = false;
         this.mListViewExFailed.Name = "mListViewExFailed";
         this.mListViewExFailed.PropagateCheckboxStates = true;
         this.mListViewExFailed.RemoveSelectionOnClick = true;
         this.mListViewExFailed.RemovingItems = false;
         this.mListViewExFailed.SavePropWhenDestroyed = false;
         this.mListViewExFailed.SavePropWhenModified = false;
         this.mListViewExFailed.ShowLines = false;
         this.mListViewExFailed.SortedColumnProp = "";
         this.mListViewExFailed.Sorting = System.Windows.Forms.SortOrder.Ascending;
         this.mListViewExFailed.SubitemSelectionIndex = -1;
         this.mListViewExFailed.TopLevelContextMenu = true;
         this.mListViewExFailed.UseCompatibleStateImageBehavior = false;
         this.mListViewExFailed.UseHeaderFont = true;
         this.mListViewExFailed.UseInitialExpandState = true;
         this.mListViewExFailed.View = System.Windows.Forms.View.Details;
         //
         // staticColumnHeaderExFailed
         //
         this.staticColumnHeaderExFailed.AllowDuplicateText = true;
         this.staticColumnHeaderExFailed.AntiAliasedText = false;
         this.staticColumnHeaderExFailed.CanCollapseExpand = true;
         this.staticColumnHeaderExFailed.CanDrag = false;
         this.staticColumnHeaderExFailed.CanEdit = false;
         this.staticColumnHeaderExFailed.CanEditMultiSelect = false;
         this.staticColumnHeaderExFailed.CanResize = true;
         this.staticColumnHeaderExFailed.CanShowHide = true;
         this.staticColumnHeaderExFailed.CanSort = false;
         this.staticColumnHeaderExFailed.CheckBoxImage = null;
         this.staticColumnHeaderExFailed.CheckBoxImageCount = 5;
         this.staticColumnHeaderExFailed.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Unchecked;
         this.staticColumnHeaderExFailed.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.staticColumnHeaderExFailed.CollapseExpandImage = ((System.Drawing.Bitmap)(resources.GetObject("staticColumnHeaderExFailed.CollapseExpandImage")));
         this.staticColumnHeaderExFailed.CollapseExpandImageCount = 2;
         this.staticColumnHeaderExFailed.CollapseExpandTransparentColor = System.Drawing.Color.White;
         this.staticColumnHeaderExFailed.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Default;
         this.staticColumnHeaderExFailed.ColumnImage = null;
         this.staticColumnHeaderExFailed.ColumnImageCount = 1;
         this.staticColumnHeaderExFailed.ColumnImageCountEx = 1;
         this.staticColumnHeaderExFailed.ColumnImageEx = null;
         this.staticColumnHeaderExFailed.ColumnStyle = EvteTo.CustomControls.ColumnStyle.String;
         this.staticColumnHeaderExFailed.Custom = false;
         this.staticColumnHeaderExFailed.Disabled = false;
         this.staticColumnHeaderExFailed.HasCheckBox = false;
         this.staticColumnHeaderExFailed.HasMultiLineText = false;
         this.staticColumnHeaderExFailed.HasRadioButton = false;
         this.staticColumnHeaderExFailed.HdrColumnImageCount = 1;
         this.staticColumnHeaderExFailed.HdrImageIndex = 0;
         this.staticColumnHeaderExFailed.HeaderImage = null;
         this.staticColumnHeaderExFailed.Hidden = false;
         this.staticColumnHeaderExFailed.ImageOffset = 4;
         this.staticColumnHeaderExFailed.IntegralHeight = false;
         this.staticColumnHeaderExFailed.LinkBehavior = EvteTo.CustomControls.LinkBehavior.NeverUnderline;
         this.staticColumnHeaderExFailed.LinkColor = System.Drawing.Color.Blue;
         this.staticColumnHeaderExFailed.LinkLabel = false;
         this.staticColumnHeaderExFailed.RadioButtonImage = null;
         this.staticColumnHeaderExFailed.RadioButtonImageCount = 4;
         this.staticColumnHeaderExFailed.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.staticColumnHeaderExFailed.SortOrder = System.Windows.Forms.SortOrder.Ascending;
         this.staticColumnHeaderExFailed.TagEx = null;
         resources.ApplyResources(this.staticColumnHeaderExFailed, "staticColumnHeaderExFailed");
         this.staticColumnHeaderExFailed.TextBoxType = EvteTo.CustomControls.TextBoxType.Default;
         this.staticColumnHeaderExFailed.TextEx = "";
         this.staticColumnHeaderExFailed.TextWrap = false;
         this.staticColumnHeaderExFailed.ToolTip = null;
         this.staticColumnHeaderExFailed.TransparentColor = System.Drawing.Color.Empty;
         this.staticColumnHeaderExFailed.ValidateValue = false;
         this.staticColumnHeaderExFailed.WidthEx = 120;
         //
         // staticColumnHeaderExHost
         //
         this.staticColumnHeaderExHost.AllowDuplicateText = true;
         this.staticColumnHeaderExHost.AntiAliasedText = false;
         this.staticColumnHeaderExHost.CanCollapseExpand = false;
         this.staticColumnHeaderExHost.CanDrag = true;
         this.staticColumnHeaderExHost.CanEdit = false;
         this.staticColumnHeaderExHost.CanEditMultiSelect = false;
         this.staticColumnHeaderExHost.CanResize = true;
         this.staticColumnHeaderExHost.CanShowHide = true;
         this.staticColumnHeaderExHost.CanSort = false;
         this.staticColumnHeaderExHost.CheckBoxImage = null;
         this.staticColumnHeaderExHost.CheckBoxImageCount = 5;
         this.staticColumnHeaderExHost.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Unchecked;
         this.staticColumnHeaderExHost.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.staticColumnHeaderExHost.CollapseExpandImage = null;
         this.staticColumnHeaderExHost.CollapseExpandImageCount = 2;
         this.staticColumnHeaderExHost.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.staticColumnHeaderExHost.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Default;
         this.staticColumnHeaderExHost.ColumnImage = null;
         this.staticColumnHeaderExHost.ColumnImageCount = 1;
         this.staticColumnHeaderExHost.ColumnImageCountEx = 1;
         this.staticColumnHeaderExHost.ColumnImageEx = null;
         this.staticColumnHeaderExHost.ColumnStyle = EvteTo.CustomControls.ColumnStyle.String;
         this.staticColumnHeaderExHost.Custom = false;
         this.staticColumnHeaderExHost.Disabled = false;
         this.staticColumnHeaderExHost.HasCheckBox = false;
         this.staticColumnHeaderExHost.HasMultiLineText = false;
         this.staticColumnHeaderExHost.HasRadioButton = false;
         this.staticColumnHeaderExHost.HdrColumnImageCount = 1;
         this.staticColumnHeaderExHost.HdrImageIndex = 0;
         this.staticColumnHeaderExHost.HeaderImage = null;
         this.staticColumnHeaderExHost.Hidden = false;
         this.staticColumnHeaderExHost.ImageOffset = 4;
         this.staticColumnHeaderExHost.IntegralHeight = false;
         this.staticColumnHeaderExHost.LinkBehavior = EvteTo.CustomControls.LinkBehavior.NeverUnderline;
         this.staticColumnHeaderExHost.LinkColor = System.Drawing.Color.Blue;
         this.staticColumnHeaderExHost.LinkLabel = false;
         this.staticColumnHeaderExHost.RadioButtonImage = null;
         this.staticColumnHeaderExHost.RadioButtonImageCount = 6;
         this.staticColumnHeaderExHost.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.staticColumnHeaderExHost.SortOrder = System.Windows.Forms.SortOrder.None;
         this.staticColumnHeaderExHost.TagEx = null;
         resources.ApplyResources(this.staticColumnHeaderExHost, "staticColumnHeaderExHost");
         this.staticColumnHeaderExHost.TextBoxType = EvteTo.CustomControls.TextBoxType.Default;
         this.staticColumnHeaderExHost.TextEx = "";
         this.staticColumnHeaderExHost.TextWrap = false;
         this.staticColumnHeaderExHost.ToolTip = null;
         this.staticColumnHeaderExHost.TransparentColor = System.Drawing.Color.Empty;
         this.staticColumnHeaderExHost.ValidateValue = false;
         this.staticColumnHeaderExHost.WidthEx = 120;
         //
         // staticColumnHeaderExDesc
         //
         this.staticColumnHeaderExDesc.AllowDuplicateText = true;
         this.staticColumnHeaderExDesc.AntiAliasedText = false;
         this.staticColumnHeaderExDesc.CanCollapseExpand = false;
         this.staticColumnHeaderExDesc.CanDrag = true;
         this.staticColumnHeaderExDesc.CanEdit = false;
         this.staticColumnHeaderExDesc.CanEditMultiSelect = false;
         this.staticColumnHeaderExDesc.CanResize = true;
         this.staticColumnHeaderExDesc.CanShowHide = true;
         this.staticColumnHeaderExDesc.CanSort = false;
         this.staticColumnHeaderExDesc.CheckBoxImage = null;
         this.staticColumnHeaderExDesc.CheckBoxImageCount = 5;
         this.staticColumnHeaderExDesc.CheckBoxState = EvteTo.CustomControls.CheckBoxState.Unchecked;
         this.staticColumnHeaderExDesc.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.staticColumnHeaderExDesc.CollapseExpandImage = null;
         this.staticColumnHeaderExDesc.CollapseExpandImageCount = 2;
         this.staticColumnHeaderExDesc.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.staticColumnHeaderExDesc.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Default;
         this.staticColumnHeaderExDesc.ColumnImage = null;
         this.staticColumnHeaderExDesc.ColumnImageCount = 1;
         this.staticColumnHeaderExDesc.ColumnImageCountEx = 1;
         this.staticColumnHeaderExDesc.ColumnImageEx = null;
         this.staticColumnHeaderExDesc.ColumnStyle = EvteTo.CustomControls.ColumnStyle.String;
         this.staticColumnHeaderExDesc.Custom = false;
         this.staticColumnHeaderExDesc.Disabled = false;
         this.staticColumnHeaderExDesc.HasCheckBox = false;
         this.staticColumnHeaderExDesc.HasMultiLineText = true;
         this.staticColumnHeaderExDesc.HasRadioButton = false;
         this.staticColumnHeaderExDesc.HdrColumnImageCount = 1;
         this.staticColumnHeaderExDesc.HdrImageIndex = 0;
         this.staticColumnHeaderExDesc.HeaderImage = null;
         this.staticColumnHeaderExDesc.Hidden = false;
         this.staticColumnHeaderExDesc.ImageOffset = 4;
         this.staticColumnHeaderExDesc.IntegralHeight = false;
         this.staticColumnHeaderExDesc.LinkBehavior = EvteTo.CustomControls.LinkBehavior.NeverUnderline;
         this.staticColumnHeaderExDesc.LinkColor = System.Drawing.Color.Blue;
         this.staticColumnHeaderExDesc.LinkLabel = false;
         this.staticColumnHeaderExDesc.RadioButtonImage = null;
         this.staticColumnHeaderExDesc.RadioButtonImageCount = 6;
         this.staticColumnHeaderExDesc.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.staticColumnHeaderExDesc.SortOrder = System.Windows.Forms.SortOrder.None;
         this.staticColumnHeaderExDesc.TagEx = null;
         resources.ApplyResources(this.staticColumnHeaderExDesc, "staticColumnHeaderExDesc");
         this.staticColumnHeaderExDesc.TextBoxType = EvteTo.CustomControls.TextBoxType.Default;
         this.staticColumnHeaderExDesc.TextEx = "";
         this.staticColumnHeaderExDesc.TextWrap = false;
         this.staticColumnHeaderExDesc.ToolTip = null;
         this.staticColumnHeaderExDesc.TransparentColor = System.Drawing.Color.Empty;
         this.staticColumnHeaderExDesc.ValidateValue = false;
         this.staticColumnHeaderExDesc.WidthEx = 520;
         //
         // staticLabelFailed
         //
         resources.ApplyResources(this.staticLabelFailed, "staticLabelFailed");
         this.staticLabelFailed.Name = "staticLabelFailed";
         //
         // mTabPageAutos
         //
         this.mTabPageAutos.Controls.Add(this.mListViewExSuccess);
         this.mTabPageAutos.Controls.Add(this.staticLabelAttempted);
         resources.ApplyResources(this.mTabPageAutos, "mTabPageAutos");
         this.mTabPageAutos.Name = "mTabPageAutos";
         this.mTabPageAutos.UseVisualStyleBackColor = true;
         //
         // mListViewExSuccess
         //
         this.mListViewExSuccess.AllowColumnReorder = true;
         resources.ApplyResources(this.mListViewExSuccess, "mListViewExSuccess");
         this.mListViewExSuccess.AntiAliasedText = false;
         this.mListViewExSuccess.ApplyMultiSelectionChanges = false;
         this.mListViewExSuccess.AutoResizeVertical = false;
         this.mListViewExSuccess.AutoSizeColumn = false;
         this.mListViewExSuccess.AutoSizeLastCol = false;
         this.mListViewExSuccess.CacheFilteredItems = false;
         this.mListViewExSuccess.CanShowHeaderContextMenu = true;
         this.mListViewExSuccess.CategoryFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.mListViewExSuccess.CausesValidation = false;
         this.mListViewExSuccess.CenterDraw = true;
         this.mListViewExSuccess.ChangeSelectionOnRightClick = true;
         this.mListViewExSuccess.CollapseExpandColumn = null;
         this.mListViewExSuccess.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            staticColumnHeaderExSucc});
         this.mListViewExSuccess.ColumnsEx.Add(staticColumnHeaderExSucc);
         this.mListViewExSuccess.ComboBoxAutoSuggest = false;
         this.mListViewExSuccess.DefaultFilterColumns = null;
         this.mListViewExSuccess.DefaultImageColumn = 0;
         this.mListViewExSuccess.DefaultImageColumnIndex = -1;
         this.mListViewExSuccess.DefaultInlineEditColumnIndex = -1;
         this.mListViewExSuccess.DefaultShowFiltering = false;
         this.mListViewExSuccess.DesignProp = true;
         this.mListViewExSuccess.DisplayMessage = "";
         this.mListViewExSuccess.DoubleBuffer = true;
         this.mListViewExSuccess.DrawGrid = false;
         this.mListViewExSuccess.EnableContextMenu = false;
         this.mListViewExSuccess.EnableDelete = false;
         this.mListViewExSuccess.EnableDrag = false;
         this.mListViewExSuccess.EnableRename = false;
         this.mListViewExSuccess.EnableSetRedraw = true;
         this.mListViewExSuccess.EnableShowInView = false;
         this.mListViewExSuccess.EnableShowInViewColor = false;
         this.mListViewExSuccess.EnableSubitemSelection = false;
         this.mListViewExSuccess.EndDrag = false;
         this.mListViewExSuccess.EndTrack = false;
         this.mListViewExSuccess.EscapeEdit = false;
         this.mListViewExSuccess.FullRowSelect = true;
         this.mListViewExSuccess.HasEmbeddedControls = false;
         this.mListViewExSuccess.HasFilterControl = false;
         this.mListViewExSuccess.HeaderColumnsWidthProp = "";
         this.mListViewExSuccess.HeaderControlHeight = 17;
         this.mListViewExSuccess.HeaderControlIntegral = 1;
         this.mListViewExSuccess.HeaderDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Default;
         this.mListViewExSuccess.InitialExpandState = true;
         this.mListViewExSuccess.InsertItems = false;
         this.mListViewExSuccess.IntegralHeight = false;
         this.mListViewExSuccess.ItemHeight = 17;
         this.mListViewExSuccess.Loading = false;
         this.mListViewExSuccess.MatrixView = false;
         this.mListViewExSuccess.MaxLengthInlineEditing = 80;
         this.mListViewExSuccess.MultiSelect = false;
         this.mListViewExSuccess.Name = "mListViewExSuccess";
         this.mListViewExSuccess.PropagateCheckboxStates = true;
         this.mListViewExSuccess.RemoveSelectionOnClick = true;
         this.mListViewExSuccess.RemovingItems = false;
         this.mListViewExSuccess.SavePropWhenDestroyed = false;
         this.mListViewExSuccess.SavePropWhenModified = false;
         this.mListViewExSuccess.ShowLines = false;
         this.mListViewExSuccess.SortedColumnProp = "";
         this.mListViewExSuccess.Sorting = System.Windows.Forms.SortOrder.Ascending;
         this.mListViewExSuccess.SubitemSelectionIndex = -1;
         this.mListViewExSuccess.TopLevelContextMenu = true;
         this.mListViewExSuccess.UseCompatibleStateImageBehavior = false;
         this.mListViewExSuccess.UseHeaderFont = true;
         this.mListViewExSuccess.UseInitialExpandState = true;
         this.mListViewExSuccess.View = System.Windows.Forms.View.Details;
         //
         // staticLabelAttempted
         //
         resources.ApplyResources(this.staticLabelAttempted, "staticLabelAttempted");
         this.staticLabelAttempted.Name = "staticLabelAttempted";
         //
         // mButtonApply
         //
         resources.ApplyResources(this.mButtonApply, "mButtonApply");
         this.mButtonApply.DialogResult = System.Windows.Forms.DialogResult.OK;
         this.mButtonApply.Name = "mButtonApply";
         this.mButtonApply.TabStop = false;
         this.mButtonApply.UseVisualStyleBackColor = true;
         this.mButtonApply.Click += new System.EventHandler(this.mButtonApply_Click);
         //
         // mButtonCancelOrOK
         //
         resources.ApplyResources(this.mButtonCancelOrOK, "mButtonCancelOrOK");
         this.mButtonCancelOrOK.Name = "mButtonCancelOrOK";
         this.mButtonCancelOrOK.TabStop = false;
         this.mButtonCancelOrOK.UseVisualStyleBackColor = true;
         this.mButtonCancelOrOK.Click += new System.EventHandler(this.mButtonCancelOrOK_Click);
         //
         // mButtonHelp
         //
         resources.ApplyResources(this.mButtonHelp, "mButtonHelp");
         this.mButtonHelp.Name = "mButtonHelp";
         this.mButtonHelp.UseVisualStyleBackColor = true;
         this.mButtonHelp.Click += new System.EventHandler(this.mButtonHelp_Click);
         //
         // $this
         //
         resources.ApplyResources(this, "$this");
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.Controls.Add(this.mButtonHelp);
         this.Controls.Add(this.mButtonCancelOrOK);
         this.Controls.Add(this.mButtonApply);
         this.Controls.Add(this.mTabControl);
         this.MaximizeBox = false;
         this.Name = "GroupPowerOnResultForm";
         this.mTabControl.ResumeLayout(false);
         this.mTabPageRecs.ResumeLayout(false);
         this.mTabPageFails.ResumeLayout(false);
         this.mTabPageAutos.ResumeLayout(false);
         this.ResumeLayout(false);
         this.PerformLayout();

      }
      #endregion

      #region UI Constants
      // images for the tree ctrl
      private const int IMAGE_VIRTUAL_MACHINE = 0;
      /// <summary>
      /// Shares value 0 with the VM constant because it indexes column 1's separate image list.
      /// </summary>
      private const int IMAGE_HOST = 0;
      /// <summary>
      /// These values match the literal icon indexes used in CreateFaultItem.
      /// </summary>
      private const int IMAGE_VIRTUAL_MACHINE_FT_PRIMARY = 1;
      private const int IMAGE_VIRTUAL_MACHINE_FT_SECONDARY = 2;
      #endregion UI Constants

   }
}
