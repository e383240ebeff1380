/*
 * A TextBox that keeps its contents shaped as license keys, one per line. CanProcessKey screens
 * each key press against the caret column and the LicenseKey.Empty template. Each text change is
 * rewritten through MultiLicenseMicroController.FormatText, and the mFormatted flag stops the
 * resulting Text assignment from formatting again. Callers read the non-empty lines through
 * LicenseKeys and check them with SyntaxValid.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;

namespace VpxClient.Licensing
{
   public class MultiLicenseTextBox : TextBox
   {
      #region Public members

      public MultiLicenseTextBox()
      {
         this.InitializeComponent();
      }

      public bool SyntaxValid
      {
         get
         {
            // Empty text is invalid. Blank lines are skipped, and every other line must pass
            // LicenseKey.IsValid.
            bool syntaxValid = Text.Length > 0;
            foreach (string lic in Lines)
            {
               syntaxValid &= (string.IsNullOrEmpty(lic) || LicenseKey.IsValid(lic));
            }
            return syntaxValid;
         }
      }

      public string[] LicenseKeys
      {
         get
         {
            List<string> keys = new List<string>();
            foreach (string lic in Lines)
            {
               if (!string.IsNullOrEmpty(lic))
               {
                   keys.Add(lic);
               }
            }
            return keys.ToArray();
         }
      }

      public void SetLicenseKeys(string[] keys)
      {
          base.Clear();
         foreach (string key in keys)
         {
            // Each assignment raises TextChanged, so the text is run through FormatText after
            // every appended key.
            Text = Text + key + Environment.NewLine;
         }
      }

      #endregion

      #region Private members and functions

      private bool mFormatted;
      private IContainer components;

      private int CurrentColumn
      {
         get
         {
            // One-based: a caret just after a line's third character gives 3 - 0 + 1 = 4.
            return SelectionStart - GetFirstCharIndexOfCurrentLine() + 1;
         }
      }

      private void SetMaxLength()
      {
         if (!Multiline)
         {
            // A single-line box holds one key. Zero lifts the limit for multiline.
            MaxLength = LicenseKey.Empty.Length;
         }
         else
         {
            MaxLength = 0;
         }
      }

      private void FormatTextValue()
      {
         if (!mFormatted)
         {
            mFormatted = true;
            int oldCursorPos = SelectionStart;
            int oldLength = Text.Length;
            try
            {
               string s = MultiLicenseMicroController.FormatText(Text);
               Text = s;
            }
            finally
            {
               mFormatted = false;
               // If the caret was at the end and formatting made the text longer (for example by
               // inserting a break), it moves to the new end. Otherwise it returns to its old
               // index.
               if (oldCursorPos >= oldLength &&
                  oldCursorPos < Text.Length)
               {
                  SelectionStart = Text.Length;
               }
               else
               {
                  SelectionStart = oldCursorPos;
               }
               ScrollToCaret();
            }
         }
      }

      private bool CanProcessKey(char symbol)
      {
         // Returning true lets the character through, so a tab or return the box does not accept
         // is never blocked here.
         if (!AcceptsTab && symbol == '\t')
         {
            return true;
         }
         if (!AcceptsReturn && symbol == '\r')
         {
            return true;
         }

         // A separator is allowed only where the template has one at the caret column.
         if (symbol == LicenseKey.Separator)
         {
            char[] licenseCopy = LicenseKey.Empty.ToCharArray();
            return licenseCopy.Length >= CurrentColumn && licenseCopy[CurrentColumn - 1] == symbol;
         }

         if (CurrentColumn == 1)
         {
            // Besides valid first symbols, this lets through characters that are not punctuation,
            // symbols or a carriage return, such as backspace.
            return LicenseKey.IsValidFirstSymbol(symbol) ||
                   !(char.IsPunctuation(symbol) || char.IsSymbol(symbol) || symbol == '\r');
         }
         else
         {
            // At or past the key length nothing is blocked, because FormatText wraps the text.
            if (CurrentColumn >= LicenseKey.Empty.Length)
            {
               return true;
            }
            else
            {
               // Mid-key, a valid first symbol is allowed only where the template has no
               // separator. Other letters, digits, punctuation and symbols are blocked.
               return (LicenseKey.IsValidFirstSymbol(symbol) && LicenseKey.Empty.ToCharArray()[CurrentColumn - 1] != LicenseKey.Separator) ||
                      !(char.IsPunctuation(symbol) ||
                        char.IsSymbol(symbol) ||
                        char.IsLetterOrDigit(symbol) ||
                        symbol == '\r');
            }
         }
      }

      protected override void OnKeyPress(KeyPressEventArgs e)
      {
         e.Handled = !CanProcessKey(e.KeyChar);
         base.OnKeyPress(e);
      }

      protected override void OnTextChanged(EventArgs e)
      {
         base.OnTextChanged(e);
         if (!mFormatted)
         {
            FormatTextValue();
         }
      }

      protected override void CreateHandle()
      {
         base.CreateHandle();
         // MaxLength depends on Multiline, so it is set once the handle exists and again on each
         // Multiline change.
         SetMaxLength();
      }

      protected override void OnMultilineChanged(EventArgs e)
      {
         base.OnMultilineChanged(e);
         SetMaxLength();
      }

      protected override void Dispose(bool disposing)
      {
         if (disposing && (components != null))
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      private void InitializeComponent()
      {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MultiLicenseTextBox));
         this.SuspendLayout();
         // 
         // MultiLicenseTextBox
         // 
         this.AcceptsReturn = true;
         resources.ApplyResources(this, "$this");
         this.ResumeLayout(false);

      }

      #endregion
   }
}
