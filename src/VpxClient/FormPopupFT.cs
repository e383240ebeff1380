/*
 * Shows a popup whose header comes from resources and whose body is a read-only rich text box. A
 * release feature flag decides what the box holds: the caller's lines, each with a dash prefix, or
 * a fixed set of localized lines. After the text is set, the constructor measures it against the
 * form's client width minus the vertical scrollbar width. It then sizes the text box to the
 * measured size plus a small padding.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using EvteTo.Vim.Ui.Framework;
using VpxClient.Common;
using VpxClient.Common.Controls;
using VpxClient.Common.Localization;
using VpxClient.Common.Util;

namespace VpxClient
{
   public class FormPopupFT : FormPopup
   {
      /// <summary>
      /// Added to both the measured width and the measured height, so a measured 200x48 box becomes
      /// 205x53.
      /// </summary>
      private const int PADDING = 5;
      /// <summary>
      /// Put before each caller-supplied line, so "X" is shown as "- X".
      /// </summary>
      private const string PREFIX = "- ";

      private IContainer components;
      private RichTextBox mRtbMessage;

      /// <summary>
      /// The parameterless constructor only builds the controls; it sets no header text, message or
      /// size.
      /// </summary>
      public FormPopupFT()
      {
         InitializeComponent();
      }

      public FormPopupFT(Control invokedFromControl, List<string> texts)
         : base(invokedFromControl)
      {
         InitializeComponent();

         HeaderText = Resource.GetString("FormPopupFT.Requirements.Title");

         if (ReleaseFeatures.ShowRealFtConfigIssues)
         {
            mRtbMessage.Text = PrepareText(texts);
         }
         else
         {
            mRtbMessage.Text = GetStaticText();
         }

         // Must run after Text is assigned, because the size is measured from the text box's
         // current text.
         SetMessageSize();
      }

      private string PrepareText(List<string> texts)
      {
         // A null or empty list gives an empty message rather than an exception.
         if (texts == null || texts.Count == 0)
            return "";

         var sb = new StringBuilder();

         foreach (string text in texts)
         {
            // AppendLine adds a line break after every item, so the text always ends with a
            // trailing newline.
            sb.AppendLine(PREFIX + text);
         }

         return sb.ToString();
      }

      private void SetMessageSize()
      {
         int maxWidth = ClientSize.Width;

         //substract scrollbar width in order to avoid text trucation.
         maxWidth -=  SystemInformation.VerticalScrollBarWidth;

         var size = MeasureString(mRtbMessage.Text, maxWidth);
         
         size.Width += PADDING;
         size.Height += PADDING;

         mRtbMessage.Size = size;
      }

      /// <summary>
      /// Wraps the text at maxWidth using the text box font and rounds each fractional dimension
      /// up, so 120.3 x 41.1 becomes 121 x 42; the Graphics object is disposed before returning.
      /// </summary>
      private Size MeasureString(string str, int maxWidth)
      {
         Graphics g = CreateGraphics();
         SizeF sizeF = g.MeasureString(str, mRtbMessage.Font, maxWidth);

         g.Dispose();

         return new Size((int)Math.Ceiling(sizeF.Width), (int)Math.Ceiling(sizeF.Height));
      }

      /// <summary>
      /// Joins ten localized resource strings in a fixed order, each on its own line.
      /// </summary>
      private string GetStaticText()
      {
         StringBuilder sb = new StringBuilder();

         sb.AppendLine(Resource.GetString("FormPopupFT.Requirements.First"));
         sb.AppendLine(Resource.GetString("FormPopupFT.Requirements.First.Sub1"));
         sb.AppendLine(Resource.GetString("FormPopupFT.Requirements.First.Sub2"));
         sb.AppendLine(Resource.GetString("FormPopupFT.Requirements.First.Sub3"));
         sb.AppendLine(Resource.GetString("FormPopupFT.Requirements.First.Sub4"));
         sb.AppendLine(Resource.GetString("FormPopupFT.Requirements.First.Sub5"));
         sb.AppendLine(Resource.GetString("FormPopupFT.Requirements.Second"));
         sb.AppendLine(Resource.GetString("FormPopupFT.Requirements.Third"));
         sb.AppendLine(Resource.GetString("FormPopupFT.Requirements.Forth"));
         sb.AppendLine(Resource.GetString("FormPopupFT.Requirements.Fifth"));

         return sb.ToString();
      }

      protected override void Dispose(bool disposing)
      {
         if (disposing && (components != null))
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      #region Component Designer generated code

      /// <summary>
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormPopupFT));
         this.mRtbMessage = new System.Windows.Forms.RichTextBox();
         this.SuspendLayout();
         // 
         // mRtbMessage
         // 
         this.mRtbMessage.BackColor = System.Drawing.Color.White;
         this.mRtbMessage.BorderStyle = System.Windows.Forms.BorderStyle.None;
         this.mRtbMessage.Cursor = System.Windows.Forms.Cursors.Default;
         resources.ApplyResources(this.mRtbMessage, "mRtbMessage");
         this.mRtbMessage.Name = "mRtbMessage";
         this.mRtbMessage.ReadOnly = true;
         this.mRtbMessage.TabStop = false;
         // 
         // FormPopupFT
         // 
         resources.ApplyResources(this, "$this");
         this.Controls.Add(this.mRtbMessage);
         this.Name = "FormPopupFT";
         this.ResumeLayout(false);

      }

      #endregion
   }
}
