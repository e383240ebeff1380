/*
 * Shows a modal message dialog like the standard message box, but one that sizes itself to its
 * text and can remember the user's answer in the current user's registry. Most public static Show
 * methods pick an icon, button set, default button and hint text, then pass them to the ShowDialog
 * overload that takes a registry key. That overload reads the resource strings, formats them with
 * the optional arguments, and either returns a saved answer or builds and shows a DialogBox. The
 * constructor stores icon, buttons and texts, and OnLoad measures every part, shrinks the window
 * to fit and places the controls. When the save-response checkbox is ticked, OnClosing writes the
 * result through the static registry key that ShowDialog opened.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using VpxClient.Common.Util;
using VpxClient.Common.Localization;
using Microsoft.Win32;


namespace VpxClient.Common.Controls
{
   /// <summary>
   /// Instances are only created through the static Show methods, because both constructors are
   /// protected. Each instance is disposed once its modal call returns.
   /// </summary>
   public class DialogBox : System.Windows.Forms.Form
   {
      /// <summary>
      /// Outer pixel limits for the dialog. MAX_WIDTH caps the window width, and the four paddings
      /// are the margins between the client edge and the content.
      /// </summary>
      private const int MAX_WIDTH        = 500;
      private const int LEFT_PADDING     = 12;
      private const int RIGHT_PADDING    = 12;
      private const int TOP_PADDING      = 12;
      private const int BOTTOM_PADDING   = 12;

      /// <summary>
      /// Extra space added around the longest button caption before the minimum button size is
      /// applied.
      /// </summary>
      private const int BUTTON_LEFT_PADDING     = 4;
      private const int BUTTON_RIGHT_PADDING    = 4;
      private const int BUTTON_TOP_PADDING      = 4;
      private const int BUTTON_BOTTOM_PADDING   = 4;

      /// <summary>
      /// Floor for every button's size. The same size is used for all buttons, however short their
      /// captions.
      /// </summary>
      private const int MIN_BUTTON_HEIGHT = 23;
      private const int MIN_BUTTON_WIDTH  = 74;
      private const int ITEM_PADDING      = 10;
      private const int ICON_MESSAGE_PADDING = 15;
      private const int BUTTON_PADDING = 5;
      private const int CHECKBOX_WIDTH = 20;

      private System.Windows.Forms.CheckBox mChbSaveResponse;
      /// <summary>
      /// Which button becomes AcceptButton. It must be set before AddButtons runs, because
      /// SetDefaultButton is called from there.
      /// </summary>
      private System.Windows.Forms.MessageBoxDefaultButton mButtonDefault;
      /// <summary>
      /// Set only for button sets whose Escape button is a Cancel or OK button. While it is null,
      /// OnLoad greys out the system-menu close item and ProcessCmdKey swallows Alt+F4, so the user
      /// has to pick one of the buttons.
      /// </summary>
      private System.Windows.Forms.Button mButtonCancel;
      private System.Drawing.Icon mIconImage;
      private System.Windows.Forms.Panel mPanelIcon;
      /// <summary>
      /// Buttons in left-to-right order. The same order decides which one Button1, Button2 or
      /// Button3 selects as default.
      /// </summary>
      private ArrayList mButtonArrayList = new ArrayList();
      /// <summary>
      /// True when the dialog was opened as a hint. The checkbox is then shown and a ticked answer
      /// is persisted in OnClosing.
      /// </summary>
      private bool mAllowSaveResponse;

      /// <summary>
      /// Room left for content inside the client area after the outer paddings. It is computed in
      /// OnLoad while the form is at its maximum size.
      /// </summary>
      private int mMaxLayoutWidth;
      private int mMaxLayoutHeight;

      /// <summary>
      /// Upper bounds for the final window size. Width is MAX_WIDTH and height is 90% of the screen
      /// working area.
      /// </summary>
      private int mMaxWidth;
      private int mMaxHeight;
      private string mMessageKey;
      /// <summary>
      /// Value name under RESPONSE_REG_PATH where this dialog's answer is read and written.
      /// </summary>
      private string mRegistryKey;

      /// <summary>
      /// When not None, this value is saved instead of the clicked button's result whenever the
      /// user ticks the checkbox.
      /// </summary>
      private DialogResult mDefaultResponse = DialogResult.None;

      //windows registry constant
      private const string RESPONSE_REG_PATH = @"Software\ExampleVendor\Virtual Infrastructure Client\Preferences\UI\SavedDialogResponses";

      //windows system constants
      private const int SC_CLOSE = 0xF060;
      private const int MF_BYCOMMAND = 0;
      private const int MF_GRAYED = 0x1;
      private const int MF_ENABLED = 0x0;

      private System.Windows.Forms.Label mLabelMessage;

      //the key that represents saved user responses
      static RegistryKey mHintsKey;

      /// <summary>
      /// Win32 calls used by DisableCloseButton to grey out the Close entry of the window's system
      /// menu, which also disables the title-bar X.
      /// </summary>
      [DllImport("user32.dll")]
      private static extern bool EnableMenuItem(IntPtr hMenu, uint uIDEnableItem, uint uEnable);
      
      [DllImport("user32.dll")]
      private static extern IntPtr GetSystemMenu(IntPtr hWnd, bool bRevert);

      private string Message {
         set { mLabelMessage.Text = value; }
      }

      private string Caption {
         //string related to title bar
         set { this.Text = value; }
      }

      private bool AllowSaveResponse {
         get { return mAllowSaveResponse; }
         set { mAllowSaveResponse = value; }
      }

      private bool SaveResponse {
         get { return mChbSaveResponse.Checked; }
      }

      private string SaveResponseText {
         set { mChbSaveResponse.Text = value; }
      }

      private MessageBoxIcon StandardIcon {
         set { SetStandardIcon(value); }
      }

      private DialogResult DefaultResponse {
         get { return mDefaultResponse; }
         set { mDefaultResponse = value; }
      }

      #region Constructors

      /// <summary>
      /// Applies the designer resources, then sets the size limits that OnLoad and SetOptimumSize
      /// use. For a working area of 1000 pixels, mMaxHeight is 900.
      /// </summary>
      protected DialogBox()
      {
         InitializeComponent();

         mMaxWidth = MAX_WIDTH;
         mMaxHeight = (int)(System.Windows.Forms.SystemInformation.WorkingArea.Height * 0.9);
      }

      /// <summary>
      /// The order of the steps matters. mButtonDefault is assigned before AddButtons so the right
      /// button becomes AcceptButton, and the icon is set before OnLoad reads mIconImage to size
      /// the icon panel.
      /// </summary>
      protected DialogBox(string messageKey, string registryKey, MessageBoxIcon icon, MessageBoxButtons btns, 
                          MessageBoxDefaultButton defaultBtn, string message, string caption, 
                          bool isHint, string saveResponseText, DialogResult defaultResponse)
         :this()
      {
         mMessageKey = messageKey;
         mRegistryKey = registryKey;
         StandardIcon = icon;
         mButtonDefault = defaultBtn;
         AddButtons(btns);
         Message = message;
         Caption = caption;
         AllowSaveResponse = isHint;
         SaveResponseText = saveResponseText;
         DefaultResponse = defaultResponse;
      }
      #endregion

      /// <summary>
      /// Builds the icon panel, the checkbox and the message label from the form's resource file.
      /// Buttons are added later by AddButtons, not here.
      /// </summary>
      private void InitializeComponent()
      {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DialogBox));
         this.mPanelIcon = new System.Windows.Forms.Panel();
         this.mChbSaveResponse = new System.Windows.Forms.CheckBox();
         this.mLabelMessage = new System.Windows.Forms.Label();
         this.SuspendLayout();
         // 
         // mPanelIcon
         // 
         this.mPanelIcon.BackColor = System.Drawing.Color.Transparent;
         resources.ApplyResources(this.mPanelIcon, "mPanelIcon");
         this.mPanelIcon.Name = "mPanelIcon";
         // 
         // mChbSaveResponse
         // 
         resources.ApplyResources(this.mChbSaveResponse, "mChbSaveResponse");
         this.mChbSaveResponse.Name = "mChbSaveResponse";
         // 
         // mLabelMessage
         // 
         resources.ApplyResources(this.mLabelMessage, "mLabelMessage");
         this.mLabelMessage.Name = "mLabelMessage";
         // 
         // DialogBox
         // 
         resources.ApplyResources(this, "$this");
         this.Controls.Add(this.mPanelIcon);
         this.Controls.Add(this.mLabelMessage);
         this.Controls.Add(this.mChbSaveResponse);
         this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
         this.MaximizeBox = false;
         this.MinimizeBox = false;
         this.Name = "DialogBox";
         this.ResumeLayout(false);

      }
      
      #region Overridden methods

      /// <summary>
      /// Lays the dialog out once, before it first appears. The icon size must be known before the
      /// message and checkbox are measured, because both subtract the icon width. All three must be
      /// sized before SetOptimumSize picks the window size. LayoutControls runs last because it
      /// centres the buttons in the final client area.
      /// </summary>
      protected override void OnLoad(EventArgs e)
      {
         // The window is first set to its maximum size, so the layout limits below are measured
         // from the largest possible client area.
         Size = new Size(mMaxWidth, mMaxHeight);

         // Example: a 494-pixel-wide client area gives 494 - 12 - 12 = 470 pixels for content.
         mMaxLayoutWidth = ClientSize.Width - LEFT_PADDING - RIGHT_PADDING;
         mMaxLayoutHeight = ClientSize.Height - TOP_PADDING - BOTTOM_PADDING;

         // Without a cancel-type button, the close command is greyed so the dialog can only end
         // through one of its buttons.
         if (mButtonCancel == null)
         {
            DisableCloseButton(this);
         }

         SetIconSizeAndVisibility();
         SetMessageSizeAndVisibility();
         SetCheckboxSizeAndVisibility();

         // This shrinks the window to fit its contents. It may also cut the message height when
         // the content would exceed mMaxHeight.
         SetOptimumSize();
         LayoutControls();

         // The start position is set before base.OnLoad, so the dialog is centred on its owner
         // when shown.
         StartPosition = FormStartPosition.CenterParent;

         base.OnLoad(e);
      }

      /// <summary>
      /// Consumes Alt+F4 under the same condition that greys out the close command, so keyboard and
      /// mouse close are blocked together.
      /// </summary>
      protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
      {
         //disable Alt + F4 key
         if (mButtonCancel == null && keyData == (Keys.F4 | Keys.Alt))
         {
            return true;
         }

         return base.ProcessCmdKey(ref msg, keyData);
      }

      /// <summary>
      /// The icon is drawn straight onto the form at the panel's location. The panel itself is
      /// transparent and only reserves the 32x32 space used by the layout.
      /// </summary>
      protected override void OnPaint(PaintEventArgs e)
      {
         base.OnPaint (e);

         if (mIconImage != null)
         {
            e.Graphics.DrawIcon(mIconImage, 
                                new Rectangle(mPanelIcon.Location, new Size(32, 32)));
         }
      }

      /// <summary>
      /// Saves the answer only when this is a hint dialog, the user ticked the checkbox, and
      /// ShowDialog opened the registry key. Dialogs from ShowNonLocalizedDialog never save,
      /// because they pass false for isHint.
      /// </summary>
      protected override void OnClosing(CancelEventArgs e)
      {
         if (AllowSaveResponse && SaveResponse && mHintsKey != null)
         {
            //there will always be a result to diplay
            DialogResult result = (DefaultResponse == DialogResult.None)? DialogResult : DefaultResponse;

            // The value name is mRegistryKey. Later calls to ShowDialog with the same key read it
            // back and return it without showing the dialog.
            mHintsKey.SetValue(mRegistryKey, result);
         }

         base.OnClosing (e);
      }
      #endregion

      #region Static functions
      /// <summary>
      /// An error dialog with a single OK button. The caption resource key is derived from the
      /// message key, so "X" uses "X.Caption" with no caption arguments.
      /// </summary>
      public static DialogResult ShowError(string messageKey, string[] messageArgs)
      {
         return ShowError(messageKey, messageArgs, messageKey + ".Caption", null);
      }       

      public static DialogResult ShowError(string messageKey, string[] messageArgs, string captionKey, string[] captionArgs)
      {
         return ShowDialog(MessageBoxIcon.Hand, MessageBoxButtons.OK, MessageBoxDefaultButton.Button1,
                           messageKey, messageArgs, captionKey, captionArgs, 
                           false, string.Empty);
      }

      /// <summary>
      /// The caption is localized, but the message is the exception's own text, so it goes through
      /// ShowNonLocalizedDialog and never uses the registry.
      /// </summary>
      public static DialogResult ShowException(Exception e)
      {
         return ShowException(e, "Common.Util.Error", null);
      }       

      /// <summary>
      /// The caption is looked up and formatted with captionArgs. The body is shown as is.
      /// </summary>
      public static DialogResult ShowException(Exception e, string captionKey, string[] captionArgs)
      {
         string caption = Resource.GetString(captionKey);
         caption = ApplyFormating(caption, captionArgs);

         return ShowNonLocalizedDialog(
            MessageBoxIcon.Hand, 
            MessageBoxButtons.OK, 
            MessageBoxDefaultButton.Button1,
            GetDialogMessage(e),
            caption);
      }

      /// <summary>
      /// A warning with the caller's buttons and default. This overload does not offer the
      /// save-response option.
      /// </summary>
      public static DialogResult ShowWarning(MessageBoxButtons btns, 
         MessageBoxDefaultButton defaultBtn, string messageKey, 
         string[] messageArgs)
      {
         return ShowWarning(btns, defaultBtn, messageKey, messageArgs, 
                            messageKey + ".Caption", null, false, string.Empty);
      }

      /// <summary>
      /// Same as above, but the caller decides whether the dialog is a hint, and which resource key
      /// supplies the checkbox text.
      /// </summary>
      public static DialogResult ShowWarning(MessageBoxButtons btns, 
                                          MessageBoxDefaultButton defaultBtn, 
                                          string messageKey, string[] messageArgs, 
                                          bool isHint, string hintTextKey)
      {
         return ShowWarning(btns, defaultBtn, messageKey, messageArgs, 
                            messageKey + ".Caption", null, isHint, hintTextKey);
      }

      public static DialogResult ShowWarning(MessageBoxButtons btns, 
                                          MessageBoxDefaultButton defaultBtn, 
                                          string messageKey, string[] messageArgs, 
                                          string captionKey, string[] captionArgs)
      {
         return ShowWarning(btns, defaultBtn, messageKey, messageArgs, 
                            captionKey, captionArgs, false, string.Empty);
      }

      /// <summary>
      /// All ShowWarning overloads end here, using the exclamation icon.
      /// </summary>
      public static DialogResult ShowWarning(MessageBoxButtons btns, 
                                             MessageBoxDefaultButton defaultBtn, 
                                             string messageKey, string[] messageArgs, 
                                             string captionKey, string[] captionArgs, 
                                             bool isHint, string hintTextKey)
      {
         return ShowDialog(MessageBoxIcon.Exclamation, btns, defaultBtn, 
                           messageKey, messageArgs, captionKey, captionArgs, 
                           isHint, hintTextKey);
      }

      /// <summary>
      /// Information dialogs use the asterisk icon and an OK button. They share the same checkbox
      /// text key as ShowMessage.
      /// </summary>
      public static DialogResult ShowInfo(string messageKey, 
         string[] messageArgs)
      {
         return ShowInfo(messageKey, messageArgs, messageKey + ".Caption", null, 
                         false);
      }

      public static DialogResult ShowInfo(string messageKey, string[] messageArgs, 
         bool isHint)
      {
         return ShowInfo(messageKey, messageArgs, messageKey + ".Caption", null, 
                         isHint);
      }

      public static DialogResult ShowInfo(string messageKey, 
         string[] messageArgs, string captionKey, string[] captionArgs)
      {
         return ShowInfo(messageKey, messageArgs, captionKey, captionArgs, false);
      }

      public static DialogResult ShowInfo(string messageKey, 
         string[] messageArgs, string captionKey, string[] captionArgs, 
         bool isHint)
      {
         return ShowDialog(MessageBoxIcon.Asterisk, MessageBoxButtons.OK, 
                           MessageBoxDefaultButton.Button1, messageKey, 
                           messageArgs, captionKey, captionArgs, 
                           isHint, "Common.Controls.DialogBox.HintText.ShowMessage");
      }

      /// <summary>
      /// Like ShowInfo, but with no icon. SetStandardIcon leaves mIconImage null, so the icon panel
      /// collapses and the message starts at the left padding.
      /// </summary>
      public static DialogResult ShowMessage(string messageKey, 
                                             string[] messageArgs)
      {
         return ShowMessage(messageKey, messageArgs, messageKey + ".Caption", 
                            null, false);
      }

      public static DialogResult ShowMessage(string messageKey, 
                                             string[] messageArgs, bool isHint)
      {
         return ShowMessage(messageKey, messageArgs, messageKey + ".Caption", 
                            null, isHint);
      }

      public static DialogResult ShowMessage(string messageKey, 
                                             string[] messageArgs, 
                                             string captionKey, 
                                             string[] captionArgs)
      {
         return ShowMessage(messageKey, messageArgs, captionKey, captionArgs, false);
      } 

      public static DialogResult ShowMessage(string messageKey, 
                                             string[] messageArgs, 
                                             string captionKey, 
                                             string[] captionArgs, bool isHint)
      {
         return ShowDialog(MessageBoxIcon.None, MessageBoxButtons.OK, 
                           MessageBoxDefaultButton.Button1, messageKey, 
                           messageArgs, captionKey, captionArgs, isHint, 
                           "Common.Controls.DialogBox.HintText.ShowMessage");
      }
        
      /// <summary>
      /// Yes/No questions. The default is the second button (No), and neither button is a cancel
      /// button, so the close command and Alt+F4 are disabled.
      /// </summary>
      public static DialogResult ShowYesNoQs(string messageKey, 
                            string[] messageArgs)
      {
         return ShowYesNoQs(messageKey, messageArgs, messageKey + ".Caption", 
                             null, false);
      }

      public static DialogResult ShowYesNoQs(string messageKey, 
         string[] messageArgs, bool isHint)
      {
         return ShowYesNoQs(messageKey, messageArgs, messageKey + ".Caption", 
                            null, isHint);
      }

      public static DialogResult ShowYesNoQs(string messageKey, string[] 
         messageArgs, string captionKey, string[] captionArgs)
      {
         return ShowYesNoQs(messageKey, messageArgs, captionKey, captionArgs, 
                            false);
      }

      public static DialogResult ShowYesNoQs(string messageKey, string[] 
         messageArgs, string captionKey, string[] captionArgs, bool isHint)
      {
         // Button2 maps to index 1 in mButtonArrayList, which is the No button.
         return ShowDialog(MessageBoxIcon.Question, MessageBoxButtons.YesNo, 
                           MessageBoxDefaultButton.Button2, messageKey, 
                           messageArgs, captionKey, captionArgs, isHint, 
                           "Common.Controls.DialogBox.HintText.YesNoQs");
      }   

      /// <summary>
      /// The message key doubles as the registry value name, so a remembered answer is tied to the
      /// message resource. A defaultResponse of None means the clicked result is what gets saved.
      /// </summary>
      public static DialogResult ShowDialog(MessageBoxIcon icon, MessageBoxButtons btns,                                            
                                        MessageBoxDefaultButton btnDefault, string messageKey, 
                                        string[] messageArgs, string captionKey, 
                                        string[] captionArgs, bool isHint, 
                                        string hintTextKey)
      {
         return ShowDialog(icon, btns, btnDefault, messageKey, messageKey, messageArgs, 
                               captionKey, captionArgs, isHint, hintTextKey, DialogResult.None);
      }


      /// <summary>
      /// Always a hint. When the user ticks the checkbox, defaultResponse, if not None, is stored
      /// instead of the button pressed. Example: with Yes as default, pressing No while ticked
      /// saves Yes, and later calls return Yes without showing the dialog.
      /// </summary>
      public static DialogResult ShowHintDialog(MessageBoxIcon icon, MessageBoxButtons btns,                                            
         MessageBoxDefaultButton btnDefault, string messageKey, 
         string[] messageArgs, string captionKey, 
         string[] captionArgs, DialogResult defaultResponse)
      {
         return ShowDialog(icon, btns, btnDefault, messageKey, messageKey, messageArgs, 
            captionKey, captionArgs, true, "Common.Controls.DialogBox.HintText.ShowMessage", defaultResponse);
      }

      /// <summary>
      /// The central entry point. For hints it first checks the registry and returns a stored
      /// answer straight away, so no resource lookup or window happens in that case.
      /// </summary>
      public static DialogResult ShowDialog(MessageBoxIcon icon, MessageBoxButtons btns,                                            
                                            MessageBoxDefaultButton btnDefault, string messageKey, 
                                            string registryKey ,
                                            string[] messageArgs, string captionKey, 
                                            string[] captionArgs, bool isHint, 
                                            string hintTextKey, DialogResult defaultResponse)
      {
         if (isHint)
         {
            // CreateSubKey opens the path or creates it if missing. The result is kept in the
            // static field that OnClosing later writes through.
            mHintsKey = Registry.CurrentUser.CreateSubKey(RESPONSE_REG_PATH);

            if (mHintsKey != null)
            {
               // The stored value is read as a string. A missing value gives null, and then the
               // dialog is shown.
               string result = (string)mHintsKey.GetValue(registryKey);
               if (result != null)
               {
                  // The stored text is mapped back to a DialogResult. Text that is not recognised
                  // becomes None.
                  return StringToDialogResult(result);
               }
            }
         }

         // Message and caption are looked up and then formatted. When the argument array is null,
         // the text is used exactly as returned.
         string message = Resource.GetString(messageKey);
         message = ApplyFormating(message, messageArgs);

         string caption = Resource.GetString(captionKey);
         caption = ApplyFormating(caption, captionArgs);

         // The checkbox text is looked up even for non-hint dialogs. It only becomes visible when
         // isHint is true.
         string hintText = Resource.GetString(hintTextKey);

         // The using block disposes the form, and its controls with it, after the modal loop
         // returns the result.
         using (DialogBox dlg = new DialogBox(messageKey, registryKey, icon, btns, btnDefault,
                                              message, caption, isHint, hintText, defaultResponse))
         {
            return dlg.ShowDialog();
         }
      }

      /// <summary>
      /// Shows text exactly as given, with no resource lookup, no formatting and no registry
      /// access.
      /// </summary>
      public static DialogResult ShowNonLocalizedDialog(MessageBoxIcon icon, MessageBoxButtons btns,                                            
                                                       MessageBoxDefaultButton btnDefault, 
                                                       string message, string caption)
      {
         using (DialogBox dlg = new DialogBox(string.Empty, string.Empty, icon, btns, btnDefault,
                                              message, caption, 
                                              false, string.Empty, DialogResult.None))
         {
            return dlg.ShowDialog();
         }
      }

      /// <summary>
      /// Returns the saved answer text for a dialog key, or null when none is stored. It does not
      /// convert it to a DialogResult. CreateSubKey creates the response path if it is absent.
      /// </summary>
      public static string GetDialogResponse(string dialogKey)
      {
         string result = null;
         RegistryKey hintsKey = Registry.CurrentUser.CreateSubKey(RESPONSE_REG_PATH);

         if (hintsKey != null)
         {
            result = (string)hintsKey.GetValue(dialogKey);
         }

         return result;
      }

      #endregion

      #region Private (helper) functions
 
      /// <summary>
      /// Formats text only when arguments are supplied. If the text's placeholders don't match the
      /// arguments and String.Format throws FormatException, the unformatted text is returned.
      /// </summary>
      private static string ApplyFormating(string text, string[] textArgs)
      {
         //format the text if formatting arguments were passed
         if (textArgs != null)
         {
            try {
               text = String.Format(text, textArgs);
            } catch (FormatException)
            {
            }
         }
         return text;
      }

      private static string GetDialogMessage(Exception e)
      {
         return e.Message;
      }       

      /// <summary>
      /// Case-insensitive match against the DialogResult names. Example: "yes" or "YES" gives Yes.
      /// </summary>
      private static DialogResult StringToDialogResult(string result)
      {
         if (result.Equals("Ok", StringComparison.InvariantCultureIgnoreCase))
         {
            return DialogResult.OK;
         }
         if (result.Equals("Cancel", StringComparison.InvariantCultureIgnoreCase))
         {
            return DialogResult.Cancel;
         }
         if (result.Equals("Abort", StringComparison.InvariantCultureIgnoreCase))
         {
            return DialogResult.Abort;
         }
         if (result.Equals("Retry", StringComparison.InvariantCultureIgnoreCase))
         {
            return DialogResult.Retry;
         }
         if (result.Equals("Yes", StringComparison.InvariantCultureIgnoreCase))
         {
            return DialogResult.Yes;
         }
         if (result.Equals("No", StringComparison.InvariantCultureIgnoreCase))
         {
            return DialogResult.No;
         }
         if (result.Equals("Ignore", StringComparison.InvariantCultureIgnoreCase))
         {
            return DialogResult.Ignore;
         }
         if (result.Equals("None", StringComparison.InvariantCultureIgnoreCase))
         {
            return DialogResult.None;
         }
         // Anything else, including an empty string, falls back to None.
         return DialogResult.None;

      } //private static DialogResult StringToDialogResult()

     

      /// <summary>
      /// Creates the buttons for the chosen set in left-to-right order, then picks the default.
      /// Only sets that contain a Cancel button, plus the single-OK set, assign mButtonCancel and
      /// CancelButton.
      /// </summary>
      private void AddButtons(MessageBoxButtons buttons)
      {
         switch (buttons)
         {
            case MessageBoxButtons.OK:
               // With only an OK button, that button is also the Escape and cancel button.
               // mButtonCancel is therefore non-null and the close command stays enabled.
               mButtonCancel = AddButton(MessageBoxButton.Ok);
               CancelButton = mButtonCancel;
               mButtonArrayList.Add(mButtonCancel);
               break;

            // This set has no cancel-type button, so Escape does nothing and the close command is
            // disabled at load.
            case MessageBoxButtons.AbortRetryIgnore:
               mButtonArrayList.Add(AddButton(MessageBoxButton.Abort));
               mButtonArrayList.Add(AddButton(MessageBoxButton.Retry));
               mButtonArrayList.Add(AddButton(MessageBoxButton.Ignore));
               CancelButton = null;
               break;

            case MessageBoxButtons.OKCancel:
               mButtonArrayList.Add(AddButton(MessageBoxButton.Ok));
               mButtonCancel = AddButton(MessageBoxButton.Cancel);
               CancelButton = mButtonCancel;
               mButtonArrayList.Add(mButtonCancel);
               break;

            case MessageBoxButtons.RetryCancel:
               mButtonArrayList.Add(AddButton(MessageBoxButton.Retry));
               mButtonCancel = AddButton(MessageBoxButton.Cancel);
               CancelButton = mButtonCancel;
               mButtonArrayList.Add(mButtonCancel);
               break;

            case MessageBoxButtons.YesNo:
               mButtonArrayList.Add(AddButton(MessageBoxButton.Yes));
               mButtonArrayList.Add(AddButton(MessageBoxButton.No));
               CancelButton = null;

               // Make sure the 'X' will not close the window
               break;

            // Escape maps to Cancel, and the close command stays enabled.
            case MessageBoxButtons.YesNoCancel:
               mButtonArrayList.Add(AddButton(MessageBoxButton.Yes));
               mButtonArrayList.Add(AddButton(MessageBoxButton.No));
               mButtonCancel = AddButton(MessageBoxButton.Cancel);
               CancelButton = mButtonCancel;
               mButtonArrayList.Add(mButtonCancel);
               break;
         }

         SetDefaultButton();

      } //private void AddButtons(MessageBoxButtons buttons)

      /// <summary>
      /// Creates one button with its DialogResult and localized caption, hooks the click handler,
      /// and adds it to the form. The caller is responsible for putting it into mButtonArrayList.
      /// </summary>
      private Button AddButton(MessageBoxButton btn)
      {
         Button button = new Button();

         switch (btn)
         {
            case MessageBoxButton.Ok:
               button.DialogResult	= System.Windows.Forms.DialogResult.OK;
               button.Text = Resource.GetString("Common.Controls.DialogBox.Ok");
               break;

            case MessageBoxButton.Abort:
               button.DialogResult	= System.Windows.Forms.DialogResult.Abort;
               button.Text = Resource.GetString("Common.Controls.DialogBox.Abort");
               break;

            case MessageBoxButton.Cancel:
               button.DialogResult	= System.Windows.Forms.DialogResult.Cancel;
               button.Text = Resource.GetString("Common.Controls.DialogBox.Cancel");
               break;

            case MessageBoxButton.Ignore:
               button.DialogResult	= System.Windows.Forms.DialogResult.Ignore;
               button.Text = Resource.GetString("Common.Controls.DialogBox.Ignore");
               break;

            case MessageBoxButton.No:
               button.DialogResult	= System.Windows.Forms.DialogResult.No;
               button.Text = Resource.GetString("Common.Controls.DialogBox.No");
               break;

            case MessageBoxButton.Retry:
               button.DialogResult	= System.Windows.Forms.DialogResult.Retry;
               button.Text = Resource.GetString("Common.Controls.DialogBox.Retry");
               break;

            case MessageBoxButton.Yes:
               button.DialogResult	= System.Windows.Forms.DialogResult.Yes;
               button.Text = Resource.GetString("Common.Controls.DialogBox.Yes");
               break;
            
               default :
               // should not come here
               button.DialogResult	= System.Windows.Forms.DialogResult.OK;
               button.Text = Resource.GetString("Common.Controls.DialogBox.Ok");
               break;
         }

         // Clicking sets the form's DialogResult, which ends the modal loop started by ShowDialog.
         button.Click += new System.EventHandler(this.OnButtonClicked);

         // use flat style instead of buttons with gray backgroud in Layout
         button.FlatStyle = System.Windows.Forms.FlatStyle.System;

         // The button is added without a size or position. LayoutControls sets both during OnLoad.
         this.Controls.Add(button);

         return button;

      } //private Button AddButton()

      /// <summary>
      /// Measures text in the form's font, wrapping at maxWidth, and rounds up. Example: 120.3 x
      /// 14.2 becomes 121 x 15.
      /// </summary>
      private Size MeasureString(string str, int maxWidth)
      {
         Graphics gr = this.CreateGraphics();
         SizeF sz = gr.MeasureString(str, this.Font, maxWidth);
         gr.Dispose();

         return new Size((int)Math.Ceiling(sz.Width), (int)Math.Ceiling(sz.Height));

      } // private Size MeasureString(string str, int maxWidth)

      /// <summary>
      /// Picks the caption with the most characters, not the widest when drawn. On a tie the first
      /// one wins, and the result is null if there are no buttons.
      /// </summary>
      private string GetLongestButtonText()
      {
         int max = 0;
         string longest = null;

         foreach (Button button in mButtonArrayList)
         {
            if (button.Text!=null)
            {
               if ((button.Text.Length) > max)
               {
                  max = button.Text.Length;
                  longest = button.Text;
               }
            }
         }

         return longest;
      }

      /// <summary>
      /// The label is measured within the width left after the icon and a scroll-bar allowance,
      /// then grown by scroll-bar-sized margins. Its height is never less than the icon height.
      /// </summary>
      private void SetMessageSizeAndVisibility()
      {
         //hide message control if it doesn't have any text
         if (mLabelMessage.Text == null || mLabelMessage.Text.Trim().Length == 0)
         {
            mLabelMessage.Size       = Size.Empty;
            mLabelMessage.Visible    = false;
            return;
         }

         // Example: 470 layout pixels, minus 32 + 15 for the icon, minus a 17-pixel scroll bar,
         // leaves 406 pixels to wrap the text in.
         int maxMessageWidth = mMaxLayoutWidth;

         //message doesn't have to take up the whole width, just the remainder after the icon and padding
         if (mPanelIcon.Size.Width != 0)
         {
            maxMessageWidth -= mPanelIcon.Size.Width + ICON_MESSAGE_PADDING;
         }

         maxMessageWidth -= SystemInformation.VerticalScrollBarWidth;

         Size messageDimensions = MeasureString(mLabelMessage.Text, maxMessageWidth);

         // The scroll-bar width taken off before measuring is added back here, and the height is
         // padded by a horizontal scroll-bar height.
         messageDimensions.Width += SystemInformation.VerticalScrollBarWidth;
         messageDimensions.Height = 
            Math.Max(mPanelIcon.Height,messageDimensions.Height) + 
            SystemInformation.HorizontalScrollBarHeight;

         mLabelMessage.Size       = messageDimensions;
         mLabelMessage.Visible    = true;

      } //private void SetMessageSizeAndVisibility()

      /// <summary>
      /// The panel only reserves space. It is 32x32 when an icon exists and zero-sized otherwise,
      /// so later width calculations can test for a width of 0.
      /// </summary>
      private void SetIconSizeAndVisibility()
      {
         //hide icon if none was set
         if (mIconImage == null)
         {
            mPanelIcon.Visible      = false;
            mPanelIcon.Size         = Size.Empty;
            return;
         }
        
         mPanelIcon.Size = new Size(32, 32);
         mPanelIcon.Visible = true;

      } //private void SetIconSizeAndVisibility()

      /// <summary>
      /// Hidden and zero-sized unless the dialog is a hint. Otherwise it is measured like the
      /// message, leaving room for the check square.
      /// </summary>
      private void SetCheckboxSizeAndVisibility()
      {
         if (!AllowSaveResponse)
         {
            mChbSaveResponse.Visible = false;
            mChbSaveResponse.Size = Size.Empty;
            return;
         }

         // CHECKBOX_WIDTH is kept out of the wrapping width and then added back for the box
         // itself. ITEM_PADDING is added to the measured height.
         int maxWidth = mMaxLayoutWidth - CHECKBOX_WIDTH;

         if (mPanelIcon.Size.Width != 0)
         {
            maxWidth -= mPanelIcon.Size.Width + ICON_MESSAGE_PADDING;
         }

         Size checkboxDimensions = MeasureString(mChbSaveResponse.Text, maxWidth);

         checkboxDimensions.Width += CHECKBOX_WIDTH;
         checkboxDimensions.Height += ITEM_PADDING;
         mChbSaveResponse.Size       = checkboxDimensions;
         mChbSaveResponse.Visible    = true;
      }

      /// <summary>
      /// Example: a longest caption that measures 40x15 becomes 48x23 after padding. The width is
      /// then raised to 74 and the height stays at the 23-pixel minimum.
      /// </summary>
      private Size GetButtonSize()
      {
         // we just want all buttons to be the same size (a bit wider than the longest),
         // so let's find the longest button in terms of text, then create a size that
         // is a bit bigger than that, that will accomodate all buttons

         string longest = GetLongestButtonText();
         Size size = MeasureString(longest, mMaxLayoutWidth);

         size = new Size(size.Width + BUTTON_LEFT_PADDING + BUTTON_RIGHT_PADDING,
                         size.Height + BUTTON_TOP_PADDING + BUTTON_BOTTOM_PADDING);

         if (size.Width < MIN_BUTTON_WIDTH)
         {
            size.Width = MIN_BUTTON_WIDTH;
         }

         if (size.Height < MIN_BUTTON_HEIGHT)
         {
            size.Height = MIN_BUTTON_HEIGHT;
         }

         return size;
      }

      /// <summary>
      /// Maps the standard icon kinds to system icons. Hand shows the error icon. Values with no
      /// case here leave mIconImage unchanged.
      /// </summary>
      private void SetStandardIcon(MessageBoxIcon icon)
      {
         switch (icon)
         {
            case MessageBoxIcon.Asterisk:
               mIconImage = SystemIcons.Asterisk;
               break;

            case MessageBoxIcon.Hand:
               mIconImage = SystemIcons.Error;
               break;

            case MessageBoxIcon.Exclamation:
               mIconImage = SystemIcons.Exclamation;
               break;

            case MessageBoxIcon.Question:
               mIconImage = SystemIcons.Question;
               break;

            case MessageBoxIcon.None:
               mIconImage = null;
               break;
         }
      }

      /// <summary>
      /// Works out the smallest window that holds the widest row and every stacked row, widens it
      /// so the caption fits, and caps it at the maximum size. The non-client border size is added
      /// so the targets are outer window sizes.
      /// </summary>
      private void SetOptimumSize()
      {
         //calculate how big the control emtpy space of our control is
         int emptySpaceX = Width - ClientSize.Width;
         int emptySpaceY = Height - ClientSize.Height;

         //calculate how wide the window needs to be in order to accomodate all contents
         int messageWidth = mLabelMessage.Width + ICON_MESSAGE_PADDING + 
            mPanelIcon.Width;
         // The checkbox row is counted as its width plus half the icon panel width.
         int checkboxWidth = mChbSaveResponse.Width + mPanelIcon.Width/2;
         int buttonWidth = GetWidthOfAllButtons();
         
         Size captionSize = GetCaptionSize();
         int captionWidth = captionSize.Width;

         // Content width is the widest of the checkbox row, the icon plus message row, and the
         // button row.
         int contentWidth = Math.Max(checkboxWidth, Math.Max(messageWidth, 
            buttonWidth));

         int optimalWidth = LEFT_PADDING + contentWidth + RIGHT_PADDING + emptySpaceX;

         if (optimalWidth < captionWidth)
         {
            optimalWidth = captionWidth;
         }

         //calculate how tall the window needs to be in order to accomodate all contents
         int optimalHeight = TOP_PADDING +
            Math.Max(mLabelMessage.Height, mPanelIcon.Height) +
            ITEM_PADDING + 
            mChbSaveResponse.Height +
            ITEM_PADDING + GetButtonSize().Height + 
            BOTTOM_PADDING + emptySpaceY;

         // If the dialog box does not fit on the screen, 
         // shrink the message height to compensate
         if (optimalHeight > mMaxHeight)
         {
            // When the total height exceeds the limit, only the message label absorbs the excess.
            // Example: a 1000-pixel optimum with a 900-pixel limit cuts the label by 100.
            mLabelMessage.Height -= (optimalHeight-mMaxHeight);
         }

         int newHeight = Math.Min(optimalHeight, mMaxHeight);
         int newWidth = Math.Min(optimalWidth, mMaxWidth);
         
         Size = new Size(newWidth, newHeight);

      } //private void SetOptimumSize()

      /// <summary>
      /// Example: three 74-pixel buttons with 5-pixel gaps give 222 + 10 = 232 pixels. With no
      /// buttons the result is -5.
      /// </summary>
      private int GetWidthOfAllButtons()
      {
         Size btnSize = GetButtonSize();

         int width = btnSize.Width * mButtonArrayList.Count;
         width += BUTTON_PADDING * (mButtonArrayList.Count - 1);

         return width;
      }

      /// <summary>
      /// The title is measured within the maximum width minus the caption-button width and two 3D
      /// borders, and that allowance is then added back, giving the width the title bar needs.
      /// </summary>
      private Size GetCaptionSize()
      {
         int maxWidth = mMaxWidth - SystemInformation.CaptionButtonSize.Width -
            SystemInformation.Border3DSize.Width*2;

         Size captionSize = MeasureString(this.Text, maxWidth);

         captionSize.Width = captionSize.Width + (SystemInformation.CaptionButtonSize.Width +
            SystemInformation.Border3DSize.Width*2);

         return captionSize;
      }
      /// <summary>
      /// Stacks the icon and message at the top, puts the checkbox below the taller of the two, and
      /// centres a row of equal-size buttons against the bottom padding. It must run after the
      /// final Size is set, because it reads ClientSize.
      /// </summary>
      private void LayoutControls()
      {
         // layout the icon

         mPanelIcon.Location = new Point(LEFT_PADDING, TOP_PADDING);

         // layout the message

         mLabelMessage.Location = new Point(LEFT_PADDING + mPanelIcon.Width +
            (ICON_MESSAGE_PADDING * (mPanelIcon.Width == 0 ? 0 : 1)), TOP_PADDING);

         // layout the checkbox

         mChbSaveResponse.Location = new Point(LEFT_PADDING + mPanelIcon.Width + 
            (ICON_MESSAGE_PADDING * (mPanelIcon.Width == 0 ? 0 : 1)),
            TOP_PADDING + Math.Max(mPanelIcon.Height, mLabelMessage.Height) +
            ITEM_PADDING);

         // layout all the buttons

         Size buttonSize = GetButtonSize();
         // bottomIndex is the left X of the button row, and rightIndex is its Y. Example: a
         // 300-pixel client width with a 232-pixel row gives X = 34.
         int totalButtonWidth = GetWidthOfAllButtons();

         // use math to center all the buttons inside the bottom part of the control axis

         int bottomIndex = (ClientSize.Width - totalButtonWidth)/2;
         int rightIndex = ClientSize.Height - BOTTOM_PADDING - buttonSize.Height;

         Point location = new Point(bottomIndex, rightIndex);

         // Buttons are placed left to right in list order, each one button width plus
         // BUTTON_PADDING after the last.
         foreach (Button button in mButtonArrayList)
         {
            button.Size = buttonSize;
            button.Location = location;
            location.X += buttonSize.Width + BUTTON_PADDING ;
         }

      } //private void LayoutControls()

      /// <summary>
      /// Sets AcceptButton to the button at the requested position and gives it focus. A requested
      /// index beyond the number of buttons leaves no default.
      /// </summary>
      private void SetDefaultButton()
      {
         Button button = null;

         switch (mButtonDefault)
         {
            case MessageBoxDefaultButton.Button1:
               if (mButtonArrayList.Count >= 1)
               {
                  AcceptButton = button = (Button)mButtonArrayList[0];
               }
               break;

            case MessageBoxDefaultButton.Button2:
               if (mButtonArrayList.Count >= 2)
               {
                  AcceptButton = button = (Button) mButtonArrayList[1];
               }
               break;

            case MessageBoxDefaultButton.Button3:
               if (mButtonArrayList.Count >= 3)
               {
                  AcceptButton = button = (Button)mButtonArrayList[2];
               }
               break;
         }

         if (button != null)
         {
            button.Select();
         }

      } //private void SetDefaultButton()

      /// <summary>
      /// Copies the clicked button's DialogResult to the form, which closes it and becomes the
      /// return value of ShowDialog.
      /// </summary>
      private void OnButtonClicked(object sender, System.EventArgs e)
      {
         Button clickedButton = sender as Button;
         if (clickedButton == null)
         {            
            return;
         }

         this.DialogResult = clickedButton.DialogResult;         
      }

      /// <summary>
      /// Internal button kinds used only to choose the caption and DialogResult in AddButton.
      /// </summary>
      private enum MessageBoxButton
      {
         Ok     = 0x0000,
         Cancel = 0x0001,
         Yes    = 0x0002,
         No     = 0x0004,                        
         Abort  = 0x0008,
         Retry  = 0x0010,
         Ignore = 0x0020,
      }

      /// <summary>
      /// Greys the Close entry of the system menu, which also disables the title-bar X. Reading
      /// form.Handle creates the window handle if needed, and any exception leaves the close
      /// command as it was.
      /// </summary>
      private void DisableCloseButton(System.Windows.Forms.Form form)
      {
         try
         {
            IntPtr hMenu = GetSystemMenu(form.Handle, false);
            EnableMenuItem(hMenu, SC_CLOSE, MF_GRAYED);
         }
         catch (Exception)
         {
         }
      }
      #endregion

   }
}
