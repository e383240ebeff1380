/*
 * Shows summary figures for a parallel SCSI adapter: device name, model, target count, device
 * count and path count. The parameterized constructor first builds the designer controls, then
 * fills the labels from three topology objects. Each of those objects may be null, and a null
 * input leaves its labels with the text the resources gave them. The path count starts as the raw
 * number of paths on the adapter and is replaced by a filtered count when the combined topology is
 * supplied.
 */
using System.Windows.Forms;
using VpxClient.HostConfig.SoftwareFCoE;

namespace VpxClient.HostConfig {
    public class SCSIBlockParallelDetailsHeader : System.Windows.Forms.UserControl {
        private System.Windows.Forms.Label mLabelTargets;
        private System.Windows.Forms.Label mLabelModel;
        private System.Windows.Forms.Label staticTargets;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label mLabelName;
        private System.Windows.Forms.Label mLabelPaths;
        private System.Windows.Forms.Label mLabelDevices;
        private System.Windows.Forms.Label staticPaths;
        private System.Windows.Forms.Label staticDevices;
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// Designer-only constructor: no data is loaded, so every label keeps its resource text.
        /// </summary>
        public SCSIBlockParallelDetailsHeader() {
            // This call is required by the Windows Form Designer.
            InitializeComponent();
        }

        /// <summary>
        /// Initilaize the header data.
        /// </summary>
        /// <param name="scsiInt">SCSI parallel HBA.</param>
        /// <param name="pstAdapter">PSA mp adapter.</param>
        /// <param name="storeTopology">Combined storage topology structure.</param>
        public SCSIBlockParallelDetailsHeader(Vmomi.Host.ScsiTopology.Interface scsiInt, Vmomi.Host.PlugStoreTopology.Adapter pstAdapter, Vmomi.Host.PlugStoreTopology storeTopology) {
           
            // This call is required by the Windows Form Designer.
            InitializeComponent();
            
            // populated scsi name, id
            if (scsiInt != null) {
                // Only scsiInt is null-checked here; its Adapter is read directly for name and
                // model.
                mLabelName.Text = scsiInt.Adapter.Device;
                mLabelModel.Text = scsiInt.Adapter.Model;

                // A null target list leaves the target label at its resource text instead of
                // showing zero.
                if (scsiInt.Target != null) {
                    mLabelTargets.Text = scsiInt.Target.Count.ToString();
                }
            }

            //populate the number of devices and paths for adapter
            int filteredPathCount;
            if (pstAdapter != null) {
                // get LUN number
                mLabelDevices.Text = VpxClient.HostConfig.DatastoresAndVolumes.Util.GetLUNCount(pstAdapter).ToString();

                // This count is redundant, populate the filtered path count
                filteredPathCount = pstAdapter.Path.Count;
                // Without the combined topology the raw count stands: an adapter with 4 entries in
                // Path shows "4" unless the filtering helper, given the topology's plugins,
                // returns a different figure.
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
            // The designer container is released only on explicit disposal (disposing true), while
            // the base class is disposed in both cases.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SCSIBlockParallelDetailsHeader));
            this.mLabelTargets = new System.Windows.Forms.Label();
            this.mLabelModel = new System.Windows.Forms.Label();
            this.staticTargets = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.mLabelName = new System.Windows.Forms.Label();
            this.mLabelPaths = new System.Windows.Forms.Label();
            this.mLabelDevices = new System.Windows.Forms.Label();
            this.staticPaths = new System.Windows.Forms.Label();
            this.staticDevices = new System.Windows.Forms.Label();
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
            // mLabelPaths
            // 
            resources.ApplyResources(this.mLabelPaths, "mLabelPaths");
            this.mLabelPaths.Name = "mLabelPaths";
            // 
            // mLabelDevices
            // 
            resources.ApplyResources(this.mLabelDevices, "mLabelDevices");
            this.mLabelDevices.Name = "mLabelDevices";
            // 
            // staticPaths
            // 
            resources.ApplyResources(this.staticPaths, "staticPaths");
            this.staticPaths.Name = "staticPaths";
            // 
            // staticDevices
            // 
            resources.ApplyResources(this.staticDevices, "staticDevices");
            this.staticDevices.Name = "staticDevices";
            // 
            // SCSIBlockParallelDetailsHeader
            // 
            this.Controls.Add(this.mLabelPaths);
            this.Controls.Add(this.mLabelDevices);
            this.Controls.Add(this.staticPaths);
            this.Controls.Add(this.staticDevices);
            this.Controls.Add(this.mLabelTargets);
            this.Controls.Add(this.mLabelModel);
            this.Controls.Add(this.staticTargets);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.mLabelName);
            this.Name = "SCSIBlockParallelDetailsHeader";
            resources.ApplyResources(this, "$this");
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion
    }
}
