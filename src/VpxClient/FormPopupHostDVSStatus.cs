/*
 * Shows a details popup for a single host's DVS connection. The constructor stores the host info,
 * builds the designer layout, and then adds two heading and value pairs: the connection status and
 * its reason. Any exception raised while filling these is shown through Dialogs.ShowException and
 * is not rethrown, so construction still completes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using VpxClient.Common;
using VpxClient.Common.Localization;
using VpxClient.DVS.Diagram;
using Resource = VpxClient.Common.Localization.Resource;
using VpxClient.DVS.Diagram.Popups;
using VpxClientCommon.Util;

namespace VpxClient
{
   public class FormPopupHostDVSStatus : FormPopupDetails
   {
      #region Member Data

      private readonly HostItemInfo mHostItemInfo;
      private IContainer components;
      
      #endregion
      #region Constructor
      /// <summary>
      /// The designer constructor leaves mHostItemInfo null and never calls InitDVSProperties, so
      /// the popup has no content.
      /// </summary>
      public FormPopupHostDVSStatus()
      {
         InitializeComponent();
      }

      public FormPopupHostDVSStatus(Point desiredDesktopLocation, HostItemInfo hostItemInfo)
         : base(desiredDesktopLocation)
      {
         // Assigned before InitDVSProperties runs, because that method reads it.
         mHostItemInfo = hostItemInfo;
         InitializeComponent();
         InitDVSProperties();
      }
      #endregion

      #region private void InitDVSProperties()
      private void InitDVSProperties()
      {
         // Failures from the resource lookups or from reading the host info, including a null
         // hostItemInfo, end here. Headings and properties already added before the failure stay
         // in place.
         try
         {
            HeaderText = Resource.GetString("FormPopupHostDVSStatus.Title");

            AddHeading(Resource.GetString("FormPopupHostDVSStatus.DVSStatus"));
            AddProperty(mHostItemInfo.DvsConnectionStatus);

            AddHeading(Resource.GetString("FormPopupHostDVSStatus.Details"));
            AddProperty(mHostItemInfo.DvsConnectionStatusReason);
         }
         catch (Exception e)
         {
            Dialogs.ShowException(e);
         }
      }
      #endregion

      #region Disposer
      protected override void Dispose(bool disposing)
      {
         if (disposing && (components != null))
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      #endregion

      #region Component Designer generated code

      /// <summary>
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormPopupHostDVSStatus));
         this.SuspendLayout();
         // 
         // FormPopupHostDVSStatus
         // 
         resources.ApplyResources(this, "$this");
         this.Name = "FormPopupHostDVSStatus";
         this.ResumeLayout(false);
         this.PerformLayout();

      }
      #endregion
   }
}
