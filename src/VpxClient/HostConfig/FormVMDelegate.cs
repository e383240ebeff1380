/*
 * Shows a properties dialog with one editable text box for a user name, set among descriptive
 * labels and an info icon inside a raised panel. The caller fills the box through UserName before
 * showing the dialog and reads it back afterward; nothing in the form checks or changes the text.
 * The constructor builds the controls, then attaches the icon and the help ID.
 */
namespace VpxClient.HostConfig
{
   using System.Drawing;
   using System.ComponentModel;
   using System.Windows.Forms;
   using EvteTo.CustomControls;
   using EvteTo.Vim;
   using VpxClientCommon;
   using VpxClientCommon.Util;
   using VpxClient.Common;
   using static Vmomi.Host.AutoStartManager;
   using VpxClient.Common.Localization;

   /// <summary>
   /// Dialog that edits the user name virtual machines run as; the caller reads and writes it
   /// through UserName.
   /// </summary>
   public class FormVMDelegate  : FormPropertiesBase
   {
      private System.Windows.Forms.Label staticAutoTransferWarning;
      private System.Windows.Forms.GroupBox groupDelegateUser;
      private System.Windows.Forms.Label staticVMDelegateDesc;
      private System.Windows.Forms.Label staticUserName;
      /// <summary>
      /// The only control whose value leaves the form; the other labels, the group and the panel
      /// are static text and layout.
      /// </summary>
      private System.Windows.Forms.TextBox mUserName;
      private EvteTo.CustomControls.PanelEx panel2;
      private System.Windows.Forms.Label staticInfo;
      
      /// <summary>
      /// Required designer variable.
      /// </summary>
      private System.ComponentModel.Container components = null;

      public FormVMDelegate()
      {
         // Must run first, since staticInfo is created here and the next line sets its image.
         InitializeComponent();
         staticInfo.Image = Resource.GetImage("icons/dialogBulletInfo");
         mHelpID = "IDH_HOST_SECURITY_DELEGATE";
      }

      /// <summary>
      /// Text is passed through as typed, without trimming or checks; an empty box returns an empty
      /// string.
      /// </summary>
      public string UserName
      {
         get
         {
            return mUserName.Text;
         }
         set
         {
            // A null value leaves the box empty, so the getter then returns an empty string.
            mUserName.Text = value;             
         }
      }

      protected override void Dispose( bool disposing )
      {
         if( disposing )
         {
            if (components != null) 
            {
               components.Dispose();
            }
         }
         base.Dispose( disposing );
      }     

      #region Windows Form Designer generated code
      /// <summary>
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormVMDelegate));
         this.staticAutoTransferWarning = new System.Windows.Forms.Label();
         this.groupDelegateUser = new System.Windows.Forms.GroupBox();
         this.mUserName = new System.Windows.Forms.TextBox();
         this.staticUserName = new System.Windows.Forms.Label();
         this.staticVMDelegateDesc = new System.Windows.Forms.Label();
         this.panel2 = new EvteTo.CustomControls.PanelEx();
         this.staticInfo = new System.Windows.Forms.Label();
         this.groupDelegateUser.SuspendLayout();
         this.panel2.SuspendLayout();
         this.SuspendLayout();
         // 
         // staticAutoTransferWarning
         // 
         resources.ApplyResources(this.staticAutoTransferWarning, "staticAutoTransferWarning");
         this.staticAutoTransferWarning.Name = "staticAutoTransferWarning";
         // 
         // groupDelegateUser
         // 
         this.groupDelegateUser.Controls.Add(this.mUserName);
         this.groupDelegateUser.Controls.Add(this.staticUserName);
         this.groupDelegateUser.Controls.Add(this.staticVMDelegateDesc);
         resources.ApplyResources(this.groupDelegateUser, "groupDelegateUser");
         this.groupDelegateUser.Name = "groupDelegateUser";
         this.groupDelegateUser.TabStop = false;
         // 
         // mUserName
         // 
         resources.ApplyResources(this.mUserName, "mUserName");
         this.mUserName.Name = "mUserName";
         // 
         // staticUserName
         // 
         resources.ApplyResources(this.staticUserName, "staticUserName");
         this.staticUserName.Name = "staticUserName";
         // 
         // staticVMDelegateDesc
         // 
         resources.ApplyResources(this.staticVMDelegateDesc, "staticVMDelegateDesc");
         this.staticVMDelegateDesc.Name = "staticVMDelegateDesc";
         // 
         // panel2
         // 
         this.panel2.BorderStyleEx = System.Windows.Forms.Border3DStyle.Raised;
         this.panel2.Controls.Add(this.staticInfo);
         this.panel2.Controls.Add(this.groupDelegateUser);
         this.panel2.Controls.Add(this.staticAutoTransferWarning);
         resources.ApplyResources(this.panel2, "panel2");
         this.panel2.Name = "panel2";
         this.panel2.Side = System.Windows.Forms.Border3DSide.All;
         // 
         // staticInfo
         // 
         resources.ApplyResources(this.staticInfo, "staticInfo");
         this.staticInfo.Name = "staticInfo";
         // 
         // FormVMDelegate
         // 
         resources.ApplyResources(this, "$this");
         this.Controls.Add(this.panel2);
         this.Name = "FormVMDelegate";
         this.Controls.SetChildIndex(this.panel2, 0);
         this.groupDelegateUser.ResumeLayout(false);
         this.groupDelegateUser.PerformLayout();
         this.panel2.ResumeLayout(false);
         this.ResumeLayout(false);

      }
      #endregion
      
   }      
}
