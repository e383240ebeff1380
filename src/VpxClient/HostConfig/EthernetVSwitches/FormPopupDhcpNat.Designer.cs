using System.Windows.Forms;
using QuabeVia.Utils;
using QuabeVia;
using VpxClient.Common.Controls;
using Vmomi.Host;
using static VpxClient.Common.Constants;
using VpxClient.Common.Localization;

namespace VpxClient.HostConfig.EthernetVSwitches
{
   partial class FormPopupDhcpNat
   {
      #region member vars

      private object mService;

      private System.Windows.Forms.Label staticPropertiesLabel;
      private System.Windows.Forms.Label mUnlimitedLabel;
      private System.Windows.Forms.Label mMaxDurationLabel;
      private System.Windows.Forms.Label mEndIPLabel;
      private System.Windows.Forms.Label mBeginIPLabel;
      private System.Windows.Forms.Label mSubnetMaskLabel;
      private System.Windows.Forms.Label mSubnetLabel;
      private System.Windows.Forms.Label mDurationLabel;
      private System.Windows.Forms.Label staticUnlimitedLabel;
      private System.Windows.Forms.Label staticMaxDurationLabel;
      private System.Windows.Forms.Label staticEndIPLabel;
      private System.Windows.Forms.Label staticBeginIPLabel;
      private System.Windows.Forms.Label staticSubnetMaskLabel;
      private System.Windows.Forms.Label staticSubnetLabel;
      private System.Windows.Forms.Label staticDurationLabel;

      /// <summary> 
      /// Required designer variable.
      /// </summary>
      private System.ComponentModel.IContainer components = null;

      #endregion

      #region Dispose
      /// <summary>
      /// Clean up any resources being used.
      /// </summary>
      /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
      protected override void Dispose(bool disposing)
      {
         if (disposing && (components != null))
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }
      #endregion

      #region Windows Form Designer generated code
      private void InitializeComponent()
      {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormPopupDhcpNat));
         this.staticPropertiesLabel = new System.Windows.Forms.Label();
         this.mUnlimitedLabel = new System.Windows.Forms.Label();
         this.mMaxDurationLabel = new System.Windows.Forms.Label();
         this.mEndIPLabel = new System.Windows.Forms.Label();
         this.mBeginIPLabel = new System.Windows.Forms.Label();
         this.mSubnetMaskLabel = new System.Windows.Forms.Label();
         this.mSubnetLabel = new System.Windows.Forms.Label();
         this.mDurationLabel = new System.Windows.Forms.Label();
         this.staticUnlimitedLabel = new System.Windows.Forms.Label();
         this.staticMaxDurationLabel = new System.Windows.Forms.Label();
         this.staticEndIPLabel = new System.Windows.Forms.Label();
         this.staticBeginIPLabel = new System.Windows.Forms.Label();
         this.staticSubnetMaskLabel = new System.Windows.Forms.Label();
         this.staticSubnetLabel = new System.Windows.Forms.Label();
         this.staticDurationLabel = new System.Windows.Forms.Label();
         this.SuspendLayout();
         // 
         // staticPropertiesLabel
         // 
         resources.ApplyResources(this.staticPropertiesLabel, "staticPropertiesLabel");
         this.staticPropertiesLabel.Name = "staticPropertiesLabel";
         // 
         // mUnlimitedLabel
         // 
         resources.ApplyResources(this.mUnlimitedLabel, "mUnlimitedLabel");
         this.mUnlimitedLabel.Name = "mUnlimitedLabel";
         // 
         // mMaxDurationLabel
         // 
         resources.ApplyResources(this.mMaxDurationLabel, "mMaxDurationLabel");
         this.mMaxDurationLabel.Name = "mMaxDurationLabel";
         // 
         // mEndIPLabel
         // 
         resources.ApplyResources(this.mEndIPLabel, "mEndIPLabel");
         this.mEndIPLabel.Name = "mEndIPLabel";
         // 
         // mBeginIPLabel
         // 
         resources.ApplyResources(this.mBeginIPLabel, "mBeginIPLabel");
         this.mBeginIPLabel.Name = "mBeginIPLabel";
         // 
         // mSubnetMaskLabel
         // 
         resources.ApplyResources(this.mSubnetMaskLabel, "mSubnetMaskLabel");
         this.mSubnetMaskLabel.Name = "mSubnetMaskLabel";
         // 
         // mSubnetLabel
         // 
         resources.ApplyResources(this.mSubnetLabel, "mSubnetLabel");
         this.mSubnetLabel.Name = "mSubnetLabel";
         // 
         // mDurationLabel
         // 
         resources.ApplyResources(this.mDurationLabel, "mDurationLabel");
         this.mDurationLabel.Name = "mDurationLabel";
         // 
         // staticUnlimitedLabel
         // 
         resources.ApplyResources(this.staticUnlimitedLabel, "staticUnlimitedLabel");
         this.staticUnlimitedLabel.Name = "staticUnlimitedLabel";
         // 
         // staticMaxDurationLabel
         // 
         resources.ApplyResources(this.staticMaxDurationLabel, "staticMaxDurationLabel");
         this.staticMaxDurationLabel.Name = "staticMaxDurationLabel";
         // 
         // staticEndIPLabel
         // 
         resources.ApplyResources(this.staticEndIPLabel, "staticEndIPLabel");
         this.staticEndIPLabel.Name = "staticEndIPLabel";
         // 
         // staticBeginIPLabel
         // 
         resources.ApplyResources(this.staticBeginIPLabel, "staticBeginIPLabel");
         this.staticBeginIPLabel.Name = "staticBeginIPLabel";
         // 
         // staticSubnetMaskLabel
         // 
         resources.ApplyResources(this.staticSubnetMaskLabel, "staticSubnetMaskLabel");
         this.staticSubnetMaskLabel.Name = "staticSubnetMaskLabel";
         // 
         // staticSubnetLabel
         // 
         resources.ApplyResources(this.staticSubnetLabel, "staticSubnetLabel");
         this.staticSubnetLabel.Name = "staticSubnetLabel";
         // 
         // staticDurationLabel
         // 
         resources.ApplyResources(this.staticDurationLabel, "staticDurationLabel");
         this.staticDurationLabel.Name = "staticDurationLabel";
         // 
         // FormPopupDhcpNat
         // 
         resources.ApplyResources(this, "$this");
         this.Controls.Add(this.staticPropertiesLabel);
         this.Controls.Add(this.mUnlimitedLabel);
         this.Controls.Add(this.mMaxDurationLabel);
         this.Controls.Add(this.mEndIPLabel);
         this.Controls.Add(this.mBeginIPLabel);
         this.Controls.Add(this.mSubnetMaskLabel);
         this.Controls.Add(this.mSubnetLabel);
         this.Controls.Add(this.mDurationLabel);
         this.Controls.Add(this.staticUnlimitedLabel);
         this.Controls.Add(this.staticMaxDurationLabel);
         this.Controls.Add(this.staticEndIPLabel);
         this.Controls.Add(this.staticBeginIPLabel);
         this.Controls.Add(this.staticSubnetMaskLabel);
         this.Controls.Add(this.staticSubnetLabel);
         this.Controls.Add(this.staticDurationLabel);
         this.Name = "FormPopupDhcpNat";
         this.ResumeLayout(false);
         this.PerformLayout();

      }
      #endregion
   }
}
