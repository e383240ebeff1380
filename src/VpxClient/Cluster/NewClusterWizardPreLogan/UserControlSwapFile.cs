/*
 * User control offering two swap file placements through radio buttons: the virtual machine's
 * directory or host-local storage. SwapPlacementType holds the choice and starts as vmDirectory. A
 * caller sets it before the control loads, OnLoad checks the matching button, and the
 * CheckedChanged handlers write the user's pick back to the property.
 */
using VpxClient.Common.Localization;

using Vim = Vmomi;

namespace VpxClient.Cluster.NewClusterWizardPreLogan
{
   using System.Drawing;
   using System.ComponentModel;
   using System.Resources;
   using System.Windows.Forms;

   public class UserControlSwapFile : System.Windows.Forms.UserControl
   {
      private IContainer components;

      private Label label1;
      private RadioButton mRadioButtonVmDir;
      private RadioButton mRadioButtonSwapLocal;
      private Label label3;
      private GroupBox mGroupBox;

      public Vim.Vm.ConfigInfo.SwapPlacementType SwapPlacementType
      {
         get { return this.mSwapPlacementType; }
         set { this.mSwapPlacementType = value; }
      }
      Vim.Vm.ConfigInfo.SwapPlacementType mSwapPlacementType = Vim.Vm.ConfigInfo.SwapPlacementType.vmDirectory;

      //-----------------------------------------------------------------------------------------
      public UserControlSwapFile()
      {
         InitializeComponent();
      }

      //------------------------------------------------------------------------------------------
      protected override void OnLoad( System.EventArgs e )
      {
         base.OnLoad( e );

         // In the designer, the radio buttons keep their designed state and the property is not
         // consulted.
         if ( DesignMode )
            return;

         // Only the value present at load time is shown, so setting the property later does not
         // move the buttons. Checking a button here also raises its handler, which writes the same
         // value back.
         switch ( this.SwapPlacementType )
         {
            case Vim.Vm.ConfigInfo.SwapPlacementType.vmDirectory:
               this.mRadioButtonVmDir.Checked = true;
               break;

            case Vim.Vm.ConfigInfo.SwapPlacementType.hostLocal:
               this.mRadioButtonSwapLocal.Checked = true;
               break;

            default:
               // Any other placement type leaves both buttons as designed and trips the debug
               // assert.
               VpxDebug.Assert( false );   // Other options aren't supported yet
               break;
         }
      }

      //-----------------------------------------------------------------------------------------
      private void mRadioButtonVmDir_CheckedChanged( object sender, System.EventArgs e )
      {
            // CheckedChanged fires on uncheck as well as check, and this handler stores
            // vmDirectory either way without reading the sender's state.
            this.SwapPlacementType = Vim.Vm.ConfigInfo.SwapPlacementType.vmDirectory;
      }

      //-----------------------------------------------------------------------------------------
      private void mRadioButtonSwapLocal_CheckedChanged( object sender, System.EventArgs e )
      {
            // Like the other handler, this one stores hostLocal whether the button was checked or
            // unchecked.
            this.SwapPlacementType = Vim.Vm.ConfigInfo.SwapPlacementType.hostLocal;
      }

      /// <summary> 
      /// Clean up any resources being used.
      /// </summary>
      protected override void Dispose( bool disposing )
      {
         if ( disposing )
         {
            if ( components != null )
            {
               components.Dispose();
            }
         }
         base.Dispose( disposing );
      }

      #region Component Designer generated code
      /// <summary> 
      /// Required method for Designer support - do not modify 
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
         ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( UserControlSwapFile ) );
         this.label1 = new System.Windows.Forms.Label();
         this.mRadioButtonVmDir = new System.Windows.Forms.RadioButton();
         this.mRadioButtonSwapLocal = new System.Windows.Forms.RadioButton();
         this.label3 = new System.Windows.Forms.Label();
         this.mGroupBox = new System.Windows.Forms.GroupBox();
         this.mGroupBox.SuspendLayout();
         this.SuspendLayout();
         // 
         // label1
         // 
         resources.ApplyResources(this.label1, "label1");
         this.label1.AutoEllipsis = true;
         this.label1.Name = "label1";
         // 
         // mRadioButtonVmDir
         // 
         resources.ApplyResources(this.mRadioButtonVmDir, "mRadioButtonVmDir");
         this.mRadioButtonVmDir.Name = "mRadioButtonVmDir";
         this.mRadioButtonVmDir.TabStop = true;
         this.mRadioButtonVmDir.UseVisualStyleBackColor = true;
         this.mRadioButtonVmDir.CheckedChanged += new System.EventHandler(this.mRadioButtonVmDir_CheckedChanged);
         // 
         // mRadioButtonSwapLocal
         // 
         resources.ApplyResources(this.mRadioButtonSwapLocal, "mRadioButtonSwapLocal");
         this.mRadioButtonSwapLocal.Name = "mRadioButtonSwapLocal";
         this.mRadioButtonSwapLocal.TabStop = true;
         this.mRadioButtonSwapLocal.UseVisualStyleBackColor = true;
         this.mRadioButtonSwapLocal.CheckedChanged += new System.EventHandler(this.mRadioButtonSwapLocal_CheckedChanged);
         // 
         // label3
         // 
         resources.ApplyResources(this.label3, "label3");
         this.label3.Name = "label3";
         // 
         // mGroupBox
         // 
         this.mGroupBox.Controls.Add(this.label3);
         this.mGroupBox.Controls.Add(this.label1);
         this.mGroupBox.Controls.Add(this.mRadioButtonVmDir);
         this.mGroupBox.Controls.Add(this.mRadioButtonSwapLocal);
         resources.ApplyResources(this.mGroupBox, "mGroupBox");
         this.mGroupBox.Name = "mGroupBox";
         this.mGroupBox.TabStop = false;
         // 
         // UserControlSwapFile
         // 
         resources.ApplyResources(this, "$this");
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.Controls.Add(this.mGroupBox);
         this.Name = "UserControlSwapFile";
         this.mGroupBox.ResumeLayout(false);
         this.mGroupBox.PerformLayout();
         this.ResumeLayout(false);

      }
      #endregion
   }
}
