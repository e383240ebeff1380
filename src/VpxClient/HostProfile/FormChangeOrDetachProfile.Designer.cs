namespace VpxClient.HostProfile
{
   partial class FormChangeOrDetachProfile
   {
      private System.ComponentModel.IContainer components;

      protected override void Dispose( bool disposing )
      {
         if( disposing && components != null )
         {
            components.Dispose();
         }
         base.Dispose( disposing );
      }

      private void InitializeComponent()
      {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( FormChangeOrDetachProfile ) );
         this.mButtonDetach = new System.Windows.Forms.Button();
         this.mButtonChange = new System.Windows.Forms.Button();
         this.mButtonCancel = new System.Windows.Forms.Button();
         this.mLabelDescription = new System.Windows.Forms.Label();
         this.SuspendLayout();
         // 
         // mButtonDetach
         // 
         resources.ApplyResources( this.mButtonDetach, "mButtonDetach" );
         this.mButtonDetach.DialogResult = System.Windows.Forms.DialogResult.OK;
         this.mButtonDetach.Name = "mButtonDetach";
         this.mButtonDetach.UseVisualStyleBackColor = true;
         this.mButtonDetach.Click += new System.EventHandler( this.mButtonDetach_Click );
         // 
         // mButtonChange
         // 
         resources.ApplyResources( this.mButtonChange, "mButtonChange" );
         this.mButtonChange.DialogResult = System.Windows.Forms.DialogResult.OK;
         this.mButtonChange.Name = "mButtonChange";
         this.mButtonChange.UseVisualStyleBackColor = true;
         this.mButtonChange.Click += new System.EventHandler( this.mButtonChange_Click );
         // 
         // mButtonCancel
         // 
         resources.ApplyResources( this.mButtonCancel, "mButtonCancel" );
         this.mButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
         this.mButtonCancel.Name = "mButtonCancel";
         this.mButtonCancel.UseVisualStyleBackColor = true;
         // 
         // mLabelDescription
         // 
         resources.ApplyResources( this.mLabelDescription, "mLabelDescription" );
         this.mLabelDescription.Name = "mLabelDescription";
         // 
         // FormChangeOrDetachProfile
         // 
         resources.ApplyResources( this, "$this" );
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.CancelButton = this.mButtonCancel;
         this.Controls.Add( this.mLabelDescription );
         this.Controls.Add( this.mButtonCancel );
         this.Controls.Add( this.mButtonChange );
         this.Controls.Add( this.mButtonDetach );
         this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
         this.MaximizeBox = false;
         this.MinimizeBox = false;
         this.Name = "FormChangeOrDetachProfile";
         this.ResumeLayout( false );
      }

      private System.Windows.Forms.Button mButtonDetach;
      private System.Windows.Forms.Button mButtonChange;
      private System.Windows.Forms.Button mButtonCancel;
      private System.Windows.Forms.Label mLabelDescription;
   }
}
