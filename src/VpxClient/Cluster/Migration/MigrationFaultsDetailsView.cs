/*
 * Shows DRS migration faults as rows of a two-column list: the fault text with a help link, and
 * the recommendation the fault prevented, with links to the VMs and hosts involved. AddItem turns
 * the reason code string into a Recommendation.ReasonCode and picks one of four row builders. Each
 * builder first calls CreateFaultColumnEntry for the fault column, then adds a recommendation
 * subitem whose wording depends on which entities are known. GetDestinationHostSystem reads a Host
 * property off the fault by reflection. Fault links open help by topic, recommendation links
 * navigate to the linked object, and Clear empties the list.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;
using System.Reflection;

using QuabeVia;
using VpxClient;
using VpxClientCommon;
using VpxClient.Common;
using VpxClient.Common.Localization;
using VpxClient.Common.Util;
using VclUtil = VpxClient.Common.Util;
using EvteTo.CustomControls;

namespace VpxClient.Cluster.Migration
{
   /// <summary>
   /// List view that decides what a fault-column link click does, based on the link's data.
   /// </summary>
   public class MigrationFaultsDetailsList : ListViewEx
   {
      public MigrationFaultsDetailsList() : base() { }

      protected override void OnLinkLabelClicked(LinkObject linkObject)
      {
         // With no running application there is nowhere to navigate or show help, so the link is
         // just disabled.
         if (Globals.TheApp == null)
         {
            linkObject.Disabled = true;
         }
         else if (linkObject.Links[0] != null && linkObject.Links[0].LinkData is string)
         {
            // String link data is the help id that CreateFaultColumnEntry attaches to the fault
            // text, and it becomes the topic passed to the help viewer.
            VpxClientCommon.Util.VmHelp.ShowHTMLHelp("index.html", "DRS51", (string)linkObject.Links[0].LinkData, "drs_troubleshooting");
         }
         else
         {
            // Any other link data is treated as a managed object and opened in the explorer view.
            // A null value is ignored.
            ManagedObject mobj = (ManagedObject)linkObject.FirstLink.LinkData;
            if (mobj != null)
            {
               Globals.TheApp.NavigateTo(mobj, ViewID.EXPLORER);
            }
         }
      }
   }

   /// <summary>
   /// Details panel whose rows are added by AddItem and removed by Clear. Every VM and host name
   /// comes from mVimContext's inventory topology.
   /// </summary>
   public class MigrationFaultsDetailsView : ViewData
   {
      private MigrationFaultsDetailsList mMigrationFaultsDetailsList;
      private ColumnHeaderEx columnFault;
      private ColumnHeaderEx columnPreventedRec;
      private System.ComponentModel.IContainer components;
      private HeaderLabel mHeaderLabel;
      private LinkLabelEx mDrsTSGuideLink;

      /// <summary>
      /// Maps reason code strings to Recommendation.ReasonCode values. It is built once in the
      /// constructor and read by each AddItem call.
      /// </summary>
      private EnumList mFaultReasonType;

      public HeaderLabel HeaderLabel
      {
         get
         {
            return mHeaderLabel;
         }
      }

      /// <summary>
      /// InitializeComponent has to run first, because it creates the header label, list and
      /// columns that the following lines configure.
      /// </summary>
      public MigrationFaultsDetailsView()
      {
         // This call is required by the Windows.Forms Designer.
         InitializeComponent();

         mHeaderLabel.Caption = Resource.GetString("Migration.MigrationFaultsDetailsView.FaultDetails");
         mHeaderLabel.ShowCloseButton();

         // Column images are registered in order, so a row's ImageIndex picks by position. In the
         // fault column, 0 is the VM icon and 1 the error icon.
         columnFault.AddColumnImage(Resource.GetImage("icons/DRSMigrations/virtualMachine"));
         columnFault.AddColumnImage(Resource.GetImage("icons/error"));

         // Recommendation column order is 0 VM, 1 error, 2 power-on, 3 shut-down, 4 VM power-on.
         // The row builders set ImageIndex 0, 2, 3 and 4 to match their kind of recommendation.
         columnPreventedRec.AddColumnImage(Resource.GetImage("icons/DRSMigrations/virtualMachine"));
         columnPreventedRec.AddColumnImage(Resource.GetImage("error"));
         columnPreventedRec.AddColumnImage(Resource.GetImage("icons/DRSMigrations/PowerOn"));
         columnPreventedRec.AddColumnImage(Resource.GetImage("icons/DRSMigrations/shutDown"));
         columnPreventedRec.AddColumnImage(Resource.GetImage("icons/DRSMigrations/vm-poweron"));

         mFaultReasonType = new EnumList(typeof(Vmomi.Cluster.Recommendation.ReasonCode), "Cluster.Migration.");
      }

      /// <summary>
      /// Adds one row per call. The reason code decides which kind of prevented recommendation the
      /// row describes, and the VM may be null.
      /// </summary>
      public void AddItem(MethodFault fault, Vmomi.VirtualMachine vm, string drsReasonCode)
      {
         ListViewItem item;
         Vmomi.Cluster.Recommendation.ReasonCode reasonCode;
         try
         {
            // Resolves the string through mFaultReasonType to a ReasonCode. An
            // ArgumentNullException from this lookup is traced and rethrown, so no row is added
            // and the caller sees the exception.
            reasonCode = (Vmomi.Cluster.Recommendation.ReasonCode)mFaultReasonType.CsKey(mFaultReasonType.VcVal(drsReasonCode));
         }
         catch (ArgumentNullException e)
         {
            Log.Trace("Unknown internal DRS fault thrown. Fault details cannot be visualized.");
            throw e;
         }

         // Certain faults need to be differentiated into different prevented recommendations
         switch (reasonCode)
         {
            case Vmomi.Cluster.Recommendation.ReasonCode.powerOnVm:
               item = CreateVMPlacementRecEntry(fault, vm);
               break;
            case Vmomi.Cluster.Recommendation.ReasonCode.increaseCapacity:
               item = CreateHostPowerOnRecEntry(fault, vm);
               break;
            case Vmomi.Cluster.Recommendation.ReasonCode.enterStandby:
               item = CreateHostPowerOffRecEntry(fault, vm);
               break;
            // Any other reason code is shown as a VM migration.
            default:
               item = CreateMigrationRecEntry(fault, vm);
               break;
         }
         mMigrationFaultsDetailsList.Items.Add(item);
      }

      #region Private Methods

      /// <summary>
      /// Builds the row and its fault column. The builders attach their recommendation subitem to
      /// the returned item.
      /// </summary>
      private ListViewItem CreateFaultColumnEntry(MethodFault fault, string destHost, Vmomi.VirtualMachine vm)
      {
         string vmName = "";
         string faultString = MigrationFaultsHelpUtil.GetFaultInfo(fault).FaultString;
         string completeFaultString = faultString;
         if (vm != null)
         {
            vmName = mVimContext.Service.Inventory.Topology.NameOf(vm);
            // When a VM is given, a localized phrase formatted with its name is appended after a
            // space. Callers that name the VM in the recommendation pass null to keep it out of
            // the fault text.
            completeFaultString = faultString + " " + string.Format(Resource.GetString("Migration.Faults.FaultVmDetails"), vmName);
         }
         // GetFaultInfo is called again just for the help id. That id becomes the link data, which
         // the list's OnLinkLabelClicked opens as a help topic.
         string helpId = MigrationFaultsHelpUtil.GetFaultInfo(fault).HelpID;

         ListViewItem faultItem = mMigrationFaultsDetailsList.AddItem(completeFaultString, 2);
         TextObject faultComponent = mMigrationFaultsDetailsList.AddTextSubItem(faultItem, "", 0, "");
         // A string's IndexOf of itself is 0, so the link spans the whole fault text, from
         // position 0 for its full length.
         faultComponent.AddLink(completeFaultString.IndexOf(completeFaultString), completeFaultString.Length, helpId);
         faultComponent.TextList[0] = completeFaultString;
         // Index 1 is the error icon in the fault column's image order.
         faultComponent.ImageIndex = 1;
         return faultItem;
      }

      /// <summary>
      /// Row for a prevented host power-on. Only the host is linked, and the VM, when given, is
      /// named in the fault text.
      /// </summary>
      private ListViewItem CreateHostPowerOnRecEntry(MethodFault fault, Vmomi.VirtualMachine vm)
      {
         string destinationHostName = "";
         Vmomi.ManagedEntity destinationHost = GetDestinationHostSystem(fault);
         if (destinationHost != null)
         {
            destinationHostName = mVimContext.Service.Inventory.Topology.NameOf(destinationHost);
         }

         ListViewItem faultItem = CreateFaultColumnEntry(fault, destinationHostName, vm);
         string formatString, prevRecommendation;
         // A known host gives the PowerOn wording with its name. Without one, the PowerOnAnyHost
         // wording is formatted with no arguments.
         if (destinationHost != null)
         {
            formatString = Resource.GetString("Migration.RecommendationItem.PowerOn");
            prevRecommendation = string.Format(formatString, destinationHostName);
         }
         else
         {
            formatString = Resource.GetString("Migration.RecommendationItem.PowerOnAnyHost");
            prevRecommendation = string.Format(formatString);
         }

         TextObject recommendationComponent = mMigrationFaultsDetailsList.AddTextSubItem(faultItem, "", 1, "");
         // Recommendation links carry managed entities, and this handler navigates to them. The
         // fault column's help links are handled by the list instead.
         recommendationComponent.LinkLabelClicked += new LinkLabelClickedEventHandler(OnLinkClicked);
         recommendationComponent.TextList[0] = prevRecommendation;
         recommendationComponent.ImageIndex = 2;

         if (destinationHost != null)
         {
            EvteTo.CustomControls.TextObject component = recommendationComponent;
            string recommendationFormatString = formatString;
            List<string> linkText = new List<string>{destinationHostName};
            List<object> linkData = new List<object>{destinationHost};
            // The host name and host object are passed as parallel one-entry arrays, pairing the
            // text to turn into a link with the entity it opens.
            VclUtil.Helper.CreateLinksInTextObject(component, recommendationFormatString, linkText.ToArray(), linkData.ToArray());
         }
         return faultItem;
      }

      /// <summary>
      /// Row for a prevented host entry into standby. It is built like the power-on row but uses
      /// the shut-down icon.
      /// </summary>
      private ListViewItem CreateHostPowerOffRecEntry(MethodFault fault, Vmomi.VirtualMachine vm)
      {
         string destinationHostName = "";
         Vmomi.ManagedEntity destinationHost = GetDestinationHostSystem(fault);
         if (destinationHost != null)
         {
            destinationHostName = mVimContext.Service.Inventory.Topology.NameOf(destinationHost);
         }

         ListViewItem faultItem = CreateFaultColumnEntry(fault, destinationHostName, vm);
         string formatString = Resource.GetString("Migration.RecommendationItem.PowerOff");
         // There is a single wording here. With no host it is formatted with an empty name, and
         // the link step below is skipped.
         string prevRecommendation = string.Format(formatString, destinationHostName);

         TextObject recommendationComponent = mMigrationFaultsDetailsList.AddTextSubItem(faultItem, "", 1, "");
         recommendationComponent.LinkLabelClicked += new LinkLabelClickedEventHandler(OnLinkClicked);
         recommendationComponent.TextList[0] = prevRecommendation;
         recommendationComponent.ImageIndex = 3;

         if (destinationHost != null)
         {
            EvteTo.CustomControls.TextObject component = recommendationComponent;
            string recommendationFormatString = formatString;
            List<string> linkText = new List<string> { destinationHostName };
            List<object> linkData = new List<object> { destinationHost };
            VclUtil.Helper.CreateLinksInTextObject(component, recommendationFormatString, linkText.ToArray(), linkData.ToArray());
         }
         return faultItem;
      }

      /// <summary>
      /// Row for a prevented VM power-on. The VM and host appear in the recommendation text, so
      /// null is passed as the fault column's VM.
      /// </summary>
      private ListViewItem CreateVMPlacementRecEntry(MethodFault fault, Vmomi.VirtualMachine vm)
      {
         string destinationHostName = "";
         
         string vmName = "";
         if (vm != null)
         {
            vmName = mVimContext.Service.Inventory.Topology.NameOf(vm);
         }
         Vmomi.ManagedEntity destinationHost = GetDestinationHostSystem(fault);
         if (destinationHost != null)
         {
            destinationHostName = mVimContext.Service.Inventory.Topology.NameOf(destinationHost);
         }

         ListViewItem faultItem = CreateFaultColumnEntry(fault, destinationHostName, null);
         string formatString = Resource.GetString("Migration.RecommendationItem.VMPowerOn");
         // Format arguments are the VM name, then the host name. Either is empty when that entity
         // is null.
         string prevRecommendation = string.Format(formatString, vmName, destinationHostName);

         TextObject recommendationComponent = mMigrationFaultsDetailsList.AddTextSubItem(faultItem, "", 1, "");
         recommendationComponent.LinkLabelClicked += new LinkLabelClickedEventHandler(OnLinkClicked);
         recommendationComponent.TextList[0] = prevRecommendation;
         recommendationComponent.ImageIndex = 4;

         // Link entries are appended in the same order as the format arguments, skipping any
         // entity that is null.
         List<string> linkText = new List<string>();
         List<object> linkData = new List<object>();
         if (vm != null)
         {
            linkText.Add(vmName); linkData.Add(vm);
         }
         if (destinationHost != null)
         {
            linkText.Add(destinationHostName);linkData.Add(destinationHost);
         }
         VpxClient.Common.Util.Helper.CreateLinksInTextObject(recommendationComponent, formatString, linkText.ToArray(), linkData.ToArray());


         return faultItem;
      }

      /// <summary>
      /// Row for a prevented migration. The source host comes from the VM's runtime, so it is only
      /// known when a VM is given.
      /// </summary>
      private ListViewItem CreateMigrationRecEntry(MethodFault fault, Vmomi.VirtualMachine vm)
      {
         Vmomi.ManagedEntity sourceHost = null;        
         string sourceHostName = "";
         string destHostName = "";
         string vmName = "";
         if (vm != null)
         {
            vmName = mVimContext.Service.Inventory.Topology.NameOf(vm);
            sourceHost = vm.GetRuntime().Host;
            sourceHostName = mVimContext.Service.Inventory.Topology.NameOf(sourceHost);
         }
         Vmomi.ManagedEntity destinationHost = GetDestinationHostSystem(fault);
         if (destinationHost != null)
         {
            destHostName = mVimContext.Service.Inventory.Topology.NameOf(destinationHost);
         }

         ListViewItem faultItem = CreateFaultColumnEntry(fault, destHostName, null);

         string formatString, prevRecommendation;
         if (vm != null)
         {
            // With a destination, the MigrateVM wording gets the VM, source and destination names,
            // for example vm1, hostA, hostB. Otherwise MigrateVMAnyHost gets only the VM and
            // source names.
            if (destinationHost != null && sourceHostName != null)
            {
               formatString = Resource.GetString("Migration.RecommendationItem.MigrateVM");
               prevRecommendation = string.Format(formatString, vmName, sourceHostName, destHostName);
            }
            else
            {
               formatString = Resource.GetString("Migration.RecommendationItem.MigrateVMAnyHost");
               prevRecommendation = string.Format(formatString, vmName, sourceHostName);
            }
         }
         else
         {
            // Without a VM there is nothing to migrate, so the row keeps only its fault column.
            return faultItem;
         }

         TextObject recommendationComponent = mMigrationFaultsDetailsList.AddTextSubItem(faultItem, "", 1, "");
         recommendationComponent.LinkLabelClicked += new LinkLabelClickedEventHandler(OnLinkClicked);
         recommendationComponent.TextList[0] = prevRecommendation;
         recommendationComponent.ImageIndex = 0;

         List<string> linkText = new List<string>();
         List<object> linkData = new List<object>();
         
         // On this path the VM link always comes first. The destination is linked only when the
         // source host is also known, following the order of the format arguments.
         linkText.Add(vmName); linkData.Add(vm);
         
         if (sourceHost != null)
         {
            linkText.Add(sourceHostName); linkData.Add(sourceHost);

            if (destinationHost != null)
            {
               linkText.Add(destHostName); linkData.Add(destinationHost);
            }
         }

         VclUtil.Helper.CreateLinksInTextObject(recommendationComponent, formatString, linkText.ToArray(), linkData.ToArray());
         return faultItem;
      }

      /// <summary>
      /// Handler for recommendation links. It does nothing when no application is running;
      /// otherwise it navigates to the linked object without naming a view, unlike the list's
      /// explorer navigation.
      /// </summary>
      private static void OnLinkClicked(object sender, LinkLabelClickedEventArgs e)
      {
         if (Globals.TheApp == null) {
            return;
         }

         ManagedObject mobj = (ManagedObject)e.Link.LinkData;
         if (mobj != null)
         {
            Globals.TheApp.NavigateTo(mobj);
         }
      }

      #endregion Private Methods

      #region Public Methods

      public void Clear()
      {
         // Removes the rows added by AddItem so the view can be refilled.
         mMigrationFaultsDetailsList.RemoveItems( false );
      }

      #endregion Public Methods

      /// <summary>
      /// Looks up a public property named Host on the fault's runtime type. Faults without it, or
      /// whose value is not a HostSystem, yield null, which makes the builders fall back to their
      /// no-host wording.
      /// </summary>
      private Vmomi.HostSystem GetDestinationHostSystem(MethodFault fault)
      {
         PropertyInfo destinationHost = fault.GetType().GetProperty("Host");
         if (destinationHost != null)
         {
            Vmomi.HostSystem host = destinationHost.GetValue(fault, null) as Vmomi.HostSystem;
            if (host != null)
            {
               return host;
            }
         }
         return null;
      }

      /// <summary>
      /// Clean up any resources being used.
      /// </summary>
      protected override void Dispose(bool disposing)
      {
         // Disposes the designer container only on an explicit dispose, then lets the base class
         // release its own resources.
         if (disposing && components != null)
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      #region Component Designer generated code
      /// <summary>
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
         this.components = new System.ComponentModel.Container();
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MigrationFaultsDetailsView));
         this.mHeaderLabel = new VpxClient.HeaderLabel();
         this.mMigrationFaultsDetailsList = new MigrationFaultsDetailsList();
         this.columnFault = new EvteTo.CustomControls.ColumnHeaderEx();
         this.columnPreventedRec = new EvteTo.CustomControls.ColumnHeaderEx();            
         this.SuspendLayout();
         // 
         // mHeaderLabel
         // 
         this.mHeaderLabel.BorderStyle_ = VpxClient.HeaderLabel.Style.Box;
         resources.ApplyResources(this.mHeaderLabel, "mHeaderLabel");
         this.mHeaderLabel.Closed = false;
         this.mHeaderLabel.Name = "mHeaderLabel";
         this.mHeaderLabel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("mHeaderLabel.Dock")));
         this.mHeaderLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("mHeaderLabel.Anchor")));

         // 
         // mMigrationFaultsDetailsList
         // 
         this.mMigrationFaultsDetailsList.AntiAliasedText = false;
         this.mMigrationFaultsDetailsList.ApplyMultiSelectionChanges = false;
         this.mMigrationFaultsDetailsList.AutoResizeVertical = false;
         this.mMigrationFaultsDetailsList.AutoSizeLastCol = false;
         this.mMigrationFaultsDetailsList.BackColor = System.Drawing.Color.White;
         this.mMigrationFaultsDetailsList.CacheFilteredItems = false;
         this.mMigrationFaultsDetailsList.CategoryFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.mMigrationFaultsDetailsList.CenterDraw = true;
         this.mMigrationFaultsDetailsList.ChangeSelectionOnRightClick = true;
         this.mMigrationFaultsDetailsList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnFault,
            this.columnPreventedRec});
         this.mMigrationFaultsDetailsList.ColumnsEx.Add(this.columnFault);
         this.mMigrationFaultsDetailsList.ColumnsEx.Add(this.columnPreventedRec);
         this.mMigrationFaultsDetailsList.DefaultFilterColumns = null;
         this.mMigrationFaultsDetailsList.DefaultImageColumn = 0;
         this.mMigrationFaultsDetailsList.DefaultImageColumnIndex = -1;
         this.mMigrationFaultsDetailsList.DefaultInlineEditColumnIndex = -1;
         this.mMigrationFaultsDetailsList.DefaultShowFiltering = false;
         this.mMigrationFaultsDetailsList.DesignProp = true;
         this.mMigrationFaultsDetailsList.DisplayMessage = "";
         this.mMigrationFaultsDetailsList.DoubleBuffer = true;
         this.mMigrationFaultsDetailsList.DrawGrid = false;
         this.mMigrationFaultsDetailsList.EnableContextMenu = true;
         this.mMigrationFaultsDetailsList.EnableDelete = false;
         this.mMigrationFaultsDetailsList.EnableDrag = true;
         this.mMigrationFaultsDetailsList.EnableRename = true;
         this.mMigrationFaultsDetailsList.EnableSetRedraw = true;
         this.mMigrationFaultsDetailsList.EnableShowInView = false;
         this.mMigrationFaultsDetailsList.EnableShowInViewColor = false;
         this.mMigrationFaultsDetailsList.EnableSubitemSelection = false;
         this.mMigrationFaultsDetailsList.EndDrag = false;
         this.mMigrationFaultsDetailsList.EndTrack = false;
         this.mMigrationFaultsDetailsList.EscapeEdit = false;
         this.mMigrationFaultsDetailsList.FullRowSelect = true;
         this.mMigrationFaultsDetailsList.HasEmbeddedControls = false;
         this.mMigrationFaultsDetailsList.HeaderColumnsWidthProp = "";
         this.mMigrationFaultsDetailsList.HeaderControlHeight = 17;
         this.mMigrationFaultsDetailsList.HeaderDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.OfficeXP2003;
         this.mMigrationFaultsDetailsList.InitialExpandState = true;
         this.mMigrationFaultsDetailsList.InsertItems = false;
         this.mMigrationFaultsDetailsList.IntegralHeight = false;
         this.mMigrationFaultsDetailsList.ItemHeight = 17;
         this.mMigrationFaultsDetailsList.Loading = false;
         resources.ApplyResources(this.mMigrationFaultsDetailsList, "mMigrationFaultsDetailsList");
         this.mMigrationFaultsDetailsList.MaxLengthInlineEditing = 80;
         this.mMigrationFaultsDetailsList.Name = "mMigrationFaultsDetailsList";
         this.mMigrationFaultsDetailsList.RemovingItems = false;
         this.mMigrationFaultsDetailsList.SavePropWhenDestroyed = false;
         this.mMigrationFaultsDetailsList.SavePropWhenModified = true;
         this.mMigrationFaultsDetailsList.ShowLines = false;
         this.mMigrationFaultsDetailsList.SortedColumnProp = "";
         this.mMigrationFaultsDetailsList.SubitemSelectionIndex = -1;
         this.mMigrationFaultsDetailsList.UseCompatibleStateImageBehavior = false;
         this.mMigrationFaultsDetailsList.UseHeaderFont = true;
         this.mMigrationFaultsDetailsList.UseInitialExpandState = true;
         this.mMigrationFaultsDetailsList.View = System.Windows.Forms.View.Details;
         // 
         // columnFault
         // 
         this.columnFault.AllowDuplicateText = true;
         this.columnFault.AntiAliasedText = false;
         this.columnFault.CanCollapseExpand = false;
         this.columnFault.CanDrag = true;
         this.columnFault.CanEdit = false;
         this.columnFault.CanResize = true;
         this.columnFault.CanSort = true;
         this.columnFault.CheckBoxImage = null;
         this.columnFault.CheckBoxImageCount = 5;
         this.columnFault.CheckBoxState = EvteTo.CustomControls.CheckBoxState.None;
         this.columnFault.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.columnFault.CollapseExpandImage = null;
         this.columnFault.CollapseExpandImageCount = 2;
         this.columnFault.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.columnFault.ColumnImage = ((System.Drawing.Bitmap)(resources.GetObject("columnFault.ColumnImage")));
         this.columnFault.ColumnImageCount = 1;
         this.columnFault.ColumnImageCountEx = 1;
         this.columnFault.ColumnImageEx = null;
         this.columnFault.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Text;
         this.columnFault.Custom = false;
         this.columnFault.Disabled = false;
         this.columnFault.HasCheckBox = false;
         this.columnFault.HasMultiLineText = false;
         this.columnFault.HasRadioButton = false;
         this.columnFault.HdrColumnImageCount = 1;
         this.columnFault.HdrImageIndex = 0;
         this.columnFault.HeaderImage = null;
         this.columnFault.Hidden = false;
         this.columnFault.ImageOffset = 4;
         this.columnFault.IntegralHeight = false;
         this.columnFault.LinkBehavior = EvteTo.CustomControls.LinkBehavior.SystemDefault;
         this.columnFault.LinkColor = System.Drawing.Color.Blue;
         this.columnFault.LinkLabel = false;
         this.columnFault.RadioButtonImage = null;
         this.columnFault.RadioButtonImageCount = 4;
         this.columnFault.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.columnFault.SortOrder = System.Windows.Forms.SortOrder.None;
         resources.ApplyResources(this.columnFault, "columnFault");
         this.columnFault.TextBoxType = EvteTo.CustomControls.TextBoxType.Text;
         this.columnFault.TransparentColor = System.Drawing.Color.Empty;
         this.columnFault.ValidateValue = false;
         this.columnFault.WidthEx = 150;
         // 
         // columnPreventedRec
         // 
         this.columnPreventedRec.AllowDuplicateText = true;
         this.columnPreventedRec.AntiAliasedText = false;
         this.columnPreventedRec.CanCollapseExpand = false;
         this.columnPreventedRec.CanDrag = true;
         this.columnPreventedRec.CanEdit = false;
         this.columnPreventedRec.CanResize = true;
         this.columnPreventedRec.CanSort = true;
         this.columnPreventedRec.CheckBoxImage = null;
         this.columnPreventedRec.CheckBoxImageCount = 5;
         this.columnPreventedRec.CheckBoxState = EvteTo.CustomControls.CheckBoxState.None;
         this.columnPreventedRec.CheckBoxTransparentColor = System.Drawing.Color.Empty;
         this.columnPreventedRec.CollapseExpandImage = null;
         this.columnPreventedRec.CollapseExpandImageCount = 2;
         this.columnPreventedRec.CollapseExpandTransparentColor = System.Drawing.Color.Empty;
         this.columnPreventedRec.ColumnImage = ((System.Drawing.Bitmap)(resources.GetObject("columnPreventedRec.ColumnImage")));
         this.columnPreventedRec.ColumnImageCount = 1;
         this.columnPreventedRec.ColumnImageCountEx = 1;
         this.columnPreventedRec.ColumnImageEx = null;
         this.columnPreventedRec.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Text;
         this.columnPreventedRec.Custom = false;
         this.columnPreventedRec.Disabled = false;
         this.columnPreventedRec.HasCheckBox = false;
         this.columnPreventedRec.HasMultiLineText = false;
         this.columnPreventedRec.HasRadioButton = false;
         this.columnPreventedRec.HdrColumnImageCount = 1;
         this.columnPreventedRec.HdrImageIndex = 0;
         this.columnPreventedRec.HeaderImage = null;
         this.columnPreventedRec.Hidden = false;
         this.columnPreventedRec.ImageOffset = 4;
         this.columnPreventedRec.IntegralHeight = false;
         this.columnPreventedRec.LinkBehavior = EvteTo.CustomControls.LinkBehavior.SystemDefault;
         this.columnPreventedRec.LinkColor = System.Drawing.Color.Blue;
         this.columnPreventedRec.LinkLabel = false;
         this.columnPreventedRec.RadioButtonImage = null;
         this.columnPreventedRec.RadioButtonImageCount = 4;
         this.columnPreventedRec.RadioButtonTransparentColor = System.Drawing.Color.Empty;
         this.columnPreventedRec.SortOrder = System.Windows.Forms.SortOrder.None;
         resources.ApplyResources(this.columnPreventedRec, "columnPreventedRec");
         this.columnPreventedRec.TextBoxType = EvteTo.CustomControls.TextBoxType.Text;
         this.columnPreventedRec.TransparentColor = System.Drawing.Color.Empty;
         this.columnPreventedRec.ValidateValue = false;
         this.columnPreventedRec.WidthEx = 250;

         //
         // DRS Troubleshooting Guide
         //
         this.mDrsTSGuideLink = new EvteTo.CustomControls.LinkLabelEx();
         this.mDrsTSGuideLink.Text = "View DRS Troubleshooting Guide";

         //
         // MigrationFaultsDetailsView
         //
         this.Controls.Add(this.mHeaderLabel);
         this.Controls.Add(this.mMigrationFaultsDetailsList);
         this.Name = "MigrationFaultsDetailsView";
         resources.ApplyResources(this, "$this");
         this.ResumeLayout(false);
      }
      #endregion

   }

   /// <summary>
   /// Pairs a help id, fixed at construction, with a fault string that is set afterwards. The view
   /// reads both through MigrationFaultsHelpUtil.GetFaultInfo.
   /// </summary>
   public class MigrationFaultInfo
   {
      private string mHelpID;
      private string mFaultString;
      public string FaultString
      {
         get { return mFaultString; }
         set { mFaultString = value; }
      }

      public MigrationFaultInfo(string helpID)
      {
         this.mHelpID = helpID;
      }

      public string HelpID
      {
         get { return mHelpID; }
      }


   }
}
