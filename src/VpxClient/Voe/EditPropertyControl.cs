/*
 * Builds a stack of labels and an editor for one vApp property, then writes edits back into the
 * property's Value. The editor is chosen from the property's UI type. Initialize must run first,
 * because it sets the fields that CreateEditor, Check and Commit read. The password case also
 * relies on CreateEditor creating mConfirm before Initialize places it. Typed text goes through
 * Check, which validates it by type, shows or hides the warning through ShowWarning, and commits
 * only accepted text; check boxes and lists commit directly. Height follows the warning, so
 * containers can lay themselves out again on HeightChanged.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Vmomi.VApp;
using VpxClient.Common.Localization;
using VpxClient.Ovf;
using VpxClient.Voe.EditVApp;

namespace VpxClient.Voe
{
   /// <summary>
   /// One property of a vApp or package in the property list: its category (when asked), label
   /// and description, and an editor of its value fit for its type (a check box, a list of the
   /// choices, a password typed twice, or a text box). A value the type refuses is shown with a
   /// warning under the editor; every accepted change is written into the property's Value.
   /// </summary>
   public class EditPropertyControl : UserControl
   {
      /// <summary>
      /// Vertical pixels between stacked children; also added below the warning while it is shown.
      /// </summary>
      private const int GAP = 4;

      private PropertyInfo mProperty;
      private UiProperty mUiProperty;
      private OvfUtils.Protocol mProtocol;
      private Control mEditor;
      private TextBox mConfirm;
      private Label mWarning;
      /// <summary>
      /// Width given to Initialize; it caps the widths of the labels and editors, so long text
      /// wraps instead of widening the control.
      /// </summary>
      private int mWidth;

      public event EventHandler HeightChanged;
      public event EventHandler WarningMessageChanged;

      /// <summary>
      /// The value typed is refused and its warning shown.
      /// </summary>
      public bool IsShowingWarning
      {
         get { return mWarning != null && mWarning.Visible; }
      }

      /// <summary>
      /// Lays the control out for property at width. Addresses are checked for the IP protocol
      /// given; the pools map the vApp's networks (ipPoolMap) for its service addresses.
      /// </summary>
      public void Initialize(PropertyInfo property, int width, bool showCategory, IpPoolMap ipPoolMap,
                             OvfUtils.Protocol protocol)
      {
         mProperty = property;
         mProtocol = protocol;
         mWidth = width;
         mUiProperty = UiProperty.FromProperty(property);
         Width = width;

         int y = 0;
         if (showCategory)
         {
            Label category = AddLabel(property.Category, y, true);
            y = category.Bottom + GAP;
         }
         // An empty or missing label falls back to the property's id, so the row always has a
         // name.
         Label label = AddLabel(string.IsNullOrEmpty(property.Label) ? property.Id : property.Label, y, true);
         y = label.Bottom + GAP;
         if (!string.IsNullOrEmpty(property.Description))
         {
            Label description = AddLabel(property.Description, y, false);
            y = description.Bottom + GAP;
         }

         // A property with no value starts from the static type's default, otherwise from an empty
         // string.
         string value = property.Value ?? (mUiProperty is StaticUiProperty ? ((StaticUiProperty)mUiProperty).DefaultValue : string.Empty);
         mEditor = CreateEditor(value);
         mEditor.Location = new Point(0, y);
         Controls.Add(mEditor);
         y = mEditor.Bottom + GAP;
         // Only the password editor sets mConfirm, so this runs after CreateEditor and places the
         // second box under the first.
         if (mConfirm != null)
         {
            mConfirm.Location = new Point(0, y);
            Controls.Add(mConfirm);
            y = mConfirm.Bottom + GAP;
         }

         mWarning = new Label();
         mWarning.ForeColor = Color.Red;
         mWarning.Location = new Point(0, y);
         mWarning.MaximumSize = new Size(width, 0);
         mWarning.AutoSize = true;
         mWarning.Visible = false;
         Controls.Add(mWarning);
         // The warning is hidden, so the height stops at its top; ShowWarning grows the control
         // when a warning appears.
         Height = y;
      }

      private Label AddLabel(string text, int y, bool bold)
      {
         Label label = new Label();
         label.AutoSize = true;
         label.MaximumSize = new Size(mWidth, 0);
         label.Text = text ?? string.Empty;
         label.Location = new Point(0, y);
         if (bold)
         {
            label.Font = new Font(Font, FontStyle.Bold);
         }
         Controls.Add(label);
         return label;
      }

      private Control CreateEditor(string value)
      {
         if (mUiProperty is UiPropertyBoolean)
         {
            CheckBox check = new CheckBox();
            bool on;
            // A value the boolean type can't parse leaves the box unchecked. Handlers are attached
            // after the first state is set, so building an editor writes nothing back into Value.
            check.Checked = ((UiPropertyBoolean)mUiProperty).Validate(value, out on) && on;
            check.CheckedChanged += delegate { Commit(check.Checked ? "True" : "False"); };
            return check;
         }
         if (mUiProperty is UiPropertyStringChoice)
         {
            ComboBox choices = new ComboBox();
            choices.DropDownStyle = ComboBoxStyle.DropDownList;
            choices.Width = mWidth;
            foreach (string choice in ((UiPropertyStringChoice)mUiProperty).Choices)
            {
               choices.Items.Add(choice);
            }
            // If value is not among the choices, the list starts with nothing selected.
            choices.SelectedItem = value;
            choices.SelectedIndexChanged += delegate { Commit((string)choices.SelectedItem); };
            return choices;
         }
         TextBox text = new TextBox();
         text.Width = mWidth;
         text.Text = value;
         // Dynamic properties, and types UiProperty.FromProperty did not map, are shown but can't
         // be edited, and nothing commits for them.
         if (mUiProperty is DynamicUiProperty || mUiProperty == null)
         {
            text.ReadOnly = true;
            return text;
         }
         if (mUiProperty is UiPropertyPassword)
         {
            text.UseSystemPasswordChar = true;
            mConfirm = new TextBox();
            mConfirm.Width = mWidth;
            mConfirm.UseSystemPasswordChar = true;
            mConfirm.Text = value;
            // Both boxes validate the first box's text, and Check compares it with mConfirm.Text,
            // so a change in either box checks the pair again.
            mConfirm.TextChanged += delegate { Check(text.Text); };
         }
         text.TextChanged += delegate { Check(text.Text); };
         return text;
      }

      /// <summary>
      /// Checks the text typed against the property's type, shows or hides the warning, and
      /// keeps the text as the value when it is accepted.
      /// </summary>
      private void Check(string text)
      {
         string error = null;
         if (mUiProperty is UiPropertyIp)
         {
            // A blank address skips validation and leaves error null, so blank text is accepted
            // and committed.
            if (text.Trim().Length > 0)
            {
               ((UiPropertyIp)mUiProperty).Validate(text, mProtocol, out error);
            }
         }
         else if (mUiProperty is UiPropertyInt)
         {
            if (!((UiPropertyInt)mUiProperty).Validate(text))
            {
               error = Resource.GetString("vpxClient.StaticProperty.IntegerError");
            }
         }
         else if (mUiProperty is UiPropertyReal)
         {
            double real;
            UiPropertyReal realProperty = (UiPropertyReal)mUiProperty;
            if (!UiPropertyReal.TryParseReal(text, out real))
            {
               error = Resource.GetString("vpxClient.StaticProperty.RealError");
            }
            else if (real < realProperty.MinValue || real > realProperty.MaxValue)
            {
               // Both bounds are inclusive: with MinValue 0 and MaxValue 10, 10 is accepted, while
               // 10.5 gets this message with the bounds filled in.
               error = string.Format(Resource.GetString("vpxClient.StaticProperty.RealRangeError"),
                                     realProperty.MinValue, realProperty.MaxValue);
            }
         }
         else if (mUiProperty is UiPropertyPassword)
         {
            ((UiPropertyPassword)mUiProperty).Validate(text, mConfirm.Text, out error);
         }
         else if (mUiProperty is UiPropertyString)
         {
            ((UiPropertyString)mUiProperty).Validate(text, out error);
         }
         // Types that none of the checks cover leave error null, so their text is always
         // committed.
         ShowWarning(error);
         if (string.IsNullOrEmpty(error))
         {
            // Refused text is never stored; Value keeps the last accepted text.
            Commit(text);
         }
      }

      private void Commit(string value)
      {
         mProperty.Value = value;
      }

      private void ShowWarning(string error)
      {
         bool show = !string.IsNullOrEmpty(error);
         // Nothing changes when visibility matches and, for a shown warning, the text matches too,
         // so keystrokes that give the same result raise no events.
         if (show == mWarning.Visible && (!show || mWarning.Text == error))
         {
            return;
         }
         mWarning.Text = error ?? string.Empty;
         mWarning.Visible = show;
         // When shown, the height reaches the warning's bottom plus GAP, so a top of 120 and a
         // height of 15 give 139. When hidden, the height goes back to the warning's top, the
         // height Initialize set.
         Height = show ? mWarning.Bottom + GAP : mWarning.Top;
         if (HeightChanged != null)
         {
            HeightChanged(this, EventArgs.Empty);
         }
         if (WarningMessageChanged != null)
         {
            WarningMessageChanged(this, EventArgs.Empty);
         }
      }
   }
}
