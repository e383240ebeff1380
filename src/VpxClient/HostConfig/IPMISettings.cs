/*
 * Shows a host's IPMI power-management details (BMC IP address, BMC MAC address and login) as
 * read-only rows on a host configuration page. SetObject registers a property filter on the host's
 * config IPMI path. OnUpdates picks matching changes out of each update batch, stores the value in
 * mIpmiInfo and calls UpdatePage, which copies its fields into the rows or blanks them when there
 * is no value. The properties link opens a modal dialog initialized with the host and whatever
 * mIpmiInfo currently holds.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using VpxClient.Common.Util;
using VpxClient.Common.Localization;
using VpxClientCommon.Util;

namespace VpxClient.HostConfig
{
   public class IPMISettings : HostConfigPage
   {
      #region Constructor
      public IPMISettings()
      {
         // Required for Windows Form Designer support
         InitializeComponent();
         // The localized captions are set after InitializeComponent, so they replace any text
         // applied from the designer resources.
         headerLabelPowerMngt.Caption =
            Resource.GetString("HostConfig.IPMISettings.PowerManagement");
         mRowUsername.RowName = Resource.GetString("HostConfig.IPMISettings.Username");
         mRowIP.RowName = Resource.GetString("HostConfig.IPMISettings.BMCIPAddress");
         mRowMAC.RowName = Resource.GetString("HostConfig.IPMISettings.BMCMACAddress");
         // The link area covers the whole caption text, so a click anywhere on it raises
         // LinkClicked.
         mPropertiesLinkButton.LinkArea = new LinkArea(0, this.mPropertiesLinkButton.Text.Length);
         // Taken after InitializeComponent, so it records the designed size rather than a default.
         mMinSize = this.Size;
      }
      #endregion

      #region Private Members
      /// <summary>
      /// Holds the last IPMI value received. It is null until a matching change arrives, or when
      /// the change carries no value.
      /// </summary>
      Vmomi.Host.IpmiInfo mIpmiInfo;
      private System.ComponentModel.IContainer components;
      private ConfigSummaryRow mRowMAC;
      private ConfigSummaryRow mRowIP;
      private HeaderLabel headerLabelPowerMngt;
      private LinkButton mPropertiesLinkButton;
      private ConfigSummaryRow mRowUsername;
      private System.Windows.Forms.Label label1;
      private HeaderLabel staticDividerheaderLabel;
      #endregion

      #region Override Methods

      protected override void SetObject(QuabeVia.ManagedObject obj)
      {
         // Setting the same object again returns early, so no second filter is created for it.
         if (obj == ManagedObject)
         {
            return;
         }
         base.SetObject(obj);
         // A null object still goes through base.SetObject, but no filter is built for it.
         if (obj == null)
         {
            return;
         }
         try
         {
            QuabeVia.PropertyPathArray pathArray = new QuabeVia.PropertyPathArray();
            pathArray.Append(VmomiSupport.MetaTypes.Vmomi.HostSystem.PropertyPath.Config.Ipmi);
            // The page only watches this one path, and OnUpdates compares change names against the
            // same path constant.
            CreateFilter(obj, pathArray);                                           
         }
         catch (Exception e)
         {
            Dialogs.ShowException(e);
         }
      }

      protected override void OnUpdates(Vmomi.Core.PropertyCollector.FilterUpdateArray fUpdates)
      {
         foreach (Vmomi.Core.PropertyCollector.FilterUpdate fUpdate in fUpdates)
         {
            Vmomi.Core.PropertyCollector.ObjectUpdateArray objectChanges = fUpdate.ObjectSet;
            for (int i = 0; i < objectChanges.Count; i++)
            {
               Vmomi.Core.PropertyCollector.ObjectUpdate objectChange = objectChanges[i];
               foreach (Vmomi.Core.PropertyCollector.Change change in objectChange.ChangeSet)
               {
                  // Changes with other names are ignored. Each matching change overwrites
                  // mIpmiInfo and redraws the page, so the last one in a batch is what stays
                  // shown.
                  if (change.Name == VmomiSupport.MetaTypes.Vmomi.HostSystem.PropertyPath.Config.Ipmi)
                  {
                     // A null Val leaves mIpmiInfo null, and UpdatePage then blanks the rows.
                     mIpmiInfo = (Vmomi.Host.IpmiInfo)change.Val;
                     UpdatePage();
                  }
               }
            }
         }
      }
      #endregion

      #region Utility Method
      private void UpdatePage()
      {
         try
         {
            if (mIpmiInfo != null)
            {
               mRowIP.RowValue = mIpmiInfo.BmcIpAddress;
               mRowMAC.RowValue = mIpmiInfo.BmcMacAddress;
               mRowUsername.RowValue = mIpmiInfo.Login;
            }
            else
            {
               // The blanks replace the designer's "--" placeholder, so a host without IPMI data
               // shows empty values.
               mRowIP.RowValue = string.Empty;
               mRowMAC.RowValue = string.Empty;
               mRowUsername.RowValue = string.Empty;
            }
         }
         catch (Exception e)
         {
            Dialogs.ShowException(e);
         }
      }
      #endregion

      #region Event Handlers
      private void mPropertiesLinkButton_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
      {
         // The handler expects SetObject to have run, because it casts the object to HostSystem
         // for the dialog.
         VpxDebug.Assert(mManagedObject != null);
         FormIPMISettings dlg = new FormIPMISettings();
         dlg.Init((Vmomi.HostSystem)mManagedObject, mIpmiInfo);
         // The rows are not refreshed here after the dialog closes. They change only when
         // OnUpdates receives new values.
         dlg.ShowDialog();
      }
      #endregion

      /// <summary>
      /// Clean up any resources being used.
      /// </summary>
      protected override void Dispose(bool disposing)
      {
         if (disposing && (components != null))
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
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IPMISettings));
         this.mRowMAC = new VpxClient.HostConfig.ConfigSummaryRow();
         this.mRowIP = new VpxClient.HostConfig.ConfigSummaryRow();
         this.headerLabelPowerMngt = new VpxClient.HeaderLabel();
         this.mPropertiesLinkButton = new VpxClient.HostConfig.LinkButton();
         this.mRowUsername = new VpxClient.HostConfig.ConfigSummaryRow();
         this.label1 = new System.Windows.Forms.Label();
         this.staticDividerheaderLabel = new VpxClient.HeaderLabel();
         this.SuspendLayout();
         // 
         // mRowMAC
         // 
         resources.ApplyResources(this.mRowMAC, "mRowMAC");
         this.mRowMAC.Name = "mRowMAC";
         this.mRowMAC.NameLeft = 16;
         this.mRowMAC.NameWidth = 250;
         this.mRowMAC.RowValue = "--";
         // 
         // mRowIP
         // 
         resources.ApplyResources(this.mRowIP, "mRowIP");
         this.mRowIP.Name = "mRowIP";
         this.mRowIP.NameLeft = 16;
         this.mRowIP.NameWidth = 250;
         this.mRowIP.RowValue = "--";
         // 
         // headerLabelPowerMngt
         // 
         resources.ApplyResources(this.headerLabelPowerMngt, "headerLabelPowerMngt");
         this.headerLabelPowerMngt.BorderStyle_ = VpxClient.HeaderLabel.Style.Line;
         this.headerLabelPowerMngt.CaptionTextAlign = VpxClient.HeaderLabel.TextAlign.Left;
         this.headerLabelPowerMngt.Closed = false;
         this.headerLabelPowerMngt.Name = "headerLabelPowerMngt";
         // 
         // mPropertiesLinkButton
         // 
         resources.ApplyResources(this.mPropertiesLinkButton, "mPropertiesLinkButton");
         this.mPropertiesLinkButton.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
         this.mPropertiesLinkButton.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(255)))));
         this.mPropertiesLinkButton.Name = "mPropertiesLinkButton";
         this.mPropertiesLinkButton.TabStop = true;
         this.mPropertiesLinkButton.VisitedLinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(255)))));
         this.mPropertiesLinkButton.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.mPropertiesLinkButton_LinkClicked);
         // 
         // mRowUsername
         // 
         resources.ApplyResources(this.mRowUsername, "mRowUsername");
         this.mRowUsername.Name = "mRowUsername";
         this.mRowUsername.NameLeft = 16;
         this.mRowUsername.NameWidth = 250;
         this.mRowUsername.RowValue = "--";
         // 
         // label1
         // 
         resources.ApplyResources(this.label1, "label1");
         this.label1.Name = "label1";
         // 
         // staticDividerheaderLabel
         // 
         resources.ApplyResources(this.staticDividerheaderLabel, "staticDividerheaderLabel");
         this.staticDividerheaderLabel.BorderStyle_ = VpxClient.HeaderLabel.Style.DottedLine;
         this.staticDividerheaderLabel.Caption = null;
         this.staticDividerheaderLabel.CaptionTextAlign = VpxClient.HeaderLabel.TextAlign.Left;
         this.staticDividerheaderLabel.Closed = false;
         this.staticDividerheaderLabel.Name = "staticDividerheaderLabel";
         this.staticDividerheaderLabel.TabStop = false;
         // 
         // IPMISettings
         // 
         resources.ApplyResources(this, "$this");
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.Controls.Add(this.staticDividerheaderLabel);
         this.Controls.Add(this.label1);
         this.Controls.Add(this.mRowUsername);
         this.Controls.Add(this.mPropertiesLinkButton);
         this.Controls.Add(this.mRowMAC);
         this.Controls.Add(this.mRowIP);
         this.Controls.Add(this.headerLabelPowerMngt);
         this.Name = "IPMISettings";
         this.ResumeLayout(false);
      }
      #endregion
   }
}
