/*
 * A Windows Forms control that shows a read-only text summary of one license: the edition, an
 * optional assignment note, the key, the expiration and the feature lists. Initialize or a change
 * to IsHostConnection rebuilds the text into a borderless text box that sits inside a panel, then
 * invalidates the control. Each time the panel paints, its height is set to fit the measured text.
 * When FixedHeight is false, the control's own height follows, adding the top and bottom offsets.
 * Resizing the control invalidates it, so the panel is measured again.
 */
namespace VpxClient.Licensing
{
   using System;
   using System.Drawing;
   using System.Text;
   using System.Windows.Forms;

   using VpxClient.Common.Localization;
   using VpxClient.Licensing.InMemoryModel;

   using Vmomi.Host;

   public class LicenseInfoControl : UserControl
   {
      /// <summary>
      /// Both vertical setters recompute the panel's top and height from the current pair of
      /// offsets, so the order of setting doesn't matter; e.g. Height 200, TopOffset 10 and
      /// BottomOffset 20 give a panel height of 170.
      /// </summary>
      public int BottomOffset
      {
         get { return mBottomOffset; }
         set
         {
            mBottomOffset = value;
            mPanelLicenseInfo.Top = mTopOffset;
            mPanelLicenseInfo.Height = this.Height - mTopOffset - mBottomOffset;
         }
      }
      private int mBottomOffset = 0;
      
      /// <summary>
      /// The width leaves a fixed 10-pixel right margin, e.g. control width 300 and offset 15 give
      /// 275; the width is not recomputed when the control is resized.
      /// </summary>
      public int LeftOffset
      {
         get { return mLeftOffset; }
         set
         {
            mLeftOffset = value;
            mPanelLicenseInfo.Left = mLeftOffset;
            mPanelLicenseInfo.Width = this.Width - mLeftOffset - 10;
         }
      }
      private int mLeftOffset = 0;
      
      public int TopOffset
      {
         get { return mTopOffset; }
         set
         {
            mTopOffset = value;
            mPanelLicenseInfo.Top = mTopOffset;
            mPanelLicenseInfo.Height = this.Height - mTopOffset - mBottomOffset;
         }
      }
      private int mTopOffset = 0;
      
      public LicenseData LicenseData
      {
         get { return mLicenseData; }
      }
      private LicenseData mLicenseData;

      private Summary mSummary;

      private bool mIsHostConnection;

      private System.ComponentModel.IContainer components = null;
      private Panel mPanelLicenseInfo;
      private TextBox mTextBoxLicenseInfo;


      /// <summary>
      /// A null licenseData leaves the text box empty; a null summary drops only the assignment
      /// note on the edition line.
      /// </summary>
      public void Initialize(
         LicenseData licenseData, 
         Summary summary)
      {   
         mLicenseData = licenseData;
         mSummary = summary;

         FormatLicenseInfoText();

         // Need to redraw.
         this.Invalidate( true );
      }

      /// <summary>
      /// The flag is passed to expiration formatting, so changing it rebuilds the text.
      /// </summary>
      public bool IsHostConnection
      {
         get
         {
            return mIsHostConnection;
         }
         set
         {
            mIsHostConnection = value;

            FormatLicenseInfoText(); 

            // Need to redraw.
            this.Invalidate( true );
         }
      }


      private string mLicenseInfoText = "";
      

      /// <summary>
      /// Read only by the panel paint handler; when false the control's height tracks the text.
      /// </summary>
      public bool FixedHeight
      {
         get
         {
            return mFixedHeight;
         }

         set
         {
            mFixedHeight = value;
         }
      }
      private bool mFixedHeight = true;

      public LicenseInfoControl()
      {                  
         InitializeComponent();
      }
      

      /// <summary>
      /// Lines are appended in a fixed order, and optional fields are skipped rather than shown
      /// blank: the key for evaluation licenses, and the expiration when its formatted value is
      /// empty.
      /// </summary>
      private void FormatLicenseInfoText()
      {
         if (mLicenseData == null)
         {
            mLicenseInfoText = "";
         }
         else
         {
            // What time (if any) should we show to the user as the license's expiration time.
            string expirationDate = 
               Util.FormatLicenseExpirationDate(mLicenseData, mIsHostConnection);

            StringBuilder sb = new StringBuilder(); 
            
            // Edition
            sb.AppendFormat( "{0}: {1}", 
               Resource.GetString("Licensing.LicenseInfo.EditionLabel"), 
               mLicenseData.Name );

            // Only append this if we have a summary
            if (mSummary != null) 
            {
               sb.AppendFormat( " {0}", 
                  Util.FormatAssignedLicenseInfo(mLicenseData, mSummary) );
            }

            sb.AppendLine();

            // License Key
            if ( Util.IsEvaluationLicense(mLicenseData) == false )
            {
               sb.AppendFormat( "{0}: {1}",
                  Resource.GetString( "Licensing.LicenseInfo.LicenseKeyLabel" ),
                  mLicenseData.LicenseKey );
               sb.AppendLine();
            }

            if ( String.IsNullOrEmpty(expirationDate) == false )
            {             
               sb.AppendFormat( "{0}: {1}",             
                  Resource.GetString("Licensing.LicenseInfo.ExpirationLabel"), 
                  expirationDate );
               sb.AppendLine();
            }
            
            sb.AppendLine();
            
            // Product features.
            sb.AppendFormat( "{0}: ",
               Resource.GetString("Licensing.LicenseInfo.ProductFeatures") );
            sb.AppendLine();
             
            foreach (var feature in Util.GetLicenseEditionFeatures(mLicenseData, null))
            {
               sb.Append("    ");
               sb.Append(feature);
               sb.AppendLine();
            }

            // Add-on features.
            var addOnFeatures = Util.GetLicenseAddOnFeatures(mLicenseData, null);
            // The add-on heading appears only when at least one add-on feature exists.
            if (addOnFeatures.Length > 0)
            {
               sb.AppendFormat("{0}: ",
                  Resource.GetString("Licensing.LicenseInfo.AddOnFeatures"));
               sb.AppendLine();

               foreach (var feature in Util.GetLicenseAddOnFeatures(mLicenseData, null))
               {
                  sb.Append("    ");
                  sb.Append(feature);
                  sb.AppendLine();
               }
            }

            // Remove leading and trailing line feeds.
            mLicenseInfoText = sb.ToString().Trim( new char[] { '\r', '\n' } );
         }

         // The paint handler measures mLicenseInfoText, so the text box and the measured string
         // must stay the same.
         mTextBoxLicenseInfo.Text = mLicenseInfoText;
         
      }

      
      /// <summary>
      /// The text is measured in the control's font, wrapped to the panel width, with 2 pixels
      /// added as margin. If setting Height changes the size, Resize invalidates again; the next
      /// paint measures the same text and gives the same height, so the layout settles.
      /// </summary>
      private void PanelLicenseInfo_Paint(object sender, PaintEventArgs e)
      {
         // Determine how big the text will be horizontally.
         SizeF sizeF = e.Graphics.MeasureString( mLicenseInfoText, this.Font, mPanelLicenseInfo.Width );

         // Set our height to the size needed to display all of this text.
         mPanelLicenseInfo.Height = (int) (sizeF.Height + 2 );

         // Need this to make the text-box much better looking.
         mTextBoxLicenseInfo.BackColor = mPanelLicenseInfo.BackColor;

         if (mFixedHeight == false)
         {
            this.Height = mPanelLicenseInfo.Height + mBottomOffset + mTopOffset;
         }
      }

      /// <summary>
      /// Passing true also invalidates child controls, so the panel's paint handler runs again.
      /// </summary>
      private void LicenseInfoControl_Resize( object sender, EventArgs e )
      {
         // Redraw the panel in the new size.
         this.Invalidate( true );
      }

      protected override void Dispose( bool disposing )
      {
         if (disposing && components != null)
         {
            components.Dispose();
         }
         base.Dispose( disposing );
      }

      /// <summary>
      /// Positions and sizes come from the form's resources; the paint and resize handlers that
      /// drive the sizing are wired here.
      /// </summary>
      private void InitializeComponent()
      {
         System.ComponentModel.ComponentResourceManager resources = 
            new System.ComponentModel.ComponentResourceManager( typeof(LicenseInfoControl) );
         mPanelLicenseInfo = new Panel();
         mTextBoxLicenseInfo = new TextBox();
         mPanelLicenseInfo.SuspendLayout();
         this.SuspendLayout();
         // 
         // mPanelLicenseInfo
         // 
         resources.ApplyResources( mPanelLicenseInfo, "mPanelLicenseInfo" );
         mPanelLicenseInfo.Controls.Add( mTextBoxLicenseInfo );
         mPanelLicenseInfo.Name = "mPanelLicenseInfo";
         mPanelLicenseInfo.Paint += new PaintEventHandler( PanelLicenseInfo_Paint );
         // 
         // mTextBoxLicenseInfo
         // 
         mTextBoxLicenseInfo.BorderStyle = BorderStyle.None;
         resources.ApplyResources( mTextBoxLicenseInfo, "mTextBoxLicenseInfo" );
         mTextBoxLicenseInfo.Name = "mTextBoxLicenseInfo";
         mTextBoxLicenseInfo.ReadOnly = true;
         // 
         // LicenseInfoControl
         // 
         resources.ApplyResources( this, "$this" );
         this.AutoScaleMode = AutoScaleMode.Font;
         this.Controls.Add( mPanelLicenseInfo );
         this.Name = "LicenseInfoControl";
         this.Resize += new EventHandler( LicenseInfoControl_Resize );
         mPanelLicenseInfo.ResumeLayout( false );
         mPanelLicenseInfo.PerformLayout();
         this.ResumeLayout( false );
      }
   }
}
