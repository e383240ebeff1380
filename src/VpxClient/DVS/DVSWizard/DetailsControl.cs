using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace VpxClient.DVS.DVSWizard
{
   /// <summary>
   /// The details pane of the switch wizard's adapter pages: sections of a bold heading and
   /// name/value rows, one below the other, in the order added; a header section starts with a
   /// larger heading, a separator is a line between sections. Between BeginUpdate and EndUpdate
   /// the pane is laid out once.
   /// </summary>
   public class DetailsControl : UserControl
   {
      private readonly TableLayoutPanel mTable = new TableLayoutPanel();
      private int mUpdateCount;
      private bool mHeaderSection;

      /// <summary>
      /// Raised when the status image of a row (AddNameValue with an image) is clicked.
      /// </summary>
      public event EventHandler<StatusImageClickEventArgs> StatusImageClick;

      public DetailsControl()
      {
         BackColor = SystemColors.Window;
         mTable.Dock = DockStyle.Top;
         mTable.AutoSize = true;
         mTable.ColumnCount = 2;
         mTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(SizeType.AutoSize));
         mTable.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(SizeType.Percent, 100F));
         AutoScroll = true;
         Controls.Add(mTable);
      }

      public void BeginUpdate()
      {
         if (mUpdateCount++ == 0)
         {
            mTable.SuspendLayout();
         }
      }

      public void EndUpdate()
      {
         if (mUpdateCount > 0 && --mUpdateCount == 0)
         {
            mTable.ResumeLayout(true);
         }
      }

      public void ClearDetails()
      {
         foreach (Control c in mTable.Controls)
         {
            c.Dispose();
         }
         mTable.Controls.Clear();
         mTable.RowStyles.Clear();
         mTable.RowCount = 0;
      }

      /// <summary>
      /// Starts the section that describes the object itself: its heading is the larger one.
      /// </summary>
      public void AddHeaderSection()
      {
         mHeaderSection = true;
      }

      /// <summary>
      /// Starts a section (of an adapter, a port group …) below the previous ones.
      /// </summary>
      public void AddSection()
      {
         mHeaderSection = false;
         if (mTable.RowCount > 0)
         {
            AddRow(Spacer(6), null);
         }
      }

      public void AddHeading(string text)
      {
         Label heading = NewLabel(text);
         heading.Font = new Font(Font.FontFamily, mHeaderSection ? Font.Size + 2 : Font.Size, FontStyle.Bold);
         AddRow(heading, null);
      }

      public void AddNameValue(string name, string value)
      {
         AddRow(NewLabel(name), NewLabel(value));
      }

      /// <summary>
      /// A name and value with a status image before the value (named key, holding tag, showing
      /// cursor); a click on the image raises StatusImageClick.
      /// </summary>
      public void AddNameValue(string name, string value, string key, Image image, object tag, Cursor cursor)
      {
         FlowLayoutPanel valuePanel = new FlowLayoutPanel();
         valuePanel.AutoSize = true;
         valuePanel.WrapContents = false;
         valuePanel.Margin = Padding.Empty;
         if (image != null)
         {
            PictureBox picture = new PictureBox();
            picture.Name = key;
            picture.Image = image;
            picture.Tag = tag;
            picture.Cursor = cursor ?? Cursors.Default;
            picture.SizeMode = PictureBoxSizeMode.AutoSize;
            picture.Click += delegate
            {
               if (StatusImageClick != null)
               {
                  StatusImageClick(this, new StatusImageClickEventArgs(picture));
               }
            };
            valuePanel.Controls.Add(picture);
         }
         valuePanel.Controls.Add(NewLabel(value));
         AddRow(NewLabel(name), valuePanel);
      }

      /// <summary>
      /// A message across the pane, after the icon of its type (none for a neutral one).
      /// </summary>
      public void AddMessage(string text, VpxClient.Common.Controls.MessageType type)
      {
         Label message = NewLabel(text);
         string icon = type == VpxClient.Common.Controls.MessageType.Warning ? "icons/warning"
            : type == VpxClient.Common.Controls.MessageType.Error ? "icons/error"
            : type == VpxClient.Common.Controls.MessageType.Info ? "icons/info" : null;
         if (icon != null)
         {
            message.Image = VpxClient.Common.Localization.Resource.GetImage(icon);
            message.ImageAlign = ContentAlignment.MiddleLeft;
            message.TextAlign = ContentAlignment.MiddleLeft;
            message.Padding = new Padding(message.Image != null ? message.Image.Width + 2 : 0, 0, 0, 0);
         }
         AddRow(message, null);
      }

      /// <summary>
      /// A name with several values (IPv6 addresses): the first beside the name, the others below.
      /// </summary>
      public void AddIPv6Details(string name, string value, List<string> addresses)
      {
         AddRow(NewLabel(name), NewLabel(string.IsNullOrEmpty(value) && addresses.Count > 0 ? addresses[0] : value));
         for (int i = string.IsNullOrEmpty(value) ? 1 : 0; i < addresses.Count; i++)
         {
            AddRow(NewLabel(string.Empty), NewLabel(addresses[i]));
         }
      }

      public void AddSeparator()
      {
         Label line = new Label();
         line.BorderStyle = BorderStyle.Fixed3D;
         line.Height = 2;
         line.Dock = DockStyle.Fill;
         line.Margin = new Padding(0, 4, 0, 4);
         AddRow(line, null);
      }

      private static Label NewLabel(string text)
      {
         Label label = new Label();
         label.Text = text ?? string.Empty;
         label.AutoSize = true;
         label.UseMnemonic = false;
         return label;
      }

      private static Control Spacer(int height)
      {
         Panel spacer = new Panel();
         spacer.Height = height;
         return spacer;
      }

      /// <summary>
      /// A row of the table; a control alone spans both columns.
      /// </summary>
      private void AddRow(Control name, Control value)
      {
         int row = mTable.RowCount++;
         mTable.RowStyles.Add(new RowStyle(SizeType.AutoSize));
         mTable.Controls.Add(name, 0, row);
         if (value == null)
         {
            mTable.SetColumnSpan(name, 2);
         }
         else
         {
            mTable.Controls.Add(value, 1, row);
         }
      }
   }
}
