/*
 * Defines eVMFSVer, a closed set of VMFS version values, and the Add Datastore wizard page where
 * the user picks one with two radio buttons. eVMFSVer compares and hashes by its integer version,
 * and casting an int maps 5 to VMFS_5 and every other value to DEFAULT. The page writes each radio
 * change straight into AddDatastoreWizard.VMFSVersion. It preselects VMFS 5 on first activation
 * and on later visits re-checks the button that matches the stored version.
 */
namespace VpxClient.HostConfig.DatastoresAndVolumes
{
   using System;
   using System.ComponentModel;
   using System.Drawing;
   using System.Drawing.Drawing2D;
   using System.Text;
   using System.Windows.Forms;

   using VpxClient.Common;
   using VpxClient.Common.Localization;
   using VpxClient.Common.Util;
   using VpxClientCommon.WizardFramework;
   using EvteTo.CustomControls;

   public class eVMFSVer
   {
      #region Public Constants(3)
      public static readonly eVMFSVer VMFS_3 = new eVMFSVer( "vmfs-3", iVER_3 );
      public static readonly eVMFSVer VMFS_5 = new eVMFSVer( "vmfs-5", iVER_5 );
      /// <summary>
      /// Declared after VMFS_3 so that static initialization gives it a non-null value.
      /// </summary>
      public static readonly eVMFSVer DEFAULT = VMFS_3;
      #endregion Public Constants

      #region Private Constants(2)
      private const int iVER_3 = 3;
      private const int iVER_5 = 5;
      #endregion Private Constants

      public static explicit operator int ( eVMFSVer obj )
      {
         return obj.mInt;
      }

      /// <summary>
      /// For example, (eVMFSVer)5 yields VMFS_5, while (eVMFSVer)3 and (eVMFSVer)4 both yield
      /// VMFS_3.
      /// </summary>
      public static explicit operator eVMFSVer ( int i )
      {
         switch( i )
         {
            case iVER_5:
               return VMFS_5;
            default:
               return DEFAULT;
         }
      }

      public override string ToString()
      {
         return mString;
      }

      /// <summary>
      /// Null or a non-eVMFSVer argument gives false; otherwise only the integer version is
      /// compared, consistent with GetHashCode.
      /// </summary>
      public override bool Equals( object obj )
      {
         eVMFSVer pO = obj as eVMFSVer;

         if( null == pO )
         {
            return false;
         }

         return ( mInt == pO.mInt );
      }

      public override int GetHashCode()
      {
         return mInt;
      }

      #region Private Fields (2)
      private readonly string mString = string.Empty;
      private readonly int mInt       = int.MinValue;
      /// <summary>
      /// Private, so only the static instances above can exist.
      /// </summary>
      private eVMFSVer( string s, int i )
      {
         mString = s;
         mInt = i;
      }
      #endregion Private Fields
   }

   /// <summary>
   /// Summary description for FileSystemVersionPg.
   /// </summary>
   public class FileSystemVersionPg : TocWzPage
   {
      #region Constructors(2)
      public FileSystemVersionPg()
      {
         InitializeComponent();
      }

      public FileSystemVersionPg( TocWizard parent )
         :  base( parent )
      {
         InitializeComponent();
         Initialize();
         // Only AddDatastoreWizard is supported; the cast on the next line throws
         // InvalidCastException for any other parent.
         VpxDebug.Assert( parent is AddDatastoreWizard );
         mParent = (AddDatastoreWizard)parent;
      }
      #endregion Constructors

      #region Public Methods(2)
      public override void OnActivate()
      {
         base.OnActivate();

         if( ! mActivated )
         {
            // Setting Checked raises CheckedChanged, so OnRadioChanged also stores VMFS_5 in the
            // wizard here.
            radioVMFS5.Checked  = true;
            mActivated          = true;
         }
         else
         {
            // A stored version matching neither button leaves the radios as they were.
            if( mParent.VMFSVersion.Equals( eVMFSVer.VMFS_3 ) )
            {
               radioVMFS3.Checked = true;
            }
            else if( mParent.VMFSVersion.Equals( eVMFSVer.VMFS_5 ) )
            {
               radioVMFS5.Checked = true;
            }
         }

         // Next is always enabled on this page.
         mWizard.NextEnabled = true;
      }
      #endregion Public Methods

      #region Private Methods(2)
      private void Initialize()
      {
         mGroupDepth = 1;
         mTitle      = Resource.GetString( "HostConfig.DatastoresAndVolumes.FileSystemVersionPg.FileSystemVersionTitle" );
         mSubtitle   = Resource.GetString( "HostConfig.DatastoresAndVolumes.FileSystemVersionPg.FileSystemVersionSubTitle" );
         mTocEntry   = Resource.GetString( "HostConfig.DatastoresAndVolumes.FileSystemVersionPg.FileSystemVersionTocEntry" );

         // Both buttons share one handler, which recomputes the version from their current state.
         radioVMFS3.CheckedChanged += new EventHandler( OnRadioChanged );
         radioVMFS5.CheckedChanged += new EventHandler( OnRadioChanged );
      }
      private void OnRadioChanged( object sender, EventArgs e )
      {
         // A switch raises CheckedChanged on both buttons, but each call reads the live Checked
         // values, so the last call leaves the version of the checked button; if neither is
         // checked, VMFS_5 is stored.
         eVMFSVer eVer = eVMFSVer.VMFS_5;

         if( radioVMFS3.Checked )
         {
            eVer = eVMFSVer.VMFS_3;
         }
         else if( radioVMFS5.Checked )
         {
            eVer = eVMFSVer.VMFS_5;
         }

         mParent.VMFSVersion = eVer;
      }
      #endregion Private Methods

      #region Private Fields (5)
      private AddDatastoreWizard  mParent;
      /// <summary>
      /// False until the first OnActivate, which applies the VMFS 5 default only once.
      /// </summary>
      private bool                mActivated;
      #endregion Private Fields

      #region Component Designer generated code
      /// <summary>
      /// Clean up any resources being used.
      /// </summary>
      protected override void Dispose( bool disposing )
      {
         if( disposing )
         {
            if( components != null )
            {
               components.Dispose();
            }
         }
         base.Dispose( disposing );
      }

      /// <summary>
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FileSystemVersionPg));
         this.gboxFileSystemVersion = new System.Windows.Forms.GroupBox();
         this.lblVMFS3Note = new System.Windows.Forms.Label();
         this.lblVMFS5Note = new System.Windows.Forms.Label();
         this.radioVMFS5 = new System.Windows.Forms.RadioButton();
         this.radioVMFS3 = new System.Windows.Forms.RadioButton();
         this.gboxFileSystemVersion.SuspendLayout();
         this.SuspendLayout();
         // 
         // gboxFileSystemVersion
         // 
         resources.ApplyResources(this.gboxFileSystemVersion, "gboxFileSystemVersion");
         this.gboxFileSystemVersion.Controls.Add( this.lblVMFS3Note );
         this.gboxFileSystemVersion.Controls.Add( this.lblVMFS5Note );
         this.gboxFileSystemVersion.Controls.Add( this.radioVMFS5 );
         this.gboxFileSystemVersion.Controls.Add( this.radioVMFS3 );
         this.gboxFileSystemVersion.Name = "gboxFileSystemVersion";
         this.gboxFileSystemVersion.TabStop = false;
         // 
         // lblVMFS3Note
         // 
         resources.ApplyResources(this.lblVMFS3Note, "lblVMFS3Note");
         this.lblVMFS3Note.MaximumSize = new System.Drawing.Size(500, 34);
         this.lblVMFS3Note.Name = "lblVMFS3Note";
         // 
         // lblVMFS5Note
         // 
         resources.ApplyResources(this.lblVMFS5Note, "lblVMFS5Note");
         this.lblVMFS5Note.MaximumSize = new System.Drawing.Size(500, 34);
         this.lblVMFS5Note.Name = "lblVMFS5Note";
         // 
         // radioVMFS5
         // 
         resources.ApplyResources(this.radioVMFS5, "radioVMFS5");
         this.radioVMFS5.Name = "radioVMFS5";
         this.radioVMFS5.TabStop = true;
         this.radioVMFS5.UseVisualStyleBackColor = true;
         // 
         // radioVMFS3
         // 
         resources.ApplyResources(this.radioVMFS3, "radioVMFS3");
         this.radioVMFS3.Name = "radioVMFS3";
         this.radioVMFS3.TabStop = true;
         this.radioVMFS3.UseVisualStyleBackColor = true;
         // 
         // $this
         //
         resources.ApplyResources(this, "$this");
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.Controls.Add(this.gboxFileSystemVersion);
         this.Name = "FileSystemVersionPg";
         this.gboxFileSystemVersion.ResumeLayout(false);
         this.gboxFileSystemVersion.PerformLayout();
         this.ResumeLayout(false);
         this.PerformLayout();

      }
      private IContainer components;
      private System.Windows.Forms.GroupBox gboxFileSystemVersion;
      private System.Windows.Forms.RadioButton radioVMFS5;
      private System.Windows.Forms.RadioButton radioVMFS3;
      private System.Windows.Forms.Label lblVMFS3Note;
      private System.Windows.Forms.Label lblVMFS5Note;
      #endregion Component Designer generated code
   }
}
