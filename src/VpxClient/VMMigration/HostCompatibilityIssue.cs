/*
 * Shows one host's name and icon with a stacked list of compatibility issues below it, each an
 * error or warning icon beside a wrapped text label. The constructor builds the designer controls,
 * loads the three icons in the order the Images constants expect, and sets a layout cursor just
 * below the host name. AddIssue places a new icon and label pair at that cursor and moves it down
 * past the label. OnResize lays all pairs out again at the new width. It relies on Controls
 * holding the host name label and host icon first, followed by picture and label pairs in the
 * order AddIssue adds them.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using VpxClient.Common.Localization;
using VpxClientCommon.Util;
using EvteTo.CustomControls;
using Vmomi;
using QuabeVia;
using Vmomi.Vm;
using Vmomi.Vm.Check;
using VpxClientCommon.WizardFramework;
using System.Resources;

namespace VpxClient.VMMigration
{
   public class HostCompatibilityIssue : UserControl
   {
      #region Data Members
      private const int LEFT_INDENT = 12;
      private const int H_MARGIN = 4;
      private const int V_MARGIN = 4;

      /// <summary>
      /// Where the next issue icon goes: x stays fixed after the constructor, and y moves down with
      /// each issue placed.
      /// </summary>
      private int x, y;

      private System.ComponentModel.IContainer components;
      private PictureBox mPictHostIcon;
      private ImageList mImageList;
      private LabelEx mLabelHostName;
      #endregion

      #region Ctor
      public HostCompatibilityIssue()
      {
         InitializeComponent();
         InitImages();

         // Issue icons sit 12 px right of the host icon's left edge, and the first starts 4 px
         // below the host name label.
         x = mPictHostIcon.Left + LEFT_INDENT;
         y = mLabelHostName.Bottom + H_MARGIN;
      }
      #endregion

      #region Private Methods
      /// <summary>
      /// The order of the Add calls sets each image's index and must match Images: error 0, warning
      /// 1, host 2.
      /// </summary>
      private void InitImages()
      {
         mImageList.Images.Add( Resource.GetImage( "icons/error" ) );
         mImageList.Images.Add( Resource.GetImage( "icons/warning" ) );
         mImageList.Images.Add( Resource.GetImage( "icons/host" ) );

         mPictHostIcon.Image = mImageList.Images[Images.Host];
      }

      /// <summary>
      /// The label is as wide as given and as high as its text wrapped to that width, measured.
      /// </summary>
      private static void SizeIssueLabel( Label label, int width )
      {
         using( Graphics g = label.CreateGraphics() )
         {
            SizeF textSize = g.MeasureString( label.Text, label.Font, width );
            label.Size = new Size( width, (int)Math.Ceiling( textSize.Height ) );
         }
      }
      #endregion

      #region public Methods
      public void SetHostName( string name )
      {
         mLabelHostName.Text = name;
      }

      public void AddIssue( MethodFault issue, bool isError )
      {
         PictureBox pictError = new PictureBox();
         pictError.Size = new Size( 16, 16 );
         pictError.Location = new Point( x, y );
         if( isError )
            pictError.Image = mImageList.Images[Images.Error];
         else
            pictError.Image = mImageList.Images[Images.Warning];
         
         Label labelIssue = new Label();
         labelIssue.Location = new Point( pictError.Right + H_MARGIN, pictError.Top );
         labelIssue.Text = FaultParser.GetFullText( issue );

         // Both controls are added while layout is suspended, so they are positioned as one
         // change.
         SuspendLayout();
         Controls.Add( pictError );
         Controls.Add( labelIssue );
         // Wraps the label to the control's width, less 8 pixels on the right. For example, width
         // 300 with the icon's right edge at 40 gives a width of 252.
         SizeIssueLabel( labelIssue, Width - (pictError.Right + 8 ) );
         // Because the label was sized to its wrapped height, a multi-line issue pushes the next
         // one down by its full height plus 4 px.
         y = labelIssue.Bottom + H_MARGIN;

         ResumeLayout();
      }
      #endregion

      #region Event Handlers
      protected override void OnResize( EventArgs e )
      {
         base.OnResize( e );
         SuspendLayout();
         // The host name label keeps the control's width, less 8 px right of the host icon.
         mLabelHostName.Size = new Size( Width -  (mPictHostIcon.Right + 8), mLabelHostName.Height );

         int relocate_y = mLabelHostName.Bottom + H_MARGIN;
         // Indexes 0 and 1 are the host name label and host icon added by InitializeComponent, so
         // pairs start at 2, each a picture then a label.
         for( int i = 2;  i < Controls.Count; i += 2 )
         {
            PictureBox p = Controls[i] as PictureBox;
            Label l = Controls[i+1] as Label;
            VpxDebug.Assert( p != null && l != null );
            // Layout stops at the first pair whose controls are not a picture and a label.
            if( p == null || l == null )
               break;

            p.Location = new Point( p.Location.X, relocate_y );
            l.Location = new Point( p.Right + H_MARGIN, relocate_y );
            // A new width can change how the text wraps, so the label is measured again before the
            // next pair is placed below it.
            SizeIssueLabel( l, Width - (p.Right + 8 ) );

            relocate_y = l.Bottom + H_MARGIN;
            // Keeps the cursor below the last issue laid out, so a later AddIssue continues from
            // there.
            y = l.Bottom + H_MARGIN;
         }
         ResumeLayout();
      }
      #endregion

      #region Windows Forms Code
      /// <summary> 
      /// Clean up any resources being used.
      /// </summary>
      protected override void Dispose( bool disposing )
      {
         if( disposing && components != null )
         {
            components.Dispose();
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
         this.components = new System.ComponentModel.Container();
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(HostCompatibilityIssue));
         this.mPictHostIcon = new System.Windows.Forms.PictureBox();
         this.mImageList = new System.Windows.Forms.ImageList(this.components);
         this.mLabelHostName = new EvteTo.CustomControls.LabelEx();
         ((System.ComponentModel.ISupportInitialize)(this.mPictHostIcon)).BeginInit();
         this.SuspendLayout();
         // 
         // mPictHostIcon
         // 
         resources.ApplyResources(this.mPictHostIcon, "mPictHostIcon");
         this.mPictHostIcon.Name = "mPictHostIcon";
         this.mPictHostIcon.TabStop = false;
         // 
         // mImageList
         // 
         this.mImageList.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
         resources.ApplyResources(this.mImageList, "mImageList");
         this.mImageList.TransparentColor = System.Drawing.Color.Transparent;
         // 
         // mLabelHostName
         // 
         resources.ApplyResources(this.mLabelHostName, "mLabelHostName");
         this.mLabelHostName.AntiAliasedText = false;
         this.mLabelHostName.AutoEllipsis = true;
         this.mLabelHostName.Name = "mLabelHostName";
         // 
         // HostCompatibilityIssue
         // 
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
         resources.ApplyResources(this, "$this");
         this.Controls.Add(this.mLabelHostName);
         this.Controls.Add(this.mPictHostIcon);
         this.Name = "HostCompatibilityIssue";
         ((System.ComponentModel.ISupportInitialize)(this.mPictHostIcon)).EndInit();
         this.ResumeLayout(false);

      }
      #endregion
      #endregion


   }

   /// <summary>
   /// Indexes into mImageList, fixed by the order InitImages adds the icons.
   /// </summary>
   internal class Images
   {
      public const int Error = 0;
      public const int Warning = 1;
      public const int Host = 2;
   }
}
