/*
 * Shows the host-profile getting-started page and offers a Create Profile command that starts the
 * host profile creation wizard. On the first context it reads the service's host profile manager
 * and checks whether the user holds the Profile.Create privilege on the root folder. It then loads
 * the page and sends the disabled-command list. CreateProfile, called from the page, passes the
 * stored manager to the wizard.
 */
using System.ComponentModel;
using System.Windows.Forms;

using QuabeVia;

using Vmomi;
using VmomiSupport;
using VmomiSupport.Inventory;

using VpxClient.Common;
using VpxClient.Common.Util;

using VpxClient.GettingStarted;
using VpxClient.HostProfile;

using VpxClientCommon;

using EvteTo.CustomControls;

using EvteTo.Vim.Ui.Framework;
using PrivilegeIds = VmomiSupport.PrivilegeIds;

namespace VpxClient.GettingStarted
{
   public class HostProfileGlobalHtmlView : HtmlViewBase
   {
      /// <summary>
      /// Required designer variable.
      /// </summary>
      private System.ComponentModel.IContainer components = null;

      /// <summary>
      /// Only one slot is needed, for the create command.
      /// </summary>
      private const int METHOD_NAME_COUNT = 1;
      private const string HTML_METHOD_NAME_CREATE_PROFILE = "Vmomi.HostProfile.Create";

      /// <summary>
      /// Stays false, which disables Create, when there is no context or service to check the
      /// privilege against.
      /// </summary>
      private bool mCreateProfileEnabled;
      private Vmomi.Profile.Host.ProfileManager mProfileManager;

      public HostProfileGlobalHtmlView()
      {
         InitializeComponent();
      }

      public override void OnFirstVimContext()
      {
         base.OnFirstVimContext();
         // Both the manager and the privilege come from the service instance content, so neither
         // is set when there is no service.
         if ( VimContext != null &&
              VimContext.Service != null )
         {
            mProfileManager = VimContext.Service.ServiceInstanceContent.HostProfileManager;
            mCreateProfileEnabled = Common.Util.Helper.CheckPrivilegeOnEntity(VimContext.Service.ServiceInstanceContent.RootFolder,
                                                                              PrivilegeIds.Profile.Create);
         }
         LoadHtml();
         // If the page has not finished loading after the navigation above, the base marks the
         // commands stale and resends them when the page reports it has loaded.
         SetHTMLCommands();
      }

      public void CreateProfile()
      {
         VpxClient.HostProfile.CreateHostProfileWizard.CreateHostProfileWizard createHostProfileWizard =
            new VpxClient.HostProfile.CreateHostProfileWizard.CreateHostProfileWizard(mProfileManager);
         createHostProfileWizard.Run(Common.Globals.TheApp);
      }

      protected override void LoadHtml()
      {
         NavigateTo("Getting_Started\\gs_hostprofile_root.html");
      }

      protected override InvokeJavascriptResult SetHTMLCommands()
      {
         // Holds {"Vmomi.HostProfile.Create"} when creation is disabled and {null} when it is
         // enabled.
         object[] disabledmethodA = new object[METHOD_NAME_COUNT];
         int index = 0;

         if (!mCreateProfileEnabled)
         {
            disabledmethodA[index++] = HTML_METHOD_NAME_CREATE_PROFILE;
         }

         mDisabledMethods = disabledmethodA;
         return base.SetHTMLCommands();
      }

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

      /// <summary>
      /// Required method for Designer support - do not modify 
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
         this.components = new System.ComponentModel.Container();
      }
      
      
   }
}
