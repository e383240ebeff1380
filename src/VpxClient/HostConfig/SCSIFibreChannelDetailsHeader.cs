/*
 * Shows summary figures for a Fibre Channel adapter: name, model, node WWN, target count, device
 * count and path count. It also has a properties link for software FCoE adapters. The constructor
 * fills the labels in the same way as the parallel SCSI header, and it keeps the adapter and the
 * physical NIC in fields because the link's click handler reads them later. Clicking the link
 * opens a modal properties form for that adapter and NIC, and the form is disposed when it closes.
 */
using System.Windows.Forms;
using VpxClient.HostConfig.SoftwareFCoE;

namespace VpxClient.HostConfig {
   public class SCSIFibreChannelDetailsHeader : System.Windows.Forms.UserControl {
      private System.Windows.Forms.Label mLabelTargets;
      private System.Windows.Forms.Label mLabelModel;
      private System.Windows.Forms.Label staticTargets;
      private System.Windows.Forms.Label label1;
      private System.Windows.Forms.Label mLabelName;
      private System.Windows.Forms.Label label4;
      private System.Windows.Forms.TextBox mLabelWwn;
      private System.Windows.Forms.Label staticDevices;
      private System.Windows.Forms.Label staticPaths;
      private System.Windows.Forms.Label mLabelDevices;
      private System.Windows.Forms.Label mLabelPaths;
      private EvteTo.CustomControls.LinkLabelEx mLinkBtnProperties;

      /// <summary>
      ///    Required designer variable.
      /// </summary>
      private System.ComponentModel.Container components = null;

      /// <summary>
      /// Passed in by the caller and may be null, in which case the properties link does nothing
      /// when clicked.
      /// </summary>
      private Vmomi.Host.PhysicalNic mPhysicalNic;
      /// <summary>
      /// Set only when the constructor receives a non-null interface. Left null, it makes the click
      /// handler ignore the link.
      /// </summary>
      private Vmomi.Host.HostBusAdapter mHostBusAdapter;      

      /// <summary>
      /// Designer-only constructor: both fields stay null, so the properties link never opens the
      /// form.
      /// </summary>
      public SCSIFibreChannelDetailsHeader() {
         InitializeComponent();
      }

      /// <summary>
      /// Initilaize the header data.
      /// </summary>
      /// <param name="scsiInt">SCSI fibre channel HBA.</param>
      /// <param name="pstAdapter">PSA mp adapter.</param>
      /// <param name="storeTopology">Combined storage topology structure.</param>
      /// <param name="pnic">To be used with FCoEHbaInterface.</param>
      public SCSIFibreChannelDetailsHeader(Vmomi.Host.ScsiTopology.Interface scsiInt, Vmomi.Host.PlugStoreTopology.Adapter pstAdapter, Vmomi.Host.PlugStoreTopology storeTopology, Vmomi.Host.PhysicalNic pnic) {
         // This call is required by the Windows Form Designer.
         InitializeComponent();

         mPhysicalNic = pnic;

         if (scsiInt != null) {
            mHostBusAdapter = scsiInt.Adapter;
            
            // The link is shown only for an FCoE HBA whose IsSoftwareFcoe flag is true. Hardware
            // FCoE and plain FC adapters hide it.
            if (mHostBusAdapter is Vmomi.Host.FibreChannelOverEthernetHba) {
               // Software FCoE HBA
               Vmomi.Host.FibreChannelOverEthernetHba FcoeAdapter = (Vmomi.Host.FibreChannelOverEthernetHba)mHostBusAdapter;
               mLinkBtnProperties.Visible = FcoeAdapter.IsSoftwareFcoe;
            } else {
               // has to be a regular FC HBA
               mLinkBtnProperties.Visible = false;
            }
            mLabelName.Text = mHostBusAdapter.Device;
            mLabelModel.Text = mHostBusAdapter.Model;

            string node, port;
            node = "";
            port = "";
            
            // The helper returns node and port names through out parameters, with null passed as
            // its second argument. Only the node name is displayed and the port name is discarded.
            VpxClient.HostConfig.DatastoresAndVolumes.Util.GetPathAdapterTargetInfo(mHostBusAdapter,
               null, out node, out port);

            // The WWN goes into a read-only, borderless TextBox rather than a Label, so its text
            // can be selected.
            mLabelWwn.Text = node;
            if (scsiInt.Target != null) {
               mLabelTargets.Text = scsiInt.Target.Count.ToString();
            }
         }

         //populate the number of devices and paths for adapter
         int filteredPathCount;
         // Same device and path logic as the parallel SCSI header: the raw path count is used
         // unless a filtered count can be computed from the combined topology.
         if (pstAdapter != null) {
            // get LUN number
            mLabelDevices.Text = VpxClient.HostConfig.DatastoresAndVolumes.Util.GetLUNCount(pstAdapter).ToString();

            // This count is redundant, populate the filtered path count
            filteredPathCount = pstAdapter.Path.Count;
            if (storeTopology != null) {
               filteredPathCount = VpxClient.HostConfig.iSCSIInitiators.Util.GetFilteredNumberOfPaths(storeTopology.Plugin_, pstAdapter.Path);
            }
            mLabelPaths.Text = filteredPathCount.ToString();
         }
      }

      /// <summary> 
      /// Clean up any resources being used.
      /// </summary>
      protected override void Dispose(bool disposing) {
         // The designer container is released only on explicit disposal, while the base class is
         // disposed in both cases.
         if (disposing) {
            if (components != null) {
               components.Dispose();
            }
         }
         base.Dispose(disposing);
      }

      #region Component Designer generated code

      /// <summary> 
      /// Required method for Designer support - do not modify 
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent() {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SCSIFibreChannelDetailsHeader));
         this.mLabelTargets = new System.Windows.Forms.Label();
         this.mLabelModel = new System.Windows.Forms.Label();
         this.staticTargets = new System.Windows.Forms.Label();
         this.label1 = new System.Windows.Forms.Label();
         this.mLabelName = new System.Windows.Forms.Label();
         this.label4 = new System.Windows.Forms.Label();
         this.mLabelWwn = new System.Windows.Forms.TextBox();
         this.staticDevices = new System.Windows.Forms.Label();
         this.staticPaths = new System.Windows.Forms.Label();
         this.mLabelDevices = new System.Windows.Forms.Label();
         this.mLabelPaths = new System.Windows.Forms.Label();
         this.mLinkBtnProperties = new EvteTo.CustomControls.LinkLabelEx();
         this.SuspendLayout();
         // 
         // mLabelTargets
         // 
         resources.ApplyResources(this.mLabelTargets, "mLabelTargets");
         this.mLabelTargets.Name = "mLabelTargets";
         // 
         // mLabelModel
         // 
         resources.ApplyResources(this.mLabelModel, "mLabelModel");
         this.mLabelModel.Name = "mLabelModel";
         // 
         // staticTargets
         // 
         resources.ApplyResources(this.staticTargets, "staticTargets");
         this.staticTargets.Name = "staticTargets";
         // 
         // label1
         // 
         resources.ApplyResources(this.label1, "label1");
         this.label1.Name = "label1";
         // 
         // mLabelName
         // 
         resources.ApplyResources(this.mLabelName, "mLabelName");
         this.mLabelName.Name = "mLabelName";
         // 
         // label4
         // 
         resources.ApplyResources(this.label4, "label4");
         this.label4.Name = "label4";
         // 
         // mLabelWwn
         // 
         this.mLabelWwn.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(248)))), ((int)(((byte)(248)))), ((int)(((byte)(248)))));
         this.mLabelWwn.BorderStyle = System.Windows.Forms.BorderStyle.None;
         resources.ApplyResources(this.mLabelWwn, "mLabelWwn");
         this.mLabelWwn.Name = "mLabelWwn";
         this.mLabelWwn.ReadOnly = true;
         // 
         // staticDevices
         // 
         resources.ApplyResources(this.staticDevices, "staticDevices");
         this.staticDevices.Name = "staticDevices";
         // 
         // staticPaths
         // 
         resources.ApplyResources(this.staticPaths, "staticPaths");
         this.staticPaths.Name = "staticPaths";
         // 
         // mLabelDevices
         // 
         resources.ApplyResources(this.mLabelDevices, "mLabelDevices");
         this.mLabelDevices.Name = "mLabelDevices";
         // 
         // mLabelPaths
         // 
         resources.ApplyResources(this.mLabelPaths, "mLabelPaths");
         this.mLabelPaths.Name = "mLabelPaths";
         // 
         // mLinkBtnProperties
         // 
         resources.ApplyResources(this.mLinkBtnProperties, "mLinkBtnProperties");
         this.mLinkBtnProperties.Name = "mLinkBtnProperties";
         this.mLinkBtnProperties.TabStop = true;
         this.mLinkBtnProperties.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.OnPropertiesLinkClicked);
         // 
         // SCSIFibreChannelDetailsHeader
         // 
         this.Controls.Add(this.mLinkBtnProperties);
         this.Controls.Add(this.mLabelPaths);
         this.Controls.Add(this.mLabelDevices);
         this.Controls.Add(this.staticPaths);
         this.Controls.Add(this.staticDevices);
         this.Controls.Add(this.mLabelWwn);
         this.Controls.Add(this.label4);
         this.Controls.Add(this.mLabelTargets);
         this.Controls.Add(this.mLabelModel);
         this.Controls.Add(this.staticTargets);
         this.Controls.Add(this.label1);
         this.Controls.Add(this.mLabelName);
         this.Name = "SCSIFibreChannelDetailsHeader";
         resources.ApplyResources(this, "$this");
         this.ResumeLayout(false);
         this.PerformLayout();
      }
      #endregion

      /// <summary>
      /// All three checks must pass, or the click is ignored. This covers the designer constructor,
      /// a null interface, a non-FCoE adapter and a missing NIC.
      /// </summary>
      private void OnPropertiesLinkClicked(object sender, LinkLabelLinkClickedEventArgs e) {
         if (mHostBusAdapter!= null && 
            mHostBusAdapter is Vmomi.Host.FibreChannelOverEthernetHba &&
            mPhysicalNic != null) {

            Vmomi.Host.FibreChannelOverEthernetHba FcoeAdapter = (Vmomi.Host.FibreChannelOverEthernetHba)mHostBusAdapter;

            // FcoeAdapter.IsSoftwareFcoe is checked on init. It should always be true at this point.
            VpxDebug.Assert(FcoeAdapter.IsSoftwareFcoe, "The specified FCoE HBA is not software based!");
            // These asserts restate what the constructor's visibility rule and the caller are
            // expected to guarantee: a software FCoE adapter whose underlying NIC is the stored
            // NIC.
            VpxDebug.Assert(mPhysicalNic.Device == FcoeAdapter.UnderlyingNic, "FCoE HBA underlying device mismatch!");

            // Init runs before ShowDialog so the form has the adapter and NIC when it appears. The
            // using block disposes the form after the modal dialog returns.
            using (FCoEAdapterPropertiesForm form = new FCoEAdapterPropertiesForm()) {
               form.Init(FcoeAdapter, mPhysicalNic);
               form.ShowDialog();
            }
         }
      }

   } // SCSIFibreChannelDetailsHeader
}
