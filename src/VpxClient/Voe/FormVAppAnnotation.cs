/*
 * Dialog for editing the annotation of one virtual app. The constructor stores the vApp before
 * InitializeComponent runs. The Load handler copies the vApp's configured annotation into the
 * multiline notes box, and OK writes the box's text back through the EditAnnotation command.
 * Cancel closes through the designer-assigned DialogResult, and the help button opens a fixed help
 * topic.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using QuabeVia.Utils;
using VpxClientCommon.Util;
using VmomiSupport;
using static VpxClient.Common.UiCommands;
using VpxClient.Common.Localization;


namespace VpxClient.Voe
{
   /// <summary>
   /// Summary description for FormVAppAnnotation.
   /// </summary>
   public partial class FormVAppAnnotation : Form
   {
      private Vmomi.VirtualApp mVApp;

      public FormVAppAnnotation( Vmomi.VirtualApp vApp )
      {
         //
         // Required for Windows Form Designer support
         //
         mVApp = vApp;
         InitializeComponent();
      }

      /// <summary>
      // Clean up any resources being used.
      /// </summary>
      protected override void Dispose( bool disposing )
      {
         if ( disposing ) {
            if ( components != null ) {
               components.Dispose();
            }
         }
         base.Dispose( disposing );
      }

      /// <summary>
      /// A null annotation gives an empty box. Any failure while reading the config is swallowed,
      /// so the dialog still opens and the box keeps whatever text it had.
      /// </summary>
      private void FormVAppAnnotation_Load( object sender, EventArgs e )
      {
         try {
            Vmomi.VApp.VAppConfigInfo vAppConfig = mVApp.GetVAppConfig();
            if ( vAppConfig.Annotation != null ) {
               // The stored annotation is passed through StringOps.ToCrLf before it is shown in
               // the box.
               mNotes.Text = StringOps.ToCrLf( vAppConfig.Annotation );
            }
            else {
               mNotes.Text = "";
            }
         }
         catch {
            // Nothing to do...
         }
      }

      /// <summary>
      /// Close runs in finally, so the dialog closes after both a successful edit and a shown
      /// error. After a failure, the text the user typed is not kept anywhere.
      /// </summary>
      private void mButtonOk_Click( object sender, EventArgs e )
      {
         try {
            VpxClient.Common.UiCommands.VirtualApp.EditAnnotation( mVApp, mNotes.Text );
         }
         catch ( Exception ex ) {
            Dialogs.ShowException( ex, Resource.GetString( "Common.Util.Error" ) );
         }
         finally {
            Close();
         }
      }

      private void mHelpBtn_Click( object sender, EventArgs e )
      {
         VmHelp.ShowHTMLHelp( "IDH_VSERVICE_ANNOTATION" );
      }
   }
}
