/*
 * Shows a host's physical adapters in a list grouped by owner (unclaimed adapters first, then one
 * group per other switch that has adapters) and, on OK, attaches the ticked ones to one target
 * virtual switch. The constructor stores the network system, all switches, the target switch and
 * the adapter array, and Init must be called afterwards to build the groups and rows from them.
 * When OK is pressed, UpdateAdapters collects the ticked device names and detaches each one,
 * through RemoveNicFromVSwitch, from any switch that holds it. It then rebuilds the target
 * switch's bridge and teaming order and sends that spec to the host. Any exception on this path is
 * shown in a dialog rather than thrown.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using QuabeVia;

using Vmomi;
using VpxClient.Common.Localization;
using EvteTo.CustomControls;

using VpxClientCommon.Util;

namespace VpxClient.HostConfig.EthernetVSwitches
{
   using Host = Vmomi.Host;
   public class FormAddNetworkAdapter : Form
   {
      private PanelEx mBackgroundPanel;
      private Button mHelpButton;
      private Button mCancelButton;
      private Button mOKButton;
      private System.Windows.Forms.Label staticDetails;
      private System.Windows.Forms.GroupBox mAdapterDetailsGroupBox;
      private System.Windows.Forms.Label mAdapterDriver;
      private System.Windows.Forms.Label staticDriver;
      private System.Windows.Forms.Label mAdapterMACAddress;
      private System.Windows.Forms.Label staticMACAddress;
      private System.Windows.Forms.Label mAdapterLocation;
      private System.Windows.Forms.Label staticLocation;
      private System.Windows.Forms.Label mAdapterDetails;
      private ListViewEx mAdapterList;
      private ColumnHeaderEx mAdapterColumnHeader;
      private ColumnHeaderEx mSpeedColumnHeader;
      private ColumnHeaderEx mNetworksColumnHeader;
      /// <summary>
      /// Required designer variable.
      /// </summary>
      private Container components = null;

      /// <summary>
      /// Host network service that receives every UpdateVirtualSwitch call, both for the source
      /// switches and for the target switch.
      /// </summary>
      private Host.NetworkSystem mNetworkSystem = null;
      /// <summary>
      /// Every switch on the host: Init groups adapters by it, and RemoveNicFromVSwitch searches it
      /// for each ticked device.
      /// </summary>
      private Host.VirtualSwitchArray mvSwitches = null;
      /// <summary>
      /// Switch that receives the adapters; Init leaves its own group out of the list, and
      /// UpdateAdapters edits and sends its spec last.
      /// </summary>
      private Host.VirtualSwitch mvSwitch = null;
      /// <summary>
      /// Every physical adapter on the host; Init copies it and then strikes out the adapters that
      /// a switch already uses.
      /// </summary>
      private Host.PhysicalNicArray mPhysicalNics = null;
      private EvteTo.CustomControls.ColumnHeaderEx mCheckColumnHeader;
      /// <summary>
      /// Created by Init, and stays null until Init runs; holds the adapters that no switch lists,
      /// matched by device name.
      /// </summary>
      private ArrayList mUnclaimedAdapters = null;
      /// <summary>
      /// One SwitchAdapterList per switch, appended by Init in the order of mvSwitches.
      /// </summary>
      private ArrayList mSwitchAdapters;

      public FormAddNetworkAdapter()
      {
         // Builds only the controls; the host data fields stay null, so Init needs the other
         // constructor.
         InitializeComponent();
      }

      /// <summary>
      /// Constructs the dialog for adding adapters to the given switch
      /// </summary>
      /// <param name="networkSystem"></param>
      /// <param name="vSwitches"></param>
      /// <param name="vSwitch"></param>
      /// <param name="pnics"></param>
      public FormAddNetworkAdapter(Host.NetworkSystem networkSystem ,
         Host.VirtualSwitchArray vSwitches , Host.VirtualSwitch vSwitch ,
         Host.PhysicalNicArray pnics)
      {
         //
         // Required for Windows Form Designer support
         //
         InitializeComponent();
         VpxClient.Common.Util.DialogsDisplayParams.SetDialogDisplayParams(this);

         // initialize the checkbox image column
         mCheckColumnHeader.ColumnImage = (Bitmap)Resource.GetImage("buttons/checkboxes");
         // Two images in the checkbox strip; Checked treats any image index above 0 as ticked.
         mCheckColumnHeader.ColumnImageCount = 2;
         mCheckColumnHeader.ColumnStyle = EvteTo.CustomControls.ColumnStyle.Image;

         this.mNetworkSystem = networkSystem;
         this.mvSwitches = vSwitches;
         this.mvSwitch = vSwitch;
         this.mPhysicalNics = pnics;
         this.mSwitchAdapters = new ArrayList();
      }


      /// <summary>
      /// Intialize the listview
      /// </summary>
      public void Init()
      {
         // Starts from every adapter, then removes each one found on any switch, leaving only the
         // unclaimed set.
         this.mUnclaimedAdapters = new ArrayList();

         foreach (Host.PhysicalNic pNic in this.mPhysicalNics)
         {
            this.mUnclaimedAdapters.Add(pNic);
         }
         foreach (Host.VirtualSwitch sw in this.mvSwitches)
         {
            SwitchAdapterList sal = new SwitchAdapterList(sw);
            this.mSwitchAdapters.Add(sal);

            foreach (Host.PhysicalNic nic in sw.Pnic)
            {
               sal.Adapters.Add(nic);

               //unassigned nics is group "" - remove from it.
               foreach (Host.PhysicalNic unassignedNic in this.mUnclaimedAdapters)
               {
                  // Matched by device name rather than by reference, so a switch's adapter entry
                  // removes the host-list entry for the same device.
                  if (unassignedNic.Device.Equals(nic.Device))
                  {
                     // Removing from an ArrayList while enumerating it invalidates the enumerator,
                     // so the break that follows must stay to leave the loop before the next step
                     // would throw.
                     this.mUnclaimedAdapters.Remove(unassignedNic);
                     break;
                  }
               }
            }
         }

         String sSpeed;
         int iSpeed;
         bool bFull;
         Host.PhysicalNic.LinkSpeedDuplex vSpeed;
         ListViewItem item , cat;
         ImageObject iobj;
         
         // The unclaimed category appears only when at least one adapter is free.
         if (this.mUnclaimedAdapters.Count > 0)
         {
            sSpeed="";
            iSpeed = 0;
            bFull = false;
            vSpeed = null;

            item = null;
            cat = this.mAdapterList.AddCategory(Resource.GetString("EthernetVSwitches.FormAddNetworkAdapter.UnclaimedAdapters"));
            // An unclaimed category is tagged null, while a switch category is tagged with its
            // switch object.
            this.mAdapterList.SetItemTag(cat, null);
            foreach (Host.PhysicalNic nic in this.mUnclaimedAdapters)
            {
               item = new ListViewItem();
               mAdapterList.SetItemTag(item, nic);
               this.mAdapterList.SetItemTag(item, nic);
               // Column 0 is the toggleable checkbox image that Checked later reads to decide
               // whether the row is ticked.
               iobj = this.mAdapterList.AddImageSubItem(item, "", 0, 0);
               iobj.CanToggle = true;
               this.mAdapterList.AddSubItem(item, nic.Device, 0);

               // set speed
               vSpeed = nic.LinkSpeed;
               // Without a LinkSpeed the row shows the Down text; otherwise the speed in megabits
               // fills the full-duplex or half-duplex pattern, e.g. 1000 with Duplex true fills
               // the full pattern with 1000.
               sSpeed = Resource.GetString("EthernetVSwitches.FormAddNetworkAdapter.Down");

               if (null != vSpeed)
               {
                  iSpeed = (int)vSpeed.SpeedMb;
                  bFull = vSpeed.Duplex;

                  sSpeed = string.Format(bFull ? Resource.GetString("EthernetVSwitches.FormAddNetworkAdapter.ParamsFull") : 
                     Resource.GetString("EthernetVSwitches.FormAddNetworkAdapter.ParamsHalf"), 
                     iSpeed);
               }

               this.mAdapterList.AddSubItem(item, sSpeed, 0);

               // set networks
               this.mAdapterList.AddSubItem(item, Resource.GetString("EthernetVSwitches.FormAddNetworkAdapter.NoneAdapters"), 0);
                  
               this.mAdapterList.Items.Add(item);
               this.mAdapterList.SetParentItem(item, cat);
            }
         }

         string sNets;

         // add categories
         foreach (SwitchAdapterList AdapterList in this.mSwitchAdapters)
         {
            // Skips the target switch itself and any switch without adapters, so only adapters
            // that can be moved are listed.
            if (!this.mvSwitch.Equals(AdapterList.VSwitch)
               && AdapterList.VSwitch.Pnic.Count != 0)
            {
               sSpeed="";
               iSpeed = 0;
               bFull = false;
               vSpeed = null;

               item = null;
               cat = this.mAdapterList.AddCategory(string.Format(
                  Resource.GetString("EthernetVSwitches.FormAddNetworkAdapter.ParamsAdapters"),
                  AdapterList.VSwitch.Name));
               // Tags the category with its switch, unlike the unclaimed category's null tag.
               this.mAdapterList.SetItemTag(cat, AdapterList.VSwitch);

               foreach (Host.PhysicalNic nic in AdapterList.Adapters)
               {
                  item = new ListViewItem();
                  mAdapterList.SetItemTag(item, nic);
                  iobj = this.mAdapterList.AddImageSubItem(item, "", 0, 0);
                  iobj.CanToggle = true;

                  this.mAdapterList.AddSubItem(item, nic.Device, 0);

                  // set speed
                  vSpeed = nic.LinkSpeed;
                  sSpeed = Resource.GetString("EthernetVSwitches.FormAddNetworkAdapter.Down");

                  if (null != vSpeed)
                  {
                     iSpeed = (int)vSpeed.SpeedMb;
                     bFull = vSpeed.Duplex;

                     sSpeed = string.Format(bFull ? Resource.GetString("EthernetVSwitches.FormAddNetworkAdapter.ParamsFull") : 
                        Resource.GetString("EthernetVSwitches.FormAddNetworkAdapter.ParamsHalf") , 
                        iSpeed);
                  }

                  this.mAdapterList.AddSubItem(item, sSpeed, 0);

                  // set networks
                  sNets = "";
                  // Joins port group names with commas, e.g. groups A and B give "A, B"; a null
                  // Portgroup shows the none-networks text, while an empty array leaves the column
                  // blank.
                  if (null != AdapterList.VSwitch.Portgroup)
                  {
                     foreach (Host.PortGroup pg in AdapterList.VSwitch.Portgroup)
                     {
                        if (sNets != "")
                           sNets += ", ";

                        sNets += pg.Spec.Name;
                     }
                  }
                  else
                  {
                     sNets = Resource.GetString("EthernetVSwitches.FormAddNetworkAdapter.NoneNetworks");
                  }


                  this.mAdapterList.AddSubItem(item, sNets, 0);
                     
                  this.mAdapterList.Items.Add(item);
                  this.mAdapterList.SetParentItem(item, cat);
               }
            }
         }
      }

      /// <summary>
      /// Update the NIC teaming's active and standby nics.
      /// </summary>
      private void UpdateAdapters()
      {
         try 
         {
            // add back nics
            ArrayList addNics = new ArrayList();
            // Walks every row and acts only on adapter rows; category rows and rows without an
            // ItemInfo tag add nothing.
            foreach (ListViewItem item in this.mAdapterList.Items)
            {
               ItemInfo info = (ItemInfo)item.Tag;
               if (null != info)
               {
                  switch (info.Style)
                  {
                     case EvteTo.CustomControls.ItemStyle.Item:
                        // item , add it.
                        if (Checked(item))
                        {
                           Host.PhysicalNic pNic = (Host.PhysicalNic)this.mAdapterList.GetItemTag(item);
                           addNics.Add(pNic.Device);

                           // Detaches the adapter from any switch that holds it before the target
                           // is touched, and each such switch gets its own host update; an
                           // unclaimed adapter matches no switch, so nothing is sent for it.
                           RemoveNicFromVSwitch(pNic);

                        }
                        break;
                     case EvteTo.CustomControls.ItemStyle.FirstCategory:
                        // category item (the last category is the same style)
                        break;
                  }
               }
            }

            // nothing changed - return.
            if (addNics.Count == 0) 
            {
               // With nothing ticked no host call is made at all.
               return;
            }

            // Get the previous host vswitch spec
            Host.VirtualSwitch.Specification spec = this.mvSwitch.Spec;

            // First build list of existing nics on this switch
            Host.VirtualSwitch.BondBridge bridge = Host.VirtualSwitch.BondBridge.NewInstance();
            // The bridge is rebuilt as a BondBridge whatever its old type, with existing devices
            // first and new ones after. RemoveNicFromVSwitch turns a SimpleBridge it meets into a
            // BondBridge too.
            if (null != this.mvSwitch.Spec.Bridge)
            {
               if (this.mvSwitch.Spec.Bridge is Host.VirtualSwitch.SimpleBridge)
               {
                  // A SimpleBridge carries one device, which is copied in as the first entry.
                  bridge.NicDevice.Append(((Host.VirtualSwitch.SimpleBridge)this.mvSwitch.Spec.Bridge).NicDevice);
               }
               else
               {
                  foreach (String nicName in 
                     ((Host.VirtualSwitch.BondBridge)this.mvSwitch.Spec.Bridge).NicDevice)
                  {
                     bridge.NicDevice.Append(nicName);
                  }
               }
            }

            // add all selected adapters to the spec.
            foreach (String nicName in addNics)
            {
               // For each new device: append it to the bridge, drop its first match from the
               // standby list, then append it to the active list, e.g. bridge [A] with standby [B]
               // becomes bridge [A, B], standby [], and active gains B.
               bridge.NicDevice.Append(nicName);

               if (null == spec.Policy.NicTeaming.NicOrder)
               {
                  // Creates a teaming order when the spec has none, so the active-list append
                  // below has a place to go.
                  spec.Policy.NicTeaming.NicOrder = 
                     Host.NetworkPolicy.NicOrderPolicy.NewInstance();
               }

               QuabeVia.StringArray vNicOrderStandbyNic;
               vNicOrderStandbyNic = spec.Policy.NicTeaming.NicOrder.StandbyNic;
               if (null != vNicOrderStandbyNic)
               {
                  for (int i = 0; i < vNicOrderStandbyNic.Count; i++)
                  {
                     if (vNicOrderStandbyNic[i] == nicName)
                     {
                        vNicOrderStandbyNic.RemoveAt(i);
                        // Only the first matching standby entry is removed.
                        break;
                     }
                  }
               }

               spec.Policy.NicTeaming.NicOrder.ActiveNic.Append(nicName);
            }

            // assemble the object
            spec.Bridge = bridge;

            // send to host
            this.mNetworkSystem.UpdateVirtualSwitch( this.mvSwitch.Name , spec );
         }
         catch(Exception e)
         {
            // The failure is shown to the user and swallowed, so the caller sees nothing.
            Dialogs.ShowException(e);
         }
      }

      /// <summary>
      /// Remove nic from an existing vswitch
      /// </summary>
      /// <param name="pNic"></param>
      private void RemoveNicFromVSwitch(Host.PhysicalNic pNic)
      {
         // Checks every switch for the device, and each match rewrites and sends that switch's
         // spec right away.
         foreach (Host.VirtualSwitch vSwitch in this.mvSwitches)
         {
            foreach (Host.PhysicalNic nic in vSwitch.Pnic)
            {
               if (nic.Device == pNic.Device)
               {
                  // Remove from old switch specification and apply it.

                  // First remove from list of switches
                  Host.VirtualSwitch.Specification spec = vSwitch.Spec;

                  // Determine the switch type of the spec
                  Util.ToBondBridge(spec);
                  // ToBondBridge is expected to leave a BondBridge in the spec, and the cast below
                  // relies on it.
                  VpxDebug.Assert(spec.Bridge is Host.VirtualSwitch.BondBridge);

                  // Cast to a BondBridge since that's what we've added nics via
                  Host.VirtualSwitch.BondBridge bridge =
                     (Host.VirtualSwitch.BondBridge) spec.Bridge;

                  // Remove the nic device name from the bridge nic devices list
                  bridge.NicDevice.Remove(nic.Device);

                  // if the last nic, remove the bridge from the spec
                  if (bridge.NicDevice.Count == 0)
                  {
                     // A switch left without devices is sent with no bridge at all.
                     spec.Bridge = null;
                  }

                  // If this nic is in either the active or stanby, remove it from there.
                  if (spec.Policy.NicTeaming.NicOrder == null)
                  {
                     // No teaming order to update.
                  }
                  else if (spec.Policy.NicTeaming.NicOrder.ActiveNic != null &&
                     spec.Policy.NicTeaming.NicOrder.ActiveNic.Contains(nic.Device))
                  {
                     spec.Policy.NicTeaming.NicOrder.ActiveNic.Remove(nic.Device);
                  }
                  else if (spec.Policy.NicTeaming.NicOrder.StandbyNic != null &&
                     spec.Policy.NicTeaming.NicOrder.StandbyNic.Contains(nic.Device))
                  {
                     spec.Policy.NicTeaming.NicOrder.StandbyNic.Remove(nic.Device);
                  }

                  // If the active or standby lists are empty after removing this nic, 
                  // remove the lists.

                  // Active is empty, set to null
                  if (spec.Policy.NicTeaming.NicOrder != null &&
                     spec.Policy.NicTeaming.NicOrder.ActiveNic != null &&
                     spec.Policy.NicTeaming.NicOrder.ActiveNic.Count == 0)
                  {
                     // Empty lists become null, and once both are null the whole order is dropped,
                     // e.g. active [A], standby null: removing A empties active, nulls it, then
                     // nulls NicOrder.
                     spec.Policy.NicTeaming.NicOrder.ActiveNic = null;
                  }
                  // Standby is empty, set to null
                  if (spec.Policy.NicTeaming.NicOrder != null &&
                     spec.Policy.NicTeaming.NicOrder.StandbyNic != null &&
                     spec.Policy.NicTeaming.NicOrder.StandbyNic.Count == 0)
                  {
                     spec.Policy.NicTeaming.NicOrder.StandbyNic = null;
                  }

                  // Active and standby are empty, set to null
                  if (spec.Policy.NicTeaming.NicOrder != null &&
                     spec.Policy.NicTeaming.NicOrder.ActiveNic == null &&
                     spec.Policy.NicTeaming.NicOrder.StandbyNic == null)
                  {
                     spec.Policy.NicTeaming.NicOrder = null;
                  }

                  // Update the switch
                  this.mNetworkSystem.UpdateVirtualSwitch(vSwitch.Name, spec);
               }
            }
         }
      }


      /// <summary>
      /// return whether the item has been checked
      /// </summary>
      /// <param name="item"></param>
      /// <returns></returns>
      private bool Checked(ListViewItem item)
      {
         bool bChecked = false;
         try
         {
            // The as-cast yields null when the first subitem holds no ImageObject, and the
            // resulting exception is caught below, so such rows count as unticked.
            ImageObject iobj = mAdapterList.GetObject(item.SubItems[0]) as ImageObject;

            bChecked = (iobj.ImageIndex > 0);
         }
         catch (Exception)
         {}
         return bChecked;
      }

      #region Event Handlers

      private void OnOK(object sender, EventArgs e)
      {
         // The button's OK DialogResult still closes a modally shown form after this runs, whether
         // or not the update succeeded.
         this.UpdateAdapters();
      }

      #endregion

      /// <summary>
      /// Clean up any resources being used.
      /// </summary>
      protected override void Dispose(bool disposing)
      {
         if (disposing && components != null)
         {
            components.Dispose();
         }
         base.Dispose( disposing );
      }

      #region Windows Form Designer generated code
      /// <summary>
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
         this.components = new System.ComponentModel.Container();
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormAddNetworkAdapter));
         this.mBackgroundPanel = new EvteTo.CustomControls.PanelEx();
         this.mAdapterList = new EvteTo.CustomControls.ListViewEx();
         this.mCheckColumnHeader = new EvteTo.CustomControls.ColumnHeaderEx();
         this.mAdapterColumnHeader = new EvteTo.CustomControls.ColumnHeaderEx();
         this.mSpeedColumnHeader = new EvteTo.CustomControls.ColumnHeaderEx();
         this.mNetworksColumnHeader = new EvteTo.CustomControls.ColumnHeaderEx();
         this.mAdapterDetailsGroupBox = new System.Windows.Forms.GroupBox();
         this.mAdapterDriver = new System.Windows.Forms.Label();
         this.staticDriver = new System.Windows.Forms.Label();
         this.mAdapterMACAddress = new System.Windows.Forms.Label();
         this.staticMACAddress = new System.Windows.Forms.Label();
         this.mAdapterLocation = new System.Windows.Forms.Label();
         this.staticLocation = new System.Windows.Forms.Label();
         this.mAdapterDetails = new System.Windows.Forms.Label();
         this.staticDetails = new System.Windows.Forms.Label();
         this.mHelpButton = new System.Windows.Forms.Button();
         this.mCancelButton = new System.Windows.Forms.Button();
         this.mOKButton = new System.Windows.Forms.Button();
         this.mBackgroundPanel.SuspendLayout();
         this.mAdapterDetailsGroupBox.SuspendLayout();
         this.SuspendLayout();
         // 
         // mBackgroundPanel
         // 
         resources.ApplyResources(this.mBackgroundPanel, "mBackgroundPanel");
         this.mBackgroundPanel.BorderStyleEx = System.Windows.Forms.Border3DStyle.Raised;
         this.mBackgroundPanel.Controls.Add(this.mAdapterList);
         this.mBackgroundPanel.Controls.Add(this.mAdapterDetailsGroupBox);
         this.mBackgroundPanel.Controls.Add(this.staticDetails);
         this.mBackgroundPanel.Name = "mBackgroundPanel";
         this.mBackgroundPanel.Side = System.Windows.Forms.Border3DSide.All;
         // 
         // mAdapterList
         // 
         this.mAdapterList.AntiAliasedText = false;
         this.mAdapterList.AutoResizeVertical = false;
         this.mAdapterList.AutoSizeLastCol = false;
         this.mAdapterList.BackColor = System.Drawing.Color.White;
         this.mAdapterList.CacheFilteredItems = false;
         this.mAdapterList.CategoryFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
         this.mAdapterList.CenterDraw = true;
         this.mAdapterList.CheckBoxes = true;
         this.mAdapterList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
                                                                                        this.mCheckColumnHeader,
                                                                                        this.mAdapterColumnHeader,
                                                                                        this.mSpeedColumnHeader,
                                                                                        this.mNetworksColumnHeader});
         this.mAdapterList.ColumnsEx.Add(this.mCheckColumnHeader);
         this.mAdapterList.ColumnsEx.Add(this.mAdapterColumnHeader);
         this.mAdapterList.ColumnsEx.Add(this.mSpeedColumnHeader);
         this.mAdapterList.ColumnsEx.Add(this.mNetworksColumnHeader);
         this.mAdapterList.DefaultFilterColumns = null;
         this.mAdapterList.DefaultImageColumn = 0;
         this.mAdapterList.DefaultShowFiltering = false;
         this.mAdapterList.DesignProp = true;
         this.mAdapterList.DisplayMessage = "";
         this.mAdapterList.DoubleBuffer = true;
         this.mAdapterList.DrawGrid = false;
         this.mAdapterList.EnableContextMenu = true;
         this.mAdapterList.EnableDelete = false;
         this.mAdapterList.EnableDrag = true;
         this.mAdapterList.EnableRename = true;
         this.mAdapterList.EnableSetRedraw = true;
         this.mAdapterList.EnableShowInView = false;
         this.mAdapterList.EnableShowInViewColor = false;
         this.mAdapterList.EnableSubitemSelection = false;
         this.mAdapterList.EndDrag = false;
         this.mAdapterList.EndTrack = false;
         this.mAdapterList.EscapeEdit = false;
         this.mAdapterList.FullRowSelect = true;
         this.mAdapterList.HeaderColumnsWidthProp = "";
         this.mAdapterList.HeaderControlHeight = 0;
         this.mAdapterList.HeaderDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.Flat;
         this.mAdapterList.InitialExpandState = true;
         this.mAdapterList.InsertItems = false;
         this.mAdapterList.IntegralHeight = false;
         this.mAdapterList.ItemHeight = 17;
         this.mAdapterList.Loading = false;
         resources.ApplyResources(this.mAdapterList, "mAdapterList");
         this.mAdapterList.MaxLengthInlineEditing = 80;
         this.mAdapterList.Name = "mAdapterList";
         this.mAdapterList.RemovingItems = false;
         this.mAdapterList.SavePropWhenDestroyed = false;
         this.mAdapterList.SavePropWhenModified = true;
         this.mAdapterList.SortedColumnProp = "";
         this.mAdapterList.SubitemSelectionIndex = -1;
         this.mAdapterList.UseCompatibleStateImageBehavior = false;
         this.mAdapterList.UseHeaderFont = true;
         this.mAdapterList.View = System.Windows.Forms.View.Details;
         // 
         // mCheckColumnHeader
         // 
         resources.ApplyResources(this.mCheckColumnHeader, "mCheckColumnHeader");
         this.mCheckColumnHeader.CheckBoxImage = null;
         this.mCheckColumnHeader.CollapseExpandImage = null;
         this.mCheckColumnHeader.ColumnImage = null;
         this.mCheckColumnHeader.ColumnImageEx = null;
         this.mCheckColumnHeader.HeaderImage = null;
         this.mCheckColumnHeader.RadioButtonImage = null;
         // 
         // mAdapterColumnHeader
         // 
         resources.ApplyResources(this.mAdapterColumnHeader, "mAdapterColumnHeader");
         this.mAdapterColumnHeader.CheckBoxImage = null;
         this.mAdapterColumnHeader.CollapseExpandImage = null;
         this.mAdapterColumnHeader.ColumnImageEx = null;
         this.mAdapterColumnHeader.HeaderImage = null;
         this.mAdapterColumnHeader.RadioButtonImage = null;
         // 
         // mSpeedColumnHeader
         // 
         resources.ApplyResources(this.mSpeedColumnHeader, "mSpeedColumnHeader");
         this.mSpeedColumnHeader.CheckBoxImage = null;
         this.mSpeedColumnHeader.CollapseExpandImage = null;
         this.mSpeedColumnHeader.ColumnImage = null;
         this.mSpeedColumnHeader.ColumnImageEx = null;
         this.mSpeedColumnHeader.HeaderImage = null;
         this.mSpeedColumnHeader.RadioButtonImage = null;
         // 
         // mNetworksColumnHeader
         // 
         resources.ApplyResources(this.mNetworksColumnHeader, "mNetworksColumnHeader");
         this.mNetworksColumnHeader.CheckBoxImage = null;
         this.mNetworksColumnHeader.CollapseExpandImage = null;
         this.mNetworksColumnHeader.ColumnImage = null;
         this.mNetworksColumnHeader.ColumnImageEx = null;
         this.mNetworksColumnHeader.HeaderImage = null;
         this.mNetworksColumnHeader.RadioButtonImage = null;
         // 
         // mAdapterDetailsGroupBox
         // 
         this.mAdapterDetailsGroupBox.Controls.Add(this.mAdapterDriver);
         this.mAdapterDetailsGroupBox.Controls.Add(this.staticDriver);
         this.mAdapterDetailsGroupBox.Controls.Add(this.mAdapterMACAddress);
         this.mAdapterDetailsGroupBox.Controls.Add(this.staticMACAddress);
         this.mAdapterDetailsGroupBox.Controls.Add(this.mAdapterLocation);
         this.mAdapterDetailsGroupBox.Controls.Add(this.staticLocation);
         this.mAdapterDetailsGroupBox.Controls.Add(this.mAdapterDetails);
         resources.ApplyResources(this.mAdapterDetailsGroupBox, "mAdapterDetailsGroupBox");
         this.mAdapterDetailsGroupBox.Name = "mAdapterDetailsGroupBox";
         this.mAdapterDetailsGroupBox.TabStop = false;
         // 
         // mAdapterDriver
         // 
         resources.ApplyResources(this.mAdapterDriver, "mAdapterDriver");
         this.mAdapterDriver.Name = "mAdapterDriver";
         // 
         // staticDriver
         // 
         resources.ApplyResources(this.staticDriver, "staticDriver");
         this.staticDriver.Name = "staticDriver";
         // 
         // mAdapterMACAddress
         // 
         resources.ApplyResources(this.mAdapterMACAddress, "mAdapterMACAddress");
         this.mAdapterMACAddress.Name = "mAdapterMACAddress";
         // 
         // staticMACAddress
         // 
         resources.ApplyResources(this.staticMACAddress, "staticMACAddress");
         this.staticMACAddress.Name = "staticMACAddress";
         // 
         // mAdapterLocation
         // 
         resources.ApplyResources(this.mAdapterLocation, "mAdapterLocation");
         this.mAdapterLocation.Name = "mAdapterLocation";
         // 
         // staticLocation
         // 
         resources.ApplyResources(this.staticLocation, "staticLocation");
         this.staticLocation.Name = "staticLocation";
         // 
         // mAdapterDetails
         // 
         resources.ApplyResources(this.mAdapterDetails, "mAdapterDetails");
         this.mAdapterDetails.Name = "mAdapterDetails";
         // 
         // staticDetails
         // 
         resources.ApplyResources(this.staticDetails, "staticDetails");
         this.staticDetails.Name = "staticDetails";
         // 
         // mHelpButton
         // 
         resources.ApplyResources(this.mHelpButton, "mHelpButton");
         this.mHelpButton.Name = "mHelpButton";
         // 
         // mCancelButton
         // 
         resources.ApplyResources(this.mCancelButton, "mCancelButton");
         this.mCancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
         this.mCancelButton.Name = "mCancelButton";
         // 
         // mOKButton
         // 
         resources.ApplyResources(this.mOKButton, "mOKButton");
         this.mOKButton.DialogResult = System.Windows.Forms.DialogResult.OK;
         this.mOKButton.Name = "mOKButton";
         this.mOKButton.Click += new System.EventHandler(this.OnOK);
         // 
         // FormAddNetworkAdapter
         // 
         this.AcceptButton = this.mOKButton;
         resources.ApplyResources(this, "$this");
         this.CancelButton = this.mCancelButton;
         this.Controls.Add(this.mOKButton);
         this.Controls.Add(this.mCancelButton);
         this.Controls.Add(this.mHelpButton);
         this.Controls.Add(this.mBackgroundPanel);
         this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
         this.MaximizeBox = false;
         this.MinimizeBox = false;
         this.Name = "FormAddNetworkAdapter";
         this.mBackgroundPanel.ResumeLayout(false);
         this.mAdapterDetailsGroupBox.ResumeLayout(false);
         this.ResumeLayout(false);

      }
      #endregion
   }


   /// <summary>
   /// helper class to store pnics in order to update tree view.
   /// </summary>
   public class SwitchAdapterList
   {
      /// <summary>
      /// Pairs one switch with the adapters Init found on it, in the switch's Pnic order.
      /// </summary>
      protected Host.VirtualSwitch mVSwitch;
      protected ArrayList mAdapters;
      protected bool mbEdited;

      public Host.VirtualSwitch VSwitch
      {
         get { return this.mVSwitch;}
      }

      public ArrayList Adapters
      {
         get { return this.mAdapters;}
      }

      public bool Edited
      {
         get {return mbEdited;}
         set {mbEdited = value;}
      }

      /// <summary>
      /// the constructor
      /// </summary>
      /// <param name="vSwitch"></param>
      public SwitchAdapterList(Host.VirtualSwitch vSwitch)
      {
         this.mbEdited = false;
         this.mVSwitch = vSwitch;
         // Starts empty; Init appends the switch's adapters to it.
         this.mAdapters = new ArrayList();
      }
   }

}
