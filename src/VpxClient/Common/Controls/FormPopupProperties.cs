using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace VpxClient.Common.Controls {
   /// <summary>
   /// A popup of properties: rows of headings, name and value pairs and messages, one under
   /// the other in the order they are added, the popup growing to hold them. A row added under
   /// a key (a loading indicator, an inserted heading or warning) can later have rows inserted
   /// after it, or be removed.
   /// </summary>
   public class FormPopupProperties : FormPopup {
      protected TableLayoutPanel mContentPanel;

      /// <summary>
      /// The row the popup's rows are measured by: the names take its NameWidth, a wrapped value
      /// the rest of its Width.
      /// </summary>
      protected VpxClient.HostConfig.ConfigSummaryRow mTemplateSummaryRow = new VpxClient.HostConfig.ConfigSummaryRow();

      private readonly List<Control[]> mRows = new List<Control[]>();
      private readonly Dictionary<string, Control[]> mKeyedRows = new Dictionary<string, Control[]>();
      private int mNextKey;

      public FormPopupProperties() {
         Init();
      }

      public FormPopupProperties(Control invokedFromControl) : base(invokedFromControl) {
         Init();
      }

      public FormPopupProperties(Point desiredDesktopLocation) : base(desiredDesktopLocation) {
         Init();
      }

      private void Init() {
         mContentPanel = new TableLayoutPanel();
         mContentPanel.SuspendLayout();
         mContentPanel.ColumnCount = 2;
         mContentPanel.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
         mContentPanel.ColumnStyles.Add(new ColumnStyle(SizeType.AutoSize));
         mContentPanel.AutoSize = true;
         mContentPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
         mContentPanel.Dock = DockStyle.Fill;
         mContentPanel.Padding = new Padding(6);
         mContentPanel.BackColor = SystemColors.Window;
         AutoSize = true;
         AutoSizeMode = AutoSizeMode.GrowAndShrink;
         Controls.Add(mContentPanel);
      }

      protected void AddHeading(string text) {
         AddRow(Heading(text));
      }

      /// <summary>
      /// A value on a row of its own, across both columns.
      /// </summary>
      protected void AddProperty(string value) {
         AddRow(Line(value, null));
      }

      protected void AddProperty(string name, string value) {
         AddRow(Line(name, null), Line(value, null));
      }

      /// <summary>
      /// A name and value whose value is marked with the warning sign when warn (as a value
      /// the server has not applied yet).
      /// </summary>
      protected void AddProperty(string name, string value, bool warn) {
         AddRow(Line(name, null), Line(value, warn ? SystemIcons.Warning : null));
      }

      /// <summary>
      /// A name and a value that wraps within the row's width.
      /// </summary>
      protected void AddWrappedValue(string name, string value) {
         Label valueLabel = Line(value, null);
         valueLabel.MaximumSize = new Size(Math.Max(1, mTemplateSummaryRow.Width - mTemplateSummaryRow.NameWidth), 0);
         AddRow(Line(name, null), valueLabel);
      }

      protected void AddMessage(string text) {
         AddRow(Line(text, null));
      }

      protected void AddWarningMessage(string text) {
         AddRow(Line(text, SystemIcons.Warning));
      }

      protected void AddInfoMessage(string text) {
         AddRow(Line(text, SystemIcons.Information));
      }

      /// <summary>
      /// A row telling that something is being read, with a running bar under its text when
      /// animated; the key it stands under is returned.
      /// </summary>
      protected string AddLoadingIndicator(string keyPrefix, string text, bool animated) {
         Control row = Line(text, null);
         if (animated) {
            FlowLayoutPanel panel = new FlowLayoutPanel();
            panel.FlowDirection = FlowDirection.TopDown;
            panel.AutoSize = true;
            panel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            panel.Controls.Add(row);
            ProgressBar bar = new ProgressBar();
            bar.Style = ProgressBarStyle.Marquee;
            bar.Height = 10;
            panel.Controls.Add(bar);
            row = panel;
         }
         Control[] cells = new Control[] { row };
         mRows.Add(cells);
         return Keep(keyPrefix, cells);
      }

      /// <summary>
      /// A heading right after the row of the key (at the end when there is none); the key of the
      /// new row is returned.
      /// </summary>
      protected string InsertHeading(string keyPrefix, string afterKey, string text) {
         return Insert(keyPrefix, afterKey, new Control[] { Heading(text) });
      }

      protected string InsertWarningMessage(string keyPrefix, string afterKey, string text) {
         return Insert(keyPrefix, afterKey, new Control[] { Line(text, SystemIcons.Warning) });
      }

      protected void RemoveControl(string key) {
         Control[] cells;
         if (key == null || !mKeyedRows.TryGetValue(key, out cells)) {
            return;
         }
         mKeyedRows.Remove(key);
         mRows.Remove(cells);
         foreach (Control c in cells) {
            c.Dispose();
         }
         Relayout();
      }

      private string Insert(string keyPrefix, string afterKey, Control[] cells) {
         Control[] after;
         int index = afterKey != null && mKeyedRows.TryGetValue(afterKey, out after)
            ? mRows.IndexOf(after) + 1 : mRows.Count;
         mRows.Insert(index, cells);
         return Keep(keyPrefix, cells);
      }

      private string Keep(string keyPrefix, Control[] cells) {
         string key = keyPrefix + "." + (mNextKey++);
         mKeyedRows[key] = cells;
         Relayout();
         return key;
      }

      private void AddRow(params Control[] cells) {
         mRows.Add(cells);
         Relayout();
      }

      /// <summary>
      /// Lays the rows out again: each on its own table row, a single cell across both columns.
      /// </summary>
      private void Relayout() {
         mContentPanel.SuspendLayout();
         mContentPanel.Controls.Clear();
         mContentPanel.RowStyles.Clear();
         mContentPanel.RowCount = mRows.Count;
         for (int row = 0; row < mRows.Count; row++) {
            mContentPanel.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            Control[] cells = mRows[row];
            for (int col = 0; col < cells.Length; col++) {
               mContentPanel.Controls.Add(cells[col], col, row);
            }
            if (cells.Length == 1) {
               mContentPanel.SetColumnSpan(cells[0], 2);
            } else {
               cells[0].MinimumSize = new Size(mTemplateSummaryRow.NameWidth, 0);
            }
         }
         mContentPanel.ResumeLayout(true);
      }

      private Label Heading(string text) {
         Label label = Line(text, null);
         label.Font = new Font(Font, FontStyle.Bold);
         label.Margin = new Padding(3, 8, 3, 3);
         return label;
      }

      private Label Line(string text, Icon icon) {
         Label label = new Label();
         label.AutoSize = true;
         label.MaximumSize = new Size(400, 0);
         label.Text = text ?? string.Empty;
         if (icon != null) {
            label.Image = new Bitmap(icon.ToBitmap(), 16, 16);
            label.ImageAlign = ContentAlignment.MiddleLeft;
            label.TextAlign = ContentAlignment.MiddleLeft;
            label.Padding = new Padding(20, 2, 0, 2);
         }
         return label;
      }
   }
}
