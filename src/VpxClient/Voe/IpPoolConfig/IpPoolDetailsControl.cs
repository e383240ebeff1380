/*
 * Shows the settings of one IP pool configuration, IPv4 or IPv6, as a read-only column of
 * label/value rows. SetIpConfiguration stores the configuration and the flag, then calls the base
 * Populate, which removes the rows it added before, runs the DoLayout override here and sets the
 * control's height to fit the rows. DoLayout adds a bold title and then each row through AddLabel
 * and AddValue, so the order of these calls is the order of the rows on screen. Until
 * SetIpConfiguration is called, no rows are added.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Text;
using System.Windows.Forms;
using VpxClient.Common.Localization;

using IpPool = Vmomi.VApp.IpPool;
using QuabeVia;

namespace VpxClient.Voe.IpPoolConfig {
   /// <summary>
   /// Control for displaying IPPool properties.
   /// </summary>
   public class IpPoolDetailsControl : SimpleLayoutControl {
      // Whether the control is set to display IPv4 or IPv6
      private bool mIsIPv4;

      // The properties
      private IpPool.IpPoolConfigInfo mConfig;

      private System.ComponentModel.IContainer components;
      private System.Windows.Forms.Label mTitleLabel;

      public IpPoolDetailsControl() {
         InitializeComponent();
         mIsIPv4 = false;
         mConfig = null;
      }

      /// <summary>
      /// Can be called again with a new configuration, because Populate clears the rows from the
      /// last call before laying out the new ones.
      /// </summary>
      public void SetIpConfiguration(IpPool.IpPoolConfigInfo config, bool isIPv4) {
         mConfig = config;
         mIsIPv4 = isIPv4;
         Populate();
      }
      
      protected override void DoLayout() {
         AddTitle(mIsIPv4 ?
            Resource.GetString("vpxClient.IpPoolDetails.IPv4Title") :
            Resource.GetString("vpxClient.IpPoolDetails.IPv6Title"));

         // With no configuration only the title is placed and the control is disabled; Populate
         // then sets the height to the title height of 16 plus the gap of 10, giving 26.
         if (mConfig == null) {
            Enabled = false;
            return;
         }

         Enabled = true;

         AddLabel(Resource.GetString("vpxClient.IpPoolDetails.Subnet"));
         AddValue(String.IsNullOrEmpty(mConfig.SubnetAddress) ?
            Resource.GetString("vpxClient.IpPoolDetails.NotConfigured") : 
            mConfig.SubnetAddress);

         AddLabel(Resource.GetString("vpxClient.IpPoolDetails.Netmask"));
         AddValue(String.IsNullOrEmpty(mConfig.Netmask) ?
            Resource.GetString("vpxClient.IpPoolDetails.NotConfigured") :
            mConfig.Netmask);

         AddLabel(Resource.GetString("vpxClient.IpPoolDetails.Gateway"));
         AddValue(String.IsNullOrEmpty(mConfig.Gateway) ? 
            Resource.GetString("vpxClient.IpPoolDetails.NotConfigured") : 
            mConfig.Gateway);

         AddLabel(Resource.GetString("vpxClient.IpPoolDetails.IpPool"));
         // The ?? operator binds tighter than ?:, so a null flag reads as false and shows as
         // disabled.
         AddValue(mConfig.IpPoolEnabled ?? false ?
            Resource.GetString("vpxClient.IpPoolDetails.Enabled") :
            Resource.GetString("vpxClient.IpPoolDetails.Disabled"));
            
         // Each range is added as a value with no label; since the previous placement is a value,
         // each one moves down a row in the value column beneath the pool status.
         List<string> allRanges = GetRanges(mConfig.Range);
         foreach (string range in allRanges) {
            AddValue(range);
         }

         AddLabel(Resource.GetString("vpxClient.IpPoolDetails.DhcpPresent"));
         AddValue(mConfig.DhcpServerAvailable ?? false ?
            Resource.GetString("vpxClient.IpPoolDetails.Yes") :
            Resource.GetString("vpxClient.IpPoolDetails.No"));

         AddLabel(Resource.GetString("vpxClient.IpPoolDetails.DnsServers"));
         if (mConfig.Dns.Count == 0) {
            AddValue(Resource.GetString("vpxClient.IpPoolDetails.NotConfigured"));
         } else {
            foreach (string val in mConfig.Dns) {
               AddValue(val);
            }
         }
      }

      /// <summary>
      /// Splits on commas, trims each piece and drops empty ones; for example "a, ,b " gives "a"
      /// and "b". Null or empty input gives an empty list, so no range rows are added.
      /// </summary>
      private List<string> GetRanges(string rangeString) {
         List<string> ranges = new List<string>();
         if (String.IsNullOrEmpty(rangeString)) {
            return ranges;
         }
         string[] strings = rangeString.Split(",".ToCharArray());
         foreach (string str in strings) {
            string t = str.Trim();
            if (t != String.Empty) {
               ranges.Add(t);
            }
         }

         return ranges;
      }

      protected override void Dispose(bool disposing) {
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
      private void InitializeComponent() {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IpPoolDetailsControl));
         this.mTitleLabel = new System.Windows.Forms.Label();
         this.SuspendLayout();
         // 
         // mTitleLabel
         // 
         resources.ApplyResources(this.mTitleLabel, "mTitleLabel");
         this.mTitleLabel.Name = "mTitleLabel";
         // 
         // $this
         // 
         resources.ApplyResources(this, "$this");
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.Controls.Add(this.mTitleLabel);
         this.Name = "IpPoolDetailsControl";
         this.ResumeLayout(false);
         this.PerformLayout();

      }
      #endregion
   }
}
