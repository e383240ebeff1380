/*
 * A wizard page that checks whether the hosts joined to a distributed switch can take the switch's
 * upgraded product version, and lists each host with its result. On first activation it disables
 * the wizard and starts two asynchronous server calls. One is a compatibility check of the
 * switch's member hosts against the upgrade spec; the other retrieves each member host's reference
 * and configured name. Each callback stores its outcome in shared fields and raises its loaded
 * flag. Whichever callback finishes second builds the list, sets the overall status, and
 * re-enables the wizard. ValidateData reads the same flags to decide whether the user may leave
 * the page.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Resources;
using System.Text;
using System.Windows.Forms;
using VpxClientCommon.Util;
using VpxClientCommon.WizardFramework;
using VpxClient.Common.Localization;
using VmomiMeta = VmomiSupport.MetaTypes.Vmomi;
using QuabeVia;
using Vmomi.Dvs;
using VpxClient.Common.Util;
using Utils = QuabeVia.Utils;

namespace VpxClient.DVS.DVSUpgradeWizard {
   public class HostsCompatCheckPage : TocWzPage {
      /// <summary>
      /// mParent stays null with this constructor, and OnActivate, GetHostsPropsFilter and
      /// UpdateOverallCompatibilityStatus all read it, so a working page needs the constructor that
      /// takes the wizard.
      /// </summary>
      public HostsCompatCheckPage() {
         InitializeComponent();
      }

      public HostsCompatCheckPage(TocWizard myBoss) : base(myBoss) {
         InitializeComponent();
         // The as cast leaves mParent null when the wizard passed in is not a DVSUpgradeWizard.
         mParent = myBoss as DVSUpgradeWizard;
         // Each resource key joins the page's shared prefix with an entry name.
         mTocEntry = Resource.GetString("DVSUpgradeWizard.HostsCompatCheckPage." + "TOCEntry");
         mTitle = Resource.GetString("DVSUpgradeWizard.HostsCompatCheckPage." + "Title");
         mSubtitle = Resource.GetString("DVSUpgradeWizard.HostsCompatCheckPage." + "Subtitle");

         // The host column gets a single image, so index 0 in AddItem refers to the host icon.
         this.mHostColumn.AddColumnImage(Resource.GetImage("icons/host"));
         this.mCompatibilityColumn.AddColumnImage(Resource.GetImage("icons/" + "status-green"));
         // These indices follow the order in which images are added to the compatibility column:
         // green first, then red.
         this.mHostCompatImageIndex = 0;
         this.mCompatibilityColumn.AddColumnImage(Resource.GetImage("icons/" + "status-red"));
         this.mHostInCompatImageIndex = 1;
      }

      public override void OnActivate() {
         // The queries are sent once per wizard session; returning to this page later shows the
         // results already loaded.
         if (mFirstActive) {
            // The wizard stays disabled until LoadHostsCompatibilityList runs after both replies
            // have arrived.
            mWizard.Enabled = false;
            mHostsCompatibilityList.Loading = true;

            // The returned invocation is kept so that OnRetrieveHostsCompatibility can recognize
            // its own reply. The container is the wizard's managed entity, searched recursively,
            // and the product spec is the wizard's target version for the upgrade.
            mRetrieveHostsCompatibilityMethodInvocation = Service.ServiceInstanceContent.DvSwitchManager.CheckCompatibility(
               new DistributedVirtualSwitchManager.HostContainer {
                  Container = mParent.ManagedEntity, Recursive = true,
               }, new DistributedVirtualSwitchManager.DvsProductSpec {
                  NewSwitchProductSpec = mParent.UpgradeProductSpec,
               },
               new DistributedVirtualSwitchManager.HostDvsFilterSpecArray(new DistributedVirtualSwitchManager.HostDvsFilterSpec[]{
                  new DistributedVirtualSwitchManager.HostDvsMembershipFilter {
                     // Inclusive with this switch limits the check to hosts that are members of
                     // the switch being upgraded.
                     DistributedVirtualSwitch = mParent.Dvs,
                     Inclusive = true
                  }
               }), OnRetrieveHostsCompatibility);

            // The second call runs alongside the first and fetches host names through the filter
            // built by GetHostsPropsFilter; its invocation is kept for the same matching.
            mRetrieveHostsPropsMethodInvocation = Service.UpdatesManager.PropertyCollector.RetrieveContents(
               GetHostsPropsFilter(), OnRetrieveHostsProps);
            // The flag is cleared only after both calls are issued, and nothing in this class sets
            // it back.
            mFirstActive = false;
         }
         // Base activation runs on every visit, including later visits that skip the queries.
         base.OnActivate();
      }

      public override PageValidationResult ValidateData() {
         // Next stays blocked until both async calls have answered, and for as long as any host
         // reported a compatibility error: the failure keeps the user on this page.
         if (!mHostsCompatibilityLoaded || !mHostsPropertiesLoaded || mIncompatibleHostsFound) {
            return PageValidationResult.Failure;
         }
         return PageValidationResult.Success;
      }

      private void OnRetrieveHostsCompatibility(MethodInvocation mi) {
         // Both callbacks ignore a reply that is not the invocation this page stored, so a stale
         // or foreign completion cannot mark data as loaded.
         if (mi != mRetrieveHostsCompatibilityMethodInvocation || mi == null) {
            return;
         }
         if (mi.Error == null) {
            // If the return value is not a CompatibilityResultArray, the as cast yields null and
            // no failure is recorded. The page then treats this like an empty result and shows the
            // compatible-with-no-hosts status.
            mCompatibilityResultArray = mi.ReturnValue as DistributedVirtualSwitchManager.CompatibilityResultArray;
         } else {
            Utils.Log.Trace(mi.Error);
            // A failed call leaves the result array null but sets this flag, which
            // UpdateOverallCompatibilityStatus turns into the red incompatible status.
            mCompatibilityCheckFailed = true;
         }
         // The flag is set even when the call failed, so an error still unlocks the wizard; the
         // page then reports the incompatible status and keeps Next blocked.
         mHostsCompatibilityLoaded = true;
         LoadHostsCompatibilityList();
      }

      private void OnRetrieveHostsProps(MethodInvocation mi) {
         if (mi != mRetrieveHostsPropsMethodInvocation || mi == null) {
            return;
         }
         if (mi.Error == null) {
            // A reply of another type gives null here; the loop is skipped, but the page still
            // counts as loaded.
            Vmomi.Core.PropertyCollector.ObjectContentArray hostsProps =
               mi.ReturnValue as Vmomi.Core.PropertyCollector.ObjectContentArray;
            if (hostsProps != null) {
               foreach (Vmomi.Core.PropertyCollector.ObjectContent objectContent in hostsProps) {
                  // Host and name are reset for each returned object because its properties can
                  // come in any order within PropSet.
                  Vmomi.HostSystem host = null;
                  // The name stays empty when the name property is missing or null for this
                  // object.
                  string hostName = String.Empty;
                  foreach (Vmomi.DynamicProperty prop in objectContent.PropSet) {
                     if (prop.Val != null) {
                        // The double cast turns the summary host path into a PropertyPath so it
                        // compares with the property name; the same form is used when building the
                        // filter.
                        if (prop.Name == (QuabeVia.PropertyPath)(VmomiSupport.PropertyContainer)VmomiMeta.HostSystem.PropertyPath.Summary.Host) {
                           host = prop.Val as Vmomi.HostSystem;
                        } else if (prop.Name == VmomiMeta.HostSystem.PropertyPath.Summary.Config.Name) {
                           hostName = (string)prop.Val;
                        }
                     }
                  }
                  // An object whose host reference is missing is skipped, so its compatibility row
                  // will have no name.
                  if (host != null) {
                     // A host that is returned twice would make Add throw, since the dictionary
                     // rejects duplicate keys.
                     mHostPropsMap.Add(host, hostName);
                  }
               }
            }
         } else {
            // On error the map stays empty; rows are still built later, with null host names.
            Utils.Log.Trace(mi.Error);
         }
         // The flag is raised for both success and failure, so a failed name lookup cannot leave
         // the wizard disabled.
         mHostsPropertiesLoaded = true;
         LoadHostsCompatibilityList();
      }

      /// <summary>
      /// Builds a single filter that starts at the switch, walks its host member list and reads
      /// each host's reference and configured name, so host names can be matched to compatibility
      /// results.
      /// </summary>
      private Vmomi.Core.PropertyCollector.FilterSpecArray GetHostsPropsFilter() {
         Vmomi.Core.PropertyCollector.FilterSpec hostPropFilter = Vmomi.Core.PropertyCollector.FilterSpec.NewInstance();
         Vmomi.Core.PropertyCollector.ObjectSpec hopRootObjectSpec = Vmomi.Core.PropertyCollector.ObjectSpec.NewInstance();
         // The traversal starts at the switch being upgraded, not at the container used for the
         // compatibility check.
         hopRootObjectSpec.Obj = mParent.Dvs;
         hostPropFilter.ObjectSet.Append(hopRootObjectSpec);
         // Only these two properties are read for each object the traversal reaches;
         // OnRetrieveHostsProps matches on exactly these paths.
         hostPropFilter.PropSet = QuabeVia.Utils.PropertyCollectorOps.ToPropSpecs(
            new QuabeVia.PropertyPath[]{VmomiMeta.HostSystem.PropertyPath.Summary.Config.Name,
               (QuabeVia.PropertyPath)(VmomiSupport.PropertyContainer)VmomiMeta.HostSystem.PropertyPath.Summary.Host});
         // The select spec follows the switch summary's host member list to reach the host
         // objects.
         hopRootObjectSpec.SelectSet = QuabeVia.Utils.PropertyCollectorOps.ToSelectSpecs(
            (QuabeVia.PropertyPath)(VmomiSupport.PropertyContainer)VmomiMeta.DistributedVirtualSwitch.PropertyPath.Summary_.HostMember);
         Vmomi.Core.PropertyCollector.FilterSpecArray filterSet =
            new Vmomi.Core.PropertyCollector.FilterSpecArray();
         filterSet.Append(hostPropFilter);
         return filterSet;
      }

      private void LoadHostsCompatibilityList() {
         // The two queries finish in either order; only the second completion builds the list,
         // since host names and results must both be present.
         if (!mHostsCompatibilityLoaded || !mHostsPropertiesLoaded) {
            return;
         }
         // Clears earlier rows before refilling.
         mHostsCompatibilityList.RemoveItems(true);

         // The count stays 0 when the result is null or empty, and the status step then relies on
         // the failure flag alone.
         int incompatibleHostsCount = 0;
         // Incompatible hosts are added first so they appear at the top of the list; with a null
         // or empty result neither pass runs.
         if (mCompatibilityResultArray != null && mCompatibilityResultArray.Count > 0) {
            incompatibleHostsCount = LoadIncompatibleHosts();
            LoadCompatibleHosts();
         }

         // The overall status uses both the count and mCompatibilityCheckFailed, so a failed call
         // shows red even with no rows.
         UpdateOverallCompatibilityStatus(incompatibleHostsCount);
         mHostsCompatibilityList.Loading = false;
         // Undoes the disabling done in OnActivate; this is reached only after both callbacks have
         // run.
         mWizard.Enabled = true;
         // The focus moves to Next here, and again in UpdateOverallCompatibilityStatus when Next
         // is enabled.
         mWizard.FocusNext();
      }

      /// <summary>
      /// Returns the number of rows added for results that have errors. For example, results for
      /// host A with one fault, host B with none, and a null entry give one row and a return value
      /// of 1.
      /// </summary>
      private int LoadIncompatibleHosts() {
         // The format string is loaded once and reused for each incompatible row.
         string hostInCompatDetailsFormatString =
            Resource.GetString("DVSUpgradeWizard.HostsCompatCheckPage.CompatibilityStatus.Incompatible");
         int incompatibleHostsCount = 0;
         foreach (DistributedVirtualSwitchManager.CompatibilityResult compatResult in mCompatibilityResultArray) {
            // A result counts as incompatible only when its error list is non-empty; a null result
            // is skipped by both passes.
            if (compatResult != null && compatResult.Error != null && compatResult.Error.Count > 0) {
               string hostName;
               // When no name was retrieved the lookup leaves hostName null, and the row is still
               // added so the host's status is not lost.
               if (!mHostPropsMap.TryGetValue(compatResult.Host, out hostName)) {
                  Utils.Log.Trace("Host properties not available");
               }

               // Image 0 is the host icon, the only image added to the host column.
               ListViewItem item = mHostsCompatibilityList.AddItem(hostName, 0);
               StringBuilder sb = new StringBuilder();
               bool first = true;
               // Each localizable message of every fault goes on its own line, e.g. two faults
               // with one message each give two lines and one line break between them.
               foreach (QuabeVia.MethodFault error in compatResult.Error) {
                  // The null check below also covers release runs: a fault without messages adds
                  // nothing to the detail text.
                  VpxDebug.Assert(error.FaultMessage != null, "Localizable message expected");
                  if (error.FaultMessage != null) {
                     foreach (Vmomi.LocalizableMessage msg in error.FaultMessage) {
                        if (!first) {
                           sb.Append(Environment.NewLine);
                        }
                        // Each message is localized against the service that raised its fault.
                        sb.Append(FaultParser.GetLocalizedText(error.Service, msg));
                        first = false;
                     }
                  }
               }
               // The joined messages fill the resource format string to form the detail text for
               // the row.
               mHostsCompatibilityList.AddSubItem(item, string.Format(hostInCompatDetailsFormatString, sb), mHostInCompatImageIndex);
               // Rows carry no tag object, so the list holds only text and images.
               mHostsCompatibilityList.SetItemTag(item, null);
               mHostsCompatibilityList.Items.Add(item);
               // Only rows added here are counted; this count alone decides whether the page
               // blocks.
               incompatibleHostsCount++;
            }
         }
         return incompatibleHostsCount;
      }

      /// <summary>
      /// Adds one green row for each non-null result with a null or empty error list, after the
      /// incompatible rows. It returns nothing because compatible rows do not affect blocking.
      /// </summary>
      private void LoadCompatibleHosts() {
         // The compatible text is a plain string with no format arguments, so every compatible row
         // shows the same detail.
         string hostCompatString = Resource.GetString("DVSUpgradeWizard.HostsCompatCheckPage." + "CompatibilityStatus.Compatible");
         foreach (DistributedVirtualSwitchManager.CompatibilityResult compatResult in mCompatibilityResultArray) {
            if (compatResult != null) {
               // This is the exact complement of the incompatible test, so each non-null result
               // appears once.
               if (compatResult.Error == null || compatResult.Error.Count == 0) {
                  string hostName;
                  // A missing name is only logged, and the row is added with a null host name, as
                  // in the incompatible pass.
                  if (!mHostPropsMap.TryGetValue(compatResult.Host, out hostName)) {
                     Utils.Log.Trace("Host properties not available");
                  }
                  ListViewItem item = mHostsCompatibilityList.AddItem(hostName, 0);
                  mHostsCompatibilityList.AddSubItem(item, hostCompatString, mHostCompatImageIndex);
                  mHostsCompatibilityList.SetItemTag(item, null);
                  mHostsCompatibilityList.Items.Add(item);
               }
            }
         }
      }

      /// <summary>
      /// Chooses one of three outcomes. A successful call with no results gives green
      /// CompatibleNoHosts. A failed call, or any incompatible row, gives red Incompatible.
      /// Otherwise the status is green Compatible; for example, three results with a count of 0
      /// give this case.
      /// </summary>
      private void UpdateOverallCompatibilityStatus(int incompatibleHostsCount) {
         // An empty or missing result from a successful call is shown as compatible and does not
         // block the wizard; a failed call is shown as incompatible.
         if (!mCompatibilityCheckFailed && (mCompatibilityResultArray == null || mCompatibilityResultArray.Count == 0)) {
            mCompatStatusImage.Image = Resource.GetImage("icons/" + "status-green");
            mCompatStatusLabel.Text =
               Resource.GetString("DVSUpgradeWizard.HostsCompatCheckPage.HostCompatibilityStatus.CompatibleNoHosts");
            mIncompatibleHostsFound = false;
         } else if (mCompatibilityCheckFailed || incompatibleHostsCount > 0) {
            mCompatStatusLabel.Text =
               Resource.GetString("DVSUpgradeWizard.HostsCompatCheckPage.HostCompatibilityStatus.Incompatible");
            mCompatStatusImage.Image = Resource.GetImage("icons/" + "status-red");
            mIncompatibleHostsFound = true;
         } else {
            mCompatStatusImage.Image = Resource.GetImage("icons/" + "status-green");
            mCompatStatusLabel.Text =
               Resource.GetString("DVSUpgradeWizard.HostsCompatCheckPage.HostCompatibilityStatus.Compatible");
            mIncompatibleHostsFound = false;
         }
         // Next is enabled exactly when no incompatible host was found, matching the check in
         // ValidateData.
         mParent.NextEnabled = !mIncompatibleHostsFound;
         // Focus is moved only when Next is enabled, so a blocked page leaves focus where it is.
         if (mParent.NextEnabled) mParent.FocusNext();
      }

      /// <summary>
      /// Clean up any resources being used.
      /// </summary>
      /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
      protected override void Dispose(bool disposing) {
         // components holds the designer-created components, and it is disposed only on an
         // explicit dispose.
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
      void InitializeComponent() {
         components = new System.ComponentModel.Container();
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HostsCompatCheckPage));
         mHostsCompatibilityList = new EvteTo.CustomControls.ListViewEx();
         mHostColumn = new EvteTo.CustomControls.ColumnHeaderEx();
         mCompatibilityColumn = new EvteTo.CustomControls.ColumnHeaderEx();
         staticHostsCompatibility = new System.Windows.Forms.Label();
         mCompatStatusLabel = new System.Windows.Forms.Label();
         mCompatStatusTable = new System.Windows.Forms.TableLayoutPanel();
         mCompatStatusImage = new System.Windows.Forms.PictureBox();
         mHostsCompatCheckPageTable = new System.Windows.Forms.TableLayoutPanel();
         mCompatStatusTable.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(mCompatStatusImage)).BeginInit();
         mHostsCompatCheckPageTable.SuspendLayout();
         this.SuspendLayout();
         //
         // mHostsCompatibilityList
         //
         this.mHostsCompatibilityList.AllowColumnReorder = true;
         this.mHostsCompatibilityList.AlwaysFireBeforeAfterSelectEvent = false;
         this.mHostsCompatibilityList.AntiAliasedText = false;
         this.mHostsCompatibilityList.ApplyMultiSelectionChanges = false;
         this.mHostsCompatibilityList.AutoResizeVertical = false;
         this.mHostsCompatibilityList.AutoSizeColumn = false;
         this.mHostsCompatibilityList.AutoSizeLastCol = false;
         this.mHostsCompatibilityList.CacheFilteredItems = false;
         this.mHostsCompatibilityList.CanSelectColumn = true;
         this.mHostsCompatibilityList.CanSelectSubItem = true;
         this.mHostsCompatibilityList.CanShowHeaderContextMenu = true;
         this.mHostsCompatibilityList.CategoryFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.mHostsCompatibilityList.CenterDraw = true;
         this.mHostsCompatibilityList.ChangeSelectionOnRightClick = true;
         this.mHostsCompatibilityList.CollapseExpandColumn = null;
         this.mHostsCompatibilityList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.mHostColumn,
            this.mCompatibilityColumn});
         this.mHostsCompatibilityList.ColumnsEx.Add(this.mHostColumn);
         this.mHostsCompatibilityList.ColumnsEx.Add(this.mCompatibilityColumn);
         this.mHostsCompatibilityList.ComboBoxAutoSuggest = false;
         this.mHostsCompatibilityList.DefaultFilterColumns = null;
         this.mHostsCompatibilityList.DefaultImageColumn = 0;
         this.mHostsCompatibilityList.DefaultImageColumnIndex = -1;
         this.mHostsCompatibilityList.DefaultInlineEditColumnIndex = -1;
         this.mHostsCompatibilityList.DefaultShowFiltering = false;
         this.mHostsCompatibilityList.DesignProp = true;
         this.mHostsCompatibilityList.DisplayMessage = "";
         resources.ApplyResources(this.mHostsCompatibilityList, "mHostsCompatibilityList");
         this.mHostsCompatibilityList.DoubleBuffer = true;
         this.mHostsCompatibilityList.DrawGrid = false;
         this.mHostsCompatibilityList.EnableClipboardCopying = true;
         this.mHostsCompatibilityList.EnableContextMenu = true;
         this.mHostsCompatibilityList.EnableDelete = false;
         this.mHostsCompatibilityList.EnableDrag = true;
         this.mHostsCompatibilityList.EnableRename = true;
         this.mHostsCompatibilityList.EnableSetRedraw = true;
         this.mHostsCompatibilityList.EnableShowInView = false;
         this.mHostsCompatibilityList.EnableShowInViewColor = false;
         this.mHostsCompatibilityList.EnableSubitemSelection = false;
         this.mHostsCompatibilityList.EndDrag = false;
         this.mHostsCompatibilityList.EndTrack = true;
         this.mHostsCompatibilityList.EscapeEdit = false;
         this.mHostsCompatibilityList.FullRowSelect = true;
         this.mHostsCompatibilityList.HasEmbeddedControls = false;
         this.mHostsCompatibilityList.HasFilterControl = false;
         this.mHostsCompatibilityList.HeaderColumnsWidthProp = "";
         this.mHostsCompatibilityList.HeaderControlHeight = 17;
         this.mHostsCompatibilityList.HeaderControlIntegral = 1;
         this.mHostsCompatibilityList.HeaderDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Normal;
         this.mHostsCompatibilityList.InitialExpandState = true;
         this.mHostsCompatibilityList.InsertItems = false;
         this.mHostsCompatibilityList.IntegralHeight = false;
         this.mHostsCompatibilityList.ItemHeight = 17;
         this.mHostsCompatibilityList.Loading = false;
         this.mHostsCompatibilityList.MatrixView = false;
         this.mHostsCompatibilityList.MaxLengthInlineEditing = 80;
         this.mHostsCompatibilityList.Name = "mHostsCompatibilityList";
         this.mHostsCompatibilityList.PropagateCheckboxStates = true;
         this.mHostsCompatibilityList.RemoveSelectionOnClick = true;
         this.mHostsCompatibilityList.RemovingItems = false;
         this.mHostsCompatibilityList.SavePropWhenDestroyed = false;
         this.mHostsCompatibilityList.SavePropWhenModified = true;
         this.mHostsCompatibilityList.ShowLines = false;
         this.mHostsCompatibilityList.SortedColumnProp = "";
         this.mHostsCompatibilityList.SubitemSelectionIndex = -1;
         this.mHostsCompatibilityList.TopLevelContextMenu = true;
         this.mHostsCompatibilityList.UseCompatibleStateImageBehavior = false;
         this.mHostsCompatibilityList.UseDefaultLinkColor = true;
         this.mHostsCompatibilityList.UseHeaderFont = true;
         this.mHostsCompatibilityList.UseInitialExpandState = true;
         this.mHostsCompatibilityList.View = System.Windows.Forms.View.Details;
         //
         // mHostColumn
         //
         this.mHostColumn.AllowDuplicateText = true;
         this.mHostColumn.AntiAliasedText = false;
         this.mHostColumn.CanCollapseExpand = false;
         this.mHostColumn.CanDisposeFont = true;
         this.mHostColumn.CanDrag = true;
         this.mHostColumn.CanEdit = false;
         this.mHostColumn.CanEditMultiSelect = false;
         this.mHostColumn.CanResize = true;
         this.mHostColumn.CanShowHide = true;
         this.mHostColumn.CanSort = true;
         this.mHostColumn.CheckBoxImage = null;
         this.mHostColumn.CheckBoxImageCount = 5;
         this.mHostColumn.CheckBoxState = EvteTo.CustomControls.CheckBoxState.UnChecked;
         this.mHostColumn.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.mHostColumn.CollapseExpandImage = null;
         this.mHostColumn.CollapseExpandImageCount = 2;
         this.mHostColumn.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.mHostColumn.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Normal;
         this.mHostColumn.ColumnImage = null;
         this.mHostColumn.ColumnImageCount = 1;
         this.mHostColumn.ColumnImageCountEx = 1;
         this.mHostColumn.ColumnImageEx = null;
         this.mHostColumn.ColumnStyle = EvteTo.CustomControls.ColumnStyle.String;
         this.mHostColumn.Custom = false;
         this.mHostColumn.Disabled = false;
         this.mHostColumn.HasCheckBox = false;
         this.mHostColumn.HasMultiLineText = false;
         this.mHostColumn.HasRadioButton = false;
         this.mHostColumn.HdrColumnImageCount = 1;
         this.mHostColumn.HdrImageIndex = 0;
         this.mHostColumn.HeaderImage = null;
         this.mHostColumn.Hidden = false;
         this.mHostColumn.ImageOffset = 4;
         this.mHostColumn.IntegralHeight = false;
         this.mHostColumn.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
         this.mHostColumn.LinkColor = System.Drawing.Color.Blue;
         this.mHostColumn.LinkLabel = false;
         this.mHostColumn.RadioButtonImage = null;
         this.mHostColumn.RadioButtonImageCount = 6;
         this.mHostColumn.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.mHostColumn.Selected = false;
         this.mHostColumn.SortOrder = System.Windows.Forms.SortOrder.None;
         this.mHostColumn.TagEx = null;
         resources.ApplyResources(this.mHostColumn, "mHostColumn");
         this.mHostColumn.TextBoxType = EvteTo.CustomControls.TextBoxType.None;
         this.mHostColumn.TextEx = "";
         this.mHostColumn.TextWrap = false;
         this.mHostColumn.ToolTip = null;
         this.mHostColumn.TransparentColor = System.Drawing.Color.Empty;
         this.mHostColumn.ValidateValue = false;
         this.mHostColumn.WidthEx = 290;
         //
         // mCompatibilityColumn
         //
         this.mCompatibilityColumn.AllowDuplicateText = true;
         this.mCompatibilityColumn.AntiAliasedText = false;
         this.mCompatibilityColumn.CanCollapseExpand = false;
         this.mCompatibilityColumn.CanDisposeFont = true;
         this.mCompatibilityColumn.CanDrag = true;
         this.mCompatibilityColumn.CanEdit = false;
         this.mCompatibilityColumn.CanEditMultiSelect = false;
         this.mCompatibilityColumn.CanResize = true;
         this.mCompatibilityColumn.CanShowHide = true;
         this.mCompatibilityColumn.CanSort = true;
         this.mCompatibilityColumn.CheckBoxImage = null;
         this.mCompatibilityColumn.CheckBoxImageCount = 5;
         this.mCompatibilityColumn.CheckBoxState = EvteTo.CustomControls.CheckBoxState.UnChecked;
         this.mCompatibilityColumn.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.mCompatibilityColumn.CollapseExpandImage = null;
         this.mCompatibilityColumn.CollapseExpandImageCount = 2;
         this.mCompatibilityColumn.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.mCompatibilityColumn.ColumnDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Normal;
         this.mCompatibilityColumn.ColumnImage = null;
         this.mCompatibilityColumn.ColumnImageCount = 1;
         this.mCompatibilityColumn.ColumnImageCountEx = 1;
         this.mCompatibilityColumn.ColumnImageEx = null;
         this.mCompatibilityColumn.ColumnStyle = EvteTo.CustomControls.ColumnStyle.String;
         this.mCompatibilityColumn.Custom = false;
         this.mCompatibilityColumn.Disabled = false;
         this.mCompatibilityColumn.HasCheckBox = false;
         this.mCompatibilityColumn.HasMultiLineText = false;
         this.mCompatibilityColumn.HasRadioButton = false;
         this.mCompatibilityColumn.HdrColumnImageCount = 1;
         this.mCompatibilityColumn.HdrImageIndex = 0;
         this.mCompatibilityColumn.HeaderImage = null;
         this.mCompatibilityColumn.Hidden = false;
         this.mCompatibilityColumn.ImageOffset = 4;
         this.mCompatibilityColumn.IntegralHeight = false;
         this.mCompatibilityColumn.LinkBehavior = EvteTo.CustomControls.LinkBehavior.HoverUnderline;
         this.mCompatibilityColumn.LinkColor = System.Drawing.Color.Blue;
         this.mCompatibilityColumn.LinkLabel = false;
         this.mCompatibilityColumn.RadioButtonImage = null;
         this.mCompatibilityColumn.RadioButtonImageCount = 6;
         this.mCompatibilityColumn.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.mCompatibilityColumn.Selected = false;
         this.mCompatibilityColumn.SortOrder = System.Windows.Forms.SortOrder.None;
         this.mCompatibilityColumn.TagEx = null;
         resources.ApplyResources(this.mCompatibilityColumn, "mCompatibilityColumn");
         this.mCompatibilityColumn.TextBoxType = EvteTo.CustomControls.TextBoxType.None;
         this.mCompatibilityColumn.TextEx = "";
         this.mCompatibilityColumn.TextWrap = true;
         this.mCompatibilityColumn.ToolTip = null;
         this.mCompatibilityColumn.TransparentColor = System.Drawing.Color.Empty;
         this.mCompatibilityColumn.ValidateValue = false;
         this.mCompatibilityColumn.WidthEx = 290;
         //
         // staticHostsCompatibility
         //
         resources.ApplyResources(this.staticHostsCompatibility, "staticHostsCompatibility");
         this.staticHostsCompatibility.Name = "staticHostsCompatibility";
         //
         // mCompatStatusLabel
         //
         resources.ApplyResources(this.mCompatStatusLabel, "mCompatStatusLabel");
         this.mCompatStatusLabel.Name = "mCompatStatusLabel";
         //
         // mCompatStatusTable
         //
         resources.ApplyResources(this.mCompatStatusTable, "mCompatStatusTable");
         this.mCompatStatusTable.Controls.Add(this.mCompatStatusLabel, 1, 0);
         this.mCompatStatusTable.Controls.Add(this.mCompatStatusImage, 0, 0);
         this.mCompatStatusTable.Name = "mCompatStatusTable";
         //
         // mCompatStatusImage
         //
         resources.ApplyResources(this.mCompatStatusImage, "mCompatStatusImage");
         this.mCompatStatusImage.Name = "mCompatStatusImage";
         this.mCompatStatusImage.TabStop = false;
         //
         // mHostsCompatCheckPageTable
         //
         resources.ApplyResources(this.mHostsCompatCheckPageTable, "mHostsCompatCheckPageTable");
         this.mHostsCompatCheckPageTable.Controls.Add(this.staticHostsCompatibility, 0, 0);
         this.mHostsCompatCheckPageTable.Controls.Add(this.mCompatStatusTable, 0, 2);
         this.mHostsCompatCheckPageTable.Controls.Add(this.mHostsCompatibilityList, 0, 1);
         this.mHostsCompatCheckPageTable.Name = "mHostsCompatCheckPageTable";
         //
         // HostsCompatCheckPage
         //
         resources.ApplyResources(this, "$this");
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.Controls.Add(this.mHostsCompatCheckPageTable);
         this.Name = "HostsCompatCheckPage";
         this.mCompatStatusTable.ResumeLayout(false);
         ((System.ComponentModel.ISupportInitialize)(this.mCompatStatusImage)).EndInit();
         this.mHostsCompatCheckPageTable.ResumeLayout(false);
         this.mHostsCompatCheckPageTable.PerformLayout();
         this.ResumeLayout(false);
      }

      #endregion

      /// <summary>
      /// Starts true so the first OnActivate issues the queries; after that it stays false.
      /// </summary>
      private bool mFirstActive = true;
      /// <summary>
      /// Assigned only in the constructor that takes the wizard.
      /// </summary>
      private readonly DVSUpgradeWizard mParent;
      /// <summary>
      /// Remains null until a successful reply of the expected type arrives.
      /// </summary>
      private DistributedVirtualSwitchManager.CompatibilityResultArray mCompatibilityResultArray;
      /// <summary>
      /// Set only by OnRetrieveHostsCompatibility and never reset, so the list builds at most once
      /// per callback pair.
      /// </summary>
      private bool mHostsCompatibilityLoaded;
      private bool mHostsPropertiesLoaded;
      /// <summary>
      /// Written by UpdateOverallCompatibilityStatus and read by ValidateData, which keeps the Next
      /// button and validation in agreement.
      /// </summary>
      private bool mIncompatibleHostsFound;
      /// <summary>
      /// Set only when the compatibility call returns an error.
      /// </summary>
      private bool mCompatibilityCheckFailed;
      /// <summary>
      /// Each callback compares its argument with these stored invocations before it touches any
      /// state.
      /// </summary>
      private MethodInvocation mRetrieveHostsCompatibilityMethodInvocation;
      private MethodInvocation mRetrieveHostsPropsMethodInvocation;
      private System.ComponentModel.IContainer components;
      private EvteTo.CustomControls.ListViewEx mHostsCompatibilityList;
      private System.Windows.Forms.Label staticHostsCompatibility;
      private System.Windows.Forms.Label mCompatStatusLabel;
      private EvteTo.CustomControls.ColumnHeaderEx mHostColumn;
      private EvteTo.CustomControls.ColumnHeaderEx mCompatibilityColumn;
      private System.Windows.Forms.TableLayoutPanel mCompatStatusTable;
      private System.Windows.Forms.PictureBox mCompatStatusImage;
      private System.Windows.Forms.TableLayoutPanel mHostsCompatCheckPageTable;
      /// <summary>
      /// Maps each host reference to its display name; filled only by OnRetrieveHostsProps and read
      /// when rows are built.
      /// </summary>
      private readonly Dictionary<Vmomi.HostSystem, string> mHostPropsMap = new Dictionary<Vmomi.HostSystem, string>();
      /// <summary>
      /// The -1 defaults are replaced in the wizard-taking constructor with the positions of the
      /// green and red images.
      /// </summary>
      private readonly int mHostCompatImageIndex = -1;
      private readonly int mHostInCompatImageIndex = -1;
   }
}
