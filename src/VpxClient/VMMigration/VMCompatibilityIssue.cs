using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

using EvteTo.CustomControls;
using VpxClient.Common;
using QuabeVia;

namespace VpxClient.VMMigration
{
   /// <summary>
   /// Shows one virtual machine and its compatibility issues. Host issues are grouped into one
   /// top-docked control per host inside mHostIssuesPanel.
   /// </summary>
   public class VMCompatibilityIssue : System.Windows.Forms.UserControl
   {
      private System.Windows.Forms.PictureBox mPictVmIcon;
      private EvteTo.CustomControls.LabelEx mLabelVmName;
      private System.ComponentModel.Container components;

      /// <summary>
      /// Mapping of Host and their controls.
      /// </summary>
      private Hashtable                       mHostMap;
      private System.Windows.Forms.Panel mHostIssuesPanel;
      private System.Windows.Forms.Panel mVMPanel;

      public VMCompatibilityIssue()
      {
         // This call is required by the Windows.Forms Designer.
         InitializeComponent();
         
         // Init the static state
         mPictVmIcon.Image = VpxClient.Common.Localization.Resource.GetImage("icons/virtualMachine");
         // Keyed by host object, so each host gets a single HostCompatibilityIssue no matter how
         // many issues it reports.
         mHostMap = new Hashtable();
      }

      public void SetVMName(string name)
      {
         mLabelVmName.Text = name;
      }

      public void AddIssue (QuabeVia.MethodFault issue, Vmomi.HostSystem host, bool isError)
      {
         // Issues of a host are grouped under that host's name.
         if (host != null)
         {
            // The host is non-null, so it is a host critical issue (since that is the
            // only kind where we put a host in there)
            HostCompatibilityIssue hostIssue = mHostMap[host] as HostCompatibilityIssue;
            if (hostIssue == null)
            {
               hostIssue = new HostCompatibilityIssue();
               hostIssue.SetHostName(host.Service.Inventory.Topology.NameOf(host));
               hostIssue.Dock = DockStyle.Top;

               mHostIssuesPanel.Controls.Add(hostIssue);
               mHostMap [host] = hostIssue;
            }
            hostIssue.AddIssue (issue, isError);
         }
         else
         {
            // An issue of the virtual machine itself names no host: it is listed under a name
            // left empty, with its own error or warning icon.
            HostCompatibilityIssue vmIssue = new HostCompatibilityIssue();
            vmIssue.SetHostName(string.Empty);
            vmIssue.Dock = DockStyle.Top;
            mHostIssuesPanel.Controls.Add(vmIssue);
            vmIssue.AddIssue (issue, isError);
         }
      }

      /// <summary>
      /// Messages are not grouped, and each call adds its own control.
      /// </summary>
      public void AddIssue (string message)
      {
         SDRSCompatibilityIssue issue = new SDRSCompatibilityIssue();
         issue.Dock = DockStyle.Top;
         issue.Message = message;

         mHostIssuesPanel.Controls.Add(issue);
      }

      /// <summary>
      /// Clean up any resources being used.
      /// </summary>
      protected override void Dispose( bool disposing )
      {
         if( disposing )
         {
            if (components != null) 
               components.Dispose();
         }
         base.Dispose( disposing );
      }

      #region Component Designer generated code

      protected override void OnResize(EventArgs e)
      {
         base.OnResize(e);
         mHostIssuesPanel.PerformLayout();
         // The height follows the issue panel, so the control grows with its rows. Setting Size
         // raises Resize again only when the height actually changes.
         Size = new Size(Width, mHostIssuesPanel.Bottom + mHostIssuesPanel.Margin.Bottom);
      }

      /// <summary> 
      /// Required method for Designer support - do not modify 
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VMCompatibilityIssue));
            this.mPictVmIcon = new System.Windows.Forms.PictureBox();
            this.mLabelVmName = new EvteTo.CustomControls.LabelEx();
            this.mVMPanel = new System.Windows.Forms.Panel();
            this.mHostIssuesPanel = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.mPictVmIcon)).BeginInit();
            this.mVMPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // mPictVmIcon
            // 
            resources.ApplyResources(this.mPictVmIcon, "mPictVmIcon");
            this.mPictVmIcon.Name = "mPictVmIcon";
            this.mPictVmIcon.TabStop = false;
            // 
            // mLabelVmName
            // 
            resources.ApplyResources(this.mLabelVmName, "mLabelVmName");
            this.mLabelVmName.AntiAliasedText = false;
            this.mLabelVmName.Name = "mLabelVmName";
            // 
            // mVMPanel
            // 
            resources.ApplyResources(this.mVMPanel, "mVMPanel");
            this.mVMPanel.Controls.Add(this.mPictVmIcon);
            this.mVMPanel.Controls.Add(this.mLabelVmName);
            this.mVMPanel.Name = "mVMPanel";
            // 
            // mHostIssuesPanel
            // 
            resources.ApplyResources(this.mHostIssuesPanel, "mHostIssuesPanel");
            this.mHostIssuesPanel.Name = "mHostIssuesPanel";
            // 
            // VMCompatibilityIssue
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.mHostIssuesPanel);
            this.Controls.Add(this.mVMPanel);
            this.Name = "VMCompatibilityIssue";
            ((System.ComponentModel.ISupportInitialize)(this.mPictVmIcon)).EndInit();
            this.mVMPanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

      }
      #endregion

   }
}
