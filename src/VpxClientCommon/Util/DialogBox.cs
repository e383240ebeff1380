/*
 * Builds a message box form from an icon, a button set and a message; ShowHintDialog decides
 * whether to show it at all. ShowHintDialog first looks for a kept answer under the registry key,
 * then checks whether popups are enabled, and only then creates the dialog. After the dialog
 * closes, the answer is stored if the user checked the box. The constructor lays out the icon, the
 * wrapped message, the optional check box and a right-aligned row of buttons, using ResultsOf,
 * DefaultIndex, ButtonText and SystemIconOf. The other static methods only forward to Dialogs.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using QuabeVia.Utils;

namespace VpxClientCommon.Util
{
   /// <summary>
   /// Message boxes of the client with their texts given. A hint dialog offers a check box with
   /// which the user keeps the answer: it is kept among the settings of the user interface under
   /// the dialog's registry key (as the given default response, else as the button pressed), and
   /// later calls return it without showing the dialog. With message boxes off (the -m option) the
   /// default button's answer is returned.
   /// </summary>
   public class DialogBox : Form
   {
      private static readonly StringResourceRepository sStrings =
         new StringResourceRepository("VpxClient.vpxClientStrings", typeof(DialogBox).Assembly);

      private const int PADDING = 12;
      private const int MESSAGE_WIDTH = 380;

      /// <summary>
      /// The check box is always created, but it is added to the form only when saving is allowed.
      /// </summary>
      private readonly CheckBox mChbSaveResponse;

      private DialogBox(MessageBoxIcon icon, MessageBoxButtons buttons, MessageBoxDefaultButton defaultButton,
                        string message, string caption, bool allowSaveResponse)
      {
         Text = caption ?? string.Empty;
         FormBorderStyle = FormBorderStyle.FixedDialog;
         MaximizeBox = false;
         MinimizeBox = false;
         ShowInTaskbar = false;
         StartPosition = FormStartPosition.CenterParent;
         AutoScaleMode = AutoScaleMode.Font;

         int x = PADDING;
         Icon systemIcon = SystemIconOf(icon);
         if (systemIcon != null)
         {
            PictureBox picture = new PictureBox();
            picture.Image = systemIcon.ToBitmap();
            picture.SizeMode = PictureBoxSizeMode.AutoSize;
            picture.Location = new Point(PADDING, PADDING);
            Controls.Add(picture);
            // With an icon the message starts after the 32-pixel icon and a gap, at x = 56;
            // without one it starts at 12.
            x += 32 + PADDING;
         }

         Label label = new Label();
         label.Name = "mLabelMessage";
         label.Text = message ?? string.Empty;
         label.Location = new Point(x, PADDING);
         // A zero maximum height lets the label grow downward while it wraps at 380 pixels.
         label.MaximumSize = new Size(MESSAGE_WIDTH, 0);
         label.AutoSize = true;
         Controls.Add(label);
         // The message area is at least as tall as the 32-pixel icon.
         int y = PADDING + Math.Max(32, label.PreferredHeight) + PADDING;

         mChbSaveResponse = new CheckBox();
         mChbSaveResponse.Name = "mChbSaveResponse";
         mChbSaveResponse.Text = sStrings.GetString("Common.Controls.DialogBox.HintText.ShowMessage");
         mChbSaveResponse.AutoSize = true;
         mChbSaveResponse.Location = new Point(x, y);
         mChbSaveResponse.Visible = allowSaveResponse;
         if (allowSaveResponse)
         {
            Controls.Add(mChbSaveResponse);
            y += mChbSaveResponse.PreferredSize.Height + PADDING;
         }

         DialogResult[] results = ResultsOf(buttons);
         // Buttons are 80 pixels apart, and the row is right-aligned to the wider of the message's
         // right edge and 240 pixels. Example: x 56 and a 300-pixel message give right 356, so two
         // buttons sit at 196 and 276.
         int right = Math.Max(x + label.PreferredWidth, 3 * 80);
         int buttonX = right - results.Length * 80;
         for (int i = 0; i < results.Length; i++)
         {
            Button button = new Button();
            button.DialogResult = results[i];
            button.Text = ButtonText(results[i]);
            button.Size = new Size(75, 23);
            button.Location = new Point(buttonX + i * 80, y);
            Controls.Add(button);
            // Enter presses the default button, which also gets focus.
            if (i == DefaultIndex(defaultButton, results.Length))
            {
               AcceptButton = button;
               ActiveControl = button;
            }
            // Escape maps to Cancel, or to OK when OK is the only button.
            if (results[i] == DialogResult.Cancel || (results.Length == 1 && results[i] == DialogResult.OK))
            {
               CancelButton = button;
            }
         }
         // Width 368 in the example above; the height fits the 23-pixel button row.
         ClientSize = new Size(right + PADDING, y + 23 + PADDING);
      }

      private bool SaveResponse
      {
         get { return mChbSaveResponse.Visible && mChbSaveResponse.Checked; }
      }

      #region Static functions

      public static DialogResult ShowError(string message, string caption)
      {
         // Forwards to Dialogs, which decides how the error is shown.
         return Dialogs.ShowError(message, caption);
      }

      public static DialogResult ShowException(Exception e)
      {
         return Dialogs.ShowException(e);
      }

      public static DialogResult ShowDialog(MessageBoxIcon icon, MessageBoxButtons buttons, MessageBoxDefaultButton defaultButton,
                                            string message, string caption)
      {
         // Forwards with no owner window.
         return Dialogs.Show(null, message, caption, buttons, icon, defaultButton);
      }

      /// <summary>
      /// A dialog whose answer the user may keep (under registryKey); defaultResponse, unless None,
      /// is the answer kept whatever the button pressed.
      /// </summary>
      public static DialogResult ShowHintDialog(MessageBoxIcon icon, MessageBoxButtons buttons, MessageBoxDefaultButton defaultButton,
                                                string message, string caption, string registryKey, DialogResult defaultResponse)
      {
         return ShowHintDialog(icon, buttons, defaultButton, message, caption, registryKey, defaultResponse, true);
      }

      public static DialogResult ShowHintDialog(MessageBoxIcon icon, MessageBoxButtons buttons, MessageBoxDefaultButton defaultButton,
                                                string message, string caption, string registryKey, DialogResult defaultResponse,
                                                bool allowSaveResponse)
      {
         string saved = null;
         // With no key, nothing is read or saved.
         if (!string.IsNullOrEmpty(registryKey))
         {
            RegKey.GetProp(RegKey.ClientKeys.PREFERENCES_UI_SAVEDRESPONSES, registryKey, ref saved);
         }
         DialogResult savedResult;
         // The kept text is parsed case-insensitively; a kept None, or text that does not parse,
         // is ignored and the dialog is shown.
         if (saved != null && Enum.TryParse(saved, true, out savedResult) && savedResult != DialogResult.None)
         {
            return savedResult;
         }
         // With popups off, the message is only traced and the default button's answer is
         // returned; nothing is kept.
         if (!Dialogs.PopupMessagesEnabled)
         {
            Log.Trace(message, caption);
            return Dialogs.DefaultAnswer(buttons, defaultButton);
         }
         using (DialogBox dlg = new DialogBox(icon, buttons, defaultButton, message, caption,
                                              allowSaveResponse && !string.IsNullOrEmpty(registryKey)))
         {
            // ShowDialog blocks until a button or Escape closes the form; the using disposes it
            // afterwards.
            DialogResult result = dlg.ShowDialog();
            if (dlg.SaveResponse)
            {
               // Example: with YesNo and defaultResponse Yes, the user checks the box and presses
               // No. No is returned now, but Yes is kept, and later calls return Yes without
               // showing the dialog.
               DialogResult kept = defaultResponse == DialogResult.None ? result : defaultResponse;
               RegKey.SaveProp(RegKey.ClientKeys.PREFERENCES_UI_SAVEDRESPONSES, registryKey, kept.ToString());
            }
            return result;
         }
      }

      #endregion

      private static DialogResult[] ResultsOf(MessageBoxButtons buttons)
      {
         switch (buttons)
         {
            case MessageBoxButtons.OKCancel: return new[] { DialogResult.OK, DialogResult.Cancel };
            case MessageBoxButtons.AbortRetryIgnore: return new[] { DialogResult.Abort, DialogResult.Retry, DialogResult.Ignore };
            case MessageBoxButtons.YesNoCancel: return new[] { DialogResult.Yes, DialogResult.No, DialogResult.Cancel };
            case MessageBoxButtons.YesNo: return new[] { DialogResult.Yes, DialogResult.No };
            case MessageBoxButtons.RetryCancel: return new[] { DialogResult.Retry, DialogResult.Cancel };
            // OK, and any value not listed, gives a single OK button.
            default: return new[] { DialogResult.OK };
         }
      }

      private static int DefaultIndex(MessageBoxDefaultButton defaultButton, int count)
      {
         // Example: Button3 with only two buttons gives min(2, 1) = 1, the last button.
         int index = defaultButton == MessageBoxDefaultButton.Button3 ? 2 : defaultButton == MessageBoxDefaultButton.Button2 ? 1 : 0;
         return Math.Min(index, count - 1);
      }

      private static string ButtonText(DialogResult result)
      {
         switch (result)
         {
            case DialogResult.Cancel: return sStrings.GetString("Common.Controls.DialogBox.Cancel");
            case DialogResult.Abort: return sStrings.GetString("Common.Controls.DialogBox.Abort");
            case DialogResult.Retry: return sStrings.GetString("Common.Controls.DialogBox.Retry");
            case DialogResult.Ignore: return sStrings.GetString("Common.Controls.DialogBox.Ignore");
            case DialogResult.Yes: return sStrings.GetString("Common.Controls.DialogBox.Yes");
            case DialogResult.No: return sStrings.GetString("Common.Controls.DialogBox.No");
            default: return sStrings.GetString("Common.Controls.DialogBox.Ok");
         }
      }

      private static Icon SystemIconOf(MessageBoxIcon icon)
      {
         switch (icon)
         {
            case MessageBoxIcon.Error: return SystemIcons.Error;
            case MessageBoxIcon.Warning: return SystemIcons.Warning;
            case MessageBoxIcon.Question: return SystemIcons.Question;
            case MessageBoxIcon.Information: return SystemIcons.Information;
            // Other icons, such as None, give no picture.
            default: return null;
         }
      }
   }
}
