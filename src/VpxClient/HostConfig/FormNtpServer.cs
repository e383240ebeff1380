/*
 * A dialog for entering one NTP server address, used both to add a server and to edit one. The OK
 * button follows whether the trimmed address is non-empty. On accept, ValidateForm rejects an
 * empty address, one already in ExistingServers, one that is not a host name, or an IPv4 address
 * with an out-of-range part, and only then defers to the base class. Callers must set
 * ExistingServers before OK is validated.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using EvteTo.CustomControls;
using System.Windows.Forms;
using EvteTo.CustomControls.Util;
using VpxClientCommon.Util;
using VpxClient.Common.Localization;
using VpxClient.Common.Util;

namespace VpxClient.HostConfig
{
   public class FormNtpServer : FormPropertiesBase
   {
      private List<string> mExistingServers;
      private System.ComponentModel.IContainer components = null;
      private System.Windows.Forms.GroupBox groupNTPServer;
      private System.Windows.Forms.Label staticAddress;
      private EvteTo.CustomControls.NetworkAddressInput mAddress;
   
      public FormNtpServer()
      {
         InitializeComponent();
         mHelpID = mHelpID = "IDH_NTP_OPT";
         this.Text = Resource.GetString("HostConfig.SecurityProfile.AddNtpServer");
       
         // start disabled until data is filled in
         OkEnabled = false;

         // also enable OK only if target address changes
         mAddress.NetworkAddressChanged += new EventHandler(mAddress_TextChanged);
      }      

      /// <summary>
      /// Whitespace-only input such as "  " trims to empty and keeps OK disabled.
      /// </summary>
      void mAddress_TextChanged(object sender, EventArgs e)
      {
         // enabled OK button only if there are any existing characters in the target address
         String str = mAddress.NetworkAddress.Trim();
         OkEnabled = (str.Length > 0);
      }

      /// <summary>
      /// Write-only. ValidateForm compares the trimmed address against this list by exact,
      /// case-sensitive string match.
      /// </summary>
      public List<string> ExistingServers
      {
         set 
         { 
            mExistingServers = value;  
         }
      }  

      protected override bool ValidateForm()
      {
         string str = mAddress.NetworkAddress.Trim();

         if (str.Length == 0)
         {
            Dialogs.ShowError(Resource.GetString("HostConfig.NTP.HostNotGiven"));
            mAddress.Focus();
            return false;
         }

         // Because matching is exact, "Pool.ntp.org" is not a duplicate of "pool.ntp.org".
         if (mExistingServers.Contains(str))
         {
            Dialogs.ShowError(Resource.GetString("HostConfig.NTP.HostAlreadyAdded"));
            mAddress.Focus();
            return false;
         }

         // Uri.CheckHostName sorts the text into Dns, IPv4, IPv6 or Unknown, and only Unknown is
         // rejected outright.
         UriHostNameType hostNameType = Uri.CheckHostName(str);

         if (hostNameType == UriHostNameType.Unknown)
         {
            Dialogs.ShowError(Resource.GetString("HostConfig.NTP.HostFormatBad"));
            mAddress.Focus();
            return false;
         }

         if (hostNameType == UriHostNameType.IPv4)
         {
            string[] vals = mAddress.NetworkAddress.Split('.');
            foreach (string s in vals)
            {
               if (!ValidateQuad(s)) // not 0-255
               {
                  Dialogs.ShowError(Resource.GetString("HostConfig.NTP.HostFormatBad"));
                  mAddress.Focus();
                  return false;
               }
            }
         }       

         return base.ValidateForm();
      }

      /// <summary>
      /// Non-numeric text and values too large for Int32 throw in Convert.ToInt32, which is caught,
      /// so both return false.
      /// </summary>
      private bool ValidateQuad(string sValue)
      {
         try
         {
            int iValue = Convert.ToInt32(sValue);
            if (iValue >= 0 && iValue <= 255)
            {
               return true;
            }
         }
         catch
         {
         }
         
         return false;
      }

      public string ServerName
      {
         get 
         {         
            return mAddress.NetworkAddress.Trim();
         }
         // Setting a name means editing an existing server, so the title switches from add to
         // edit.
         set 
         { 
            mAddress.NetworkAddress = value;  

            // customize title
            this.Text = Resource.GetString("HostConfig.SecurityProfile.EditNtpServer");
         }
      }  

      protected override void Dispose(bool disposing)
      {
         if (disposing && (components != null))
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }
      
      private void InitializeComponent()
      {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormNtpServer));
         this.groupNTPServer = new System.Windows.Forms.GroupBox();
         this.mAddress = new EvteTo.CustomControls.NetworkAddressInput();
         this.staticAddress = new System.Windows.Forms.Label();
         this.groupNTPServer.SuspendLayout();
         this.SuspendLayout();
         // 
         // groupNTPServer
         // 
         resources.ApplyResources(this.groupNTPServer, "groupNTPServer");
         this.groupNTPServer.Controls.Add(this.mAddress);
         this.groupNTPServer.Controls.Add(this.staticAddress);
         this.groupNTPServer.Name = "groupNTPServer";
         this.groupNTPServer.TabStop = false;
         // 
         // mAddress
         // 
         resources.ApplyResources(this.mAddress, "mAddress");
         this.mAddress.Type = EvteTo.CustomControls.Util.NetworkAddressType.Mixed;
         this.mAddress.Name = "mAddress";
         this.mAddress.NetworkAddress = "";
         // 
         // staticAddress
         // 
         resources.ApplyResources(this.staticAddress, "staticAddress");
         this.staticAddress.Name = "staticAddress";
         // 
         // FormNtpServer
         // 
         resources.ApplyResources(this, "$this");
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.Controls.Add(this.groupNTPServer);
         this.Name = "FormNtpServer";
         this.ShowInTaskbar = false;
         this.Controls.SetChildIndex(this.groupNTPServer, 0);
         this.groupNTPServer.ResumeLayout(false);
         this.groupNTPServer.PerformLayout();
         this.ResumeLayout(false);

      }
   }
}
