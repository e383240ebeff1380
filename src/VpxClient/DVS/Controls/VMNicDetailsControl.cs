/*
 * Shows details about a virtual machine's network adapters in a DetailsControl, with a loading
 * label that can be laid over it. Callers pass either one selected adapter, or a VM name, host and
 * adapter list, together with a config option; each call clears the previous details and rebuilds
 * them between BeginUpdate and EndUpdate. The portgroup name for each adapter is not worked out
 * here. It is requested through the OnGetPortgroupName event, whose handler fills in the
 * GetPortgroupNameEventArgs passed to it, and an empty value is shown when no handler sets it.
 */
namespace VpxClient.DVS.Controls {
   using Vmomi.Vm;
   using Vm = Vmomi.Vm;
   using VpxClient.Common.Localization;
   using VpxClient.Common.Util;
   using System;
   using System.Collections.Generic;
   using System.ComponentModel;
   using System.Drawing;
   using System.Text;
   using System.Windows.Forms;

   public class VMNicDetailsControl : UserControl {
      #region events

      /// <summary>
      /// Raised synchronously once for each adapter section that gets added while ShowNicPortgroup
      /// is true; a handler must set PortgroupName before returning, because the value is read
      /// right after the call.
      /// </summary>
      public event EventHandler<GetPortgroupNameEventArgs> OnGetPortgroupName;

      #endregion

      #region fields

      bool mLoading;

      private bool mShowVMHeader = true;
      private bool mShowNicPortgroup = true;

      private IContainer components = null;
      private VpxClient.DVS.DVSWizard.DetailsControl mDetailsControl;
      private EvteTo.CustomControls.LoadingLabel mLoadingLabel;

      #endregion

      #region properties

      public bool Loading
      {
         get { return mLoading; }
         // True makes the loading label visible, starts its loading state and brings it in front
         // of the details; false hides it and sends it behind them.
         set
         {
            mLoading = value;
            mLoadingLabel.Visible = mLoading;
            mLoadingLabel.Loading = mLoading;
            if (mLoading)
               mLoadingLabel.BringToFront();
            else
               mLoadingLabel.SendToBack();
         }
      }

      /// <summary>
      /// Read only while AddVMNicDetails rebuilds the view, so changing it does not alter details
      /// already shown.
      /// </summary>
      public bool ShowVMHeader
      {
         get { return mShowVMHeader; }
         set { mShowVMHeader = value; }
      }

      /// <summary>
      /// When false, no portgroup row is added and the event is not raised; like ShowVMHeader, it
      /// takes effect at the next rebuild.
      /// </summary>
      public bool ShowNicPortgroup
      {
         get { return mShowNicPortgroup; }
         set { mShowNicPortgroup = value; }
      }

      #endregion

      public VMNicDetailsControl() {
         InitializeComponent();
      }

      /// <summary>
      /// A non-null selectedAdapter takes priority: only its section is shown, and vmName, hostName
      /// and the list are ignored. Otherwise nothing is added unless vmName is non-empty. Example:
      /// selectedAdapter null, vmName "vm1", two adapters and ShowVMHeader true give a header plus
      /// two adapter sections, in list order.
      /// </summary>
      public void AddVMNicDetails(string vmName, string hostName, ConfigOption vmConfigOption, IList<Vm.Device.VirtualEthernetCard> vmNetworkAdapters, Vm.Device.VirtualEthernetCard selectedAdapter) {

         mDetailsControl.ClearDetails();
         try {
            mDetailsControl.BeginUpdate();
            if (null != selectedAdapter) {
               AddNicDetails(vmConfigOption, selectedAdapter);
            } else if (!string.IsNullOrEmpty(vmName)) {
               if (ShowVMHeader) {
                  AddVmDetails(vmName, hostName);
               }

               if (vmNetworkAdapters != null) {
                  foreach (Vm.Device.VirtualEthernetCard adapter in vmNetworkAdapters) {
                     AddNicDetails(vmConfigOption, adapter);
                  }
               }
            }
         }
         finally {
            // In finally so that an exception from a section builder or an event handler still
            // ends the update batch.
            mDetailsControl.EndUpdate();
         }
      }

      public void ClearDetails() {
         try {
            mDetailsControl.BeginUpdate();
            mDetailsControl.ClearDetails();
         }
         finally {
            mDetailsControl.EndUpdate();
         }
      }

      /// <summary>
      /// Adds a header section headed by the VM name, a host row only when hostName is non-empty,
      /// and then a separator.
      /// </summary>
      private void AddVmDetails(string vmName, string hostName) {

         mDetailsControl.AddHeaderSection();
         mDetailsControl.AddHeading(vmName);
         if (!string.IsNullOrEmpty(hostName)) {
            mDetailsControl.AddNameValue(
               Resource.GetString("DVSWizard.Details.Host"),
               hostName);
         }
         mDetailsControl.AddSeparator();
      }

      private void AddNicDetails(ConfigOption vmConfigOption, Vm.Device.VirtualEthernetCard adapter) {
         // Adapters with null DeviceInfo or an empty label are skipped: they get no section and
         // raise no event.
         if (null != adapter && adapter.DeviceInfo != null && !string.IsNullOrEmpty(adapter.DeviceInfo.Label))
         {

            mDetailsControl.AddSection();
            mDetailsControl.AddHeading(adapter.DeviceInfo.Label);
            mDetailsControl.AddNameValue(
               Resource.GetString("DVSWizard.Details.MACAddress"),
               adapter.MacAddress);

            mDetailsControl.AddNameValue(
               Resource.GetString("DVSWizard.Details.AdapterType"),
               Util.GetAdapterTypeString(vmConfigOption, adapter));

            if (ShowNicPortgroup) {
               // A new args object for each adapter, so a name set for one adapter never carries
               // over to the next.
               GetPortgroupNameEventArgs args = new GetPortgroupNameEventArgs(adapter);
               if (OnGetPortgroupName != null) {
                  OnGetPortgroupName(this, args);
               }

               mDetailsControl.AddNameValue(
                  Resource.GetString("DVSWizard.Details.PortGroup"),
                  args.PortgroupName);
            }
         }
      }

      protected override void Dispose(bool disposing) {
         if (disposing && (components != null)) {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      #region Component Designer generated code

      private void InitializeComponent() {
         ComponentResourceManager resources = new ComponentResourceManager(typeof(VMNicDetailsControl));
         this.mDetailsControl = new VpxClient.DVS.DVSWizard.DetailsControl();
         this.mLoadingLabel = new EvteTo.CustomControls.LoadingLabel();
         this.SuspendLayout();
         // 
         // mDetailsControl
         // 
         resources.ApplyResources(this.mDetailsControl, "mDetailsControl");
         this.mDetailsControl.Name = "mDetailsControl";
         // 
         // mLoadingLabel
         // 
         this.mLoadingLabel.BackColor = System.Drawing.SystemColors.Window;
         this.mLoadingLabel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
         resources.ApplyResources(this.mLoadingLabel, "mLoadingLabel");
         this.mLoadingLabel.ForeColor = System.Drawing.Color.LightGray;
         this.mLoadingLabel.Loading = false;
         this.mLoadingLabel.Name = "mLoadingLabel";
         this.mLoadingLabel.TabStop = false;
         // 
         // VMNicDetailsControl
         // 
         resources.ApplyResources(this, "$this");
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.Controls.Add(this.mDetailsControl);
         this.Controls.Add(this.mLoadingLabel);
         this.Name = "VMNicDetailsControl";
         this.ResumeLayout(false);
      }

      #endregion
   }

   /// <summary>
   /// Carries an adapter out to handlers and a portgroup name back; the getter turns null into an
   /// empty string, so a handler that assigns null still shows an empty value.
   /// </summary>
   public class GetPortgroupNameEventArgs : EventArgs {

      #region fields

      private string mPortgroupName = string.Empty;

      #endregion

      #region properties

      /// <summary>
      /// Ethernet adapter for which to get the portgroup
      /// </summary>
      public Vm.Device.VirtualEthernetCard EthernetAdapter {
         get { return mEthernetAdapter; }
      }
      readonly Vm.Device.VirtualEthernetCard mEthernetAdapter;

      /// <summary>
      /// The portgroup associated with the Ethernet Adapter
      /// </summary>
      public string PortgroupName {
         get { return mPortgroupName ?? string.Empty; }
         set { mPortgroupName = value; }
      }

      #endregion

      /// <summary>
      /// Trivial constructor
      /// </summary>
      /// <param name="ethernetAdapter">Ethernet Adapter to be evaluated</param>
      public GetPortgroupNameEventArgs(Vm.Device.VirtualEthernetCard ethernetAdapter) {
         mEthernetAdapter = ethernetAdapter;
      }
   }
}
