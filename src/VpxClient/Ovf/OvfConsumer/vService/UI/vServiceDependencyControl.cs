/*
 * Lays out one OVF vService dependency: its name, description, a provider combobox, a status icon
 * and a validation message. The control sizes its own height to fit the wrapped text within
 * PreferredWidth. Setting Dependency runs Populate, which fills the combobox and picks the message
 * and icon, then calls DoResize to stack the children top to bottom. A user's choice is written
 * back to the dependency's CurrentProvider, raises ProviderChanged and repopulates the control.
 * mPopulating keeps selection changes made by Populate itself from being taken as user choices.
 * VServiceDependencyControlGap draws a separator line between two such controls.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using VpxClient.Common.Localization;

namespace VpxClient.Ovf.OvfConsumer.vService.Ui {
   /// <summary>
   /// Control to present a user prompt requesting a choice of provider for the dependency when
   /// configuring an OVF.
   /// </summary>
   public class vServiceDependencyControl : System.Windows.Forms.UserControl {

      /// <summary>
      /// The localized strings are loaded once here. Populate adds these exact objects to the
      /// combobox, and UpdateProviderComboboxColor compares the selected item against them.
      /// </summary>
      public vServiceDependencyControl() {
         mPopulating = false;
         SELECT_A_PROVIDER = Resource.GetString("vServiceDependency.SelectProvider");
         NO_PROVIDER_AVAILABLE = Resource.GetString("vServiceDependency.NoProviderAvailable");
         PROVIDER_REQUIRED = Resource.GetString("vServiceDependency.ProviderRequired");

         InitializeComponent();

         // The status images are loaded once and reused for every validation state.
         mValidationGreenImage = Resource.GetImage("icons/status-green");
         mValidationYellowImage = Resource.GetImage("icons/status-yellow");
         mValidationRedImage = Resource.GetImage("icons/status-red");

         // Enlarges the name font by 15% and makes it bold; for example, 8.25 pt becomes about
         // 9.49 pt.
         mVServiceDependencyName.Font = new Font(mVServiceDependencyName.Font.FontFamily,
            mVServiceDependencyName.Font.Size * 1.15f, FontStyle.Bold);

         // PreferredWidth starts at the designer width until a caller sets it.
         mPreferredWidth = this.Width;
      }

      #region Properties

      public vServiceDependencySection Dependency {
         get {
            return mDependency;
         }
         // If the window handle does not exist yet, Populate returns without touching the child
         // controls.
         set {
            mDependency = value;
            Populate();
         }
      }

      public int PreferredWidth {
         get {
            return mPreferredWidth;
         }
         // DoResize recomputes the control's height for the new width, because wrapped text can
         // gain or lose lines.
         set {
            mPreferredWidth = value;
            DoResize();
         }
      }
      #endregion

      #region Events

      //Provider changed Event
      public event EventHandler ProviderChanged {
         // Subscribers are kept in mProviderChanged, which the combobox handler raises only when
         // CurrentProvider actually changes.
         add {
            mProviderChanged += value;
         }
         remove {
            mProviderChanged -= value;
         }
      }

      #endregion

      #region Member Methods

      /// <summary>
      /// Populate the controls the vService dependency specifics
      /// </summary>
      private void Populate() {
         // Without a handle the child controls are left untouched.
         if (!IsHandleCreated) {
            return;
         }
         mPopulating = true;
         try {
            // The return here skips UpdateProviderComboboxColor, DoResize and the focus calls, but
            // the finally block still clears mPopulating.
            if (mDependency == null) {
               mVServiceDependencyName.Text = string.Empty;
               mVServiceDependencyDescription.Text = string.Empty;
               mChooseProviderComboBox.Items.Clear();
               mVServiceProviderDescription.Text = string.Empty;
               mChooseProviderLabel.Visible = true;
               return;
            }

            mVServiceDependencyName.Text = mDependency.Name;
            mVServiceDependencyDescription.Text = mDependency.Description;

            // There are four cases. For example, a required dependency with no providers shows a
            // single no-provider entry, the required message and the yellow icon.
            bool gotProviders = mDependency.Providers.Count > 0;
            bool dependencyRequired = mDependency.Required;
            if (gotProviders) {
               mChooseProviderComboBox.Items.Clear();
               // The placeholder is a string rather than a Provider, so selecting it makes the
               // handler clear CurrentProvider.
               mChooseProviderComboBox.Items.Add(SELECT_A_PROVIDER);
               foreach (vServiceDependencySection.Provider provider in mDependency.Providers) {
                  mChooseProviderComboBox.Items.Add(provider);
               }
               if (mDependency.CurrentProvider == null) {
                  mChooseProviderComboBox.SelectedItem = SELECT_A_PROVIDER;
                  if (dependencyRequired) {
                     mVServiceProviderDescription.Text = PROVIDER_REQUIRED;
                     UpdateStatusImage(mValidationYellowImage);
                  } else {
                     mVServiceProviderDescription.Text = "";
                     UpdateStatusImage(null);
                  }
               } else {
                  // With a chosen provider, the message text and the icon come from that
                  // provider's own validation state.
                  mChooseProviderComboBox.SelectedItem = mDependency.CurrentProvider;
                  mVServiceProviderDescription.Text = mDependency.CurrentProvider.ValidationMessage;
                  vServiceDependencySection.Provider.ValidationResult validationResult = mDependency.CurrentProvider.Validity;
                  UpdateStatusImage(ValidationResultToImage(validationResult));
               }
            } else {
               mChooseProviderComboBox.Items.Clear();
               mChooseProviderComboBox.Items.Add(NO_PROVIDER_AVAILABLE);
               mChooseProviderComboBox.SelectedItem = NO_PROVIDER_AVAILABLE;
               if (dependencyRequired) {
                  mVServiceProviderDescription.Text = PROVIDER_REQUIRED;
                  UpdateStatusImage(mValidationYellowImage);
               } else {
                  mVServiceProviderDescription.Text = "";
                  UpdateStatusImage(null);
               }
            }
            // Greys the combobox text when the placeholder or no-provider string is selected.
            UpdateProviderComboboxColor(false);
            DoResize();
         } finally {
            mPopulating = false;
         }
         // These focus requests run only after a dependency has been shown, because the
         // null-dependency return skips them.
         mChooseProviderComboBox.Focus();
         mChooseProviderLabel.Focus();
      }

      /// <summary>
      /// Resize the control and resize and reposition its children.
      /// Should be called whenever the child contents change.
      /// </summary>
      private void DoResize() {
         const int yMargin = 3;
         int yLoc = yMargin;
         // Size minus ClientSize gives the border thickness. For example, preferred width 400 with
         // a 4-pixel border gives 400 - 4 - 6 = 390 for the children. Math.Max keeps that width
         // from going below 0.
         Size sizeDelta = Size - ClientSize;
         int widthDelta = (sizeDelta.Width);
         int width = System.Math.Max(mPreferredWidth - widthDelta - (2 * X_MARGIN), 0);
         int textHeight;
         int offset;
         int indentWidth;

         SuspendLayout();
         mVServiceDependencyName.Location = new Point(X_MARGIN, yLoc);
         // yLoc advances down the control as each child is placed below the previous one.
         yLoc = yLoc + mVServiceDependencyName.Height + DEPENDENCY_NAME_GAP;
         mVServiceDependencyDescription.Location = new Point(X_MARGIN, yLoc);
         mVServiceDependencyDescription.Width = width;
         textHeight = CalculateTextHeight(mVServiceDependencyDescription.Text, mVServiceDependencyDescription.Font,
                  mVServiceDependencyDescription.ClientSize.Width);
         // The description label is set exactly to its wrapped text height, and the gap below it
         // is added only when that height is above 0.
         SetControlClientHeight(mVServiceDependencyDescription, textHeight);
         if (textHeight > 0) {
            yLoc = yLoc + mVServiceDependencyDescription.Height + DEPENDENCY_DESCRIPTION_GAP;
         }

         if (mChooseProviderLabel.Visible) {
            mChooseProviderLabel.Location = new Point(X_MARGIN, yLoc);

            // Align the top of the combobox's text rect with the top of the label's text rect.
            Size chooseLabelSize = mChooseProviderLabel.Size;
            // Centres the combobox on the label row and moves it down one pixel. For example, a
            // 17-pixel label and a 21-pixel combobox give (17 - 21) / 2 + 1 = -1.
            offset = (chooseLabelSize.Height - mChooseProviderComboBox.Size.Height) / 2 + 1;
            mChooseProviderComboBox.Location = new Point(mChooseProviderLabel.Location.X
                  + mChooseProviderLabel.Size.Width + PROVIDER_COMBOBOX_GAP, mChooseProviderLabel.Location.Y + offset);
            // The combobox width is capped at 230. For example, with width 390 and the combobox at
            // x = 100, the result is min(230, 290) = 230.
            mChooseProviderComboBox.Width = System.Math.Min(PROVIDER_COMBOBOX_MAXSIZE,
                  width - mChooseProviderComboBox.Location.X);
            // The row advances by its taller part plus 3 pixels.
            yLoc = yLoc + System.Math.Max(mChooseProviderLabel.Height + PROVIDER_LABEL_Y_GAP,
                  mChooseProviderComboBox.Height + PROVIDER_LABEL_Y_GAP);
         }

         mStatusImage.Location = new Point(X_MARGIN, yLoc);
         // When the icon is hidden there is no indent, and the message starts at the left margin.
         indentWidth = mStatusImage.Visible ? mStatusImage.Width + STATUS_IMAGE_GAP : 0;
         mVServiceProviderDescription.Location = new Point(mStatusImage.Location.X + indentWidth, yLoc);
         mVServiceProviderDescription.Width = width - indentWidth;
         textHeight = CalculateTextHeight(mVServiceProviderDescription.Text, mVServiceProviderDescription.Font,
                  mVServiceProviderDescription.ClientSize.Width);
         SetControlClientHeight(mVServiceProviderDescription, textHeight);
         // The row counts if it has text or a visible icon, and it uses the taller of the two. For
         // example, a 16-pixel icon with 13-pixel text advances yLoc by 16 + 5.
         if (textHeight > 0 || mStatusImage.Visible) {
            textHeight = System.Math.Max((mStatusImage.Visible ? mStatusImage.Height : 0), mVServiceProviderDescription.Height);
            yLoc = yLoc + textHeight + PROVIDER_DESCRIPTION_GAP;
         }

         // The final height is the stacked content height, and the width is always the preferred
         // width.
         Size = new Size(mPreferredWidth, yLoc);
         ResumeLayout();
      }

      /// <summary>
      /// Set the height of the control's client rectangle.
      /// </summary>
      /// <param name="control">Control to set</param>
      /// <param name="clientHeight">Height of the desired client rectangle</param>
      private void SetControlClientHeight(Control control, int clientHeight) {
         // Adds the border thickness to the requested client height. For example, with a 2-pixel
         // border above and below, a client height of 26 gives a height of 30.
         int newHeight = clientHeight + control.Size.Height - control.ClientSize.Height;
         control.Size = new Size(control.Size.Width, newHeight);
      }

      private void SetClientSize(Control control, Size size) {
         int newWidth = size.Width + control.Size.Width - control.ClientSize.Width;
         int newHeight = size.Height + control.Size.Height - control.ClientSize.Height;

         control.Size = new Size(newWidth, newHeight);
      }

      /// <summary>
      /// Calculate the height of the control's client rectangle including word wrapping.
      /// </summary>
      /// <param name="text">Text displayed by the control</param>
      /// <param name="font">Font used by the control</param>
      /// <param name="width">Width of the control's client rectangle</param>
      private int CalculateTextHeight(string text, Font font, int width) {
         const TextFormatFlags formatFlags = TextFormatFlags.NoClipping | TextFormatFlags.NoPrefix | TextFormatFlags.WordBreak;
         // Measures 16 pixels narrower than the client width. The unbounded height means only the
         // width limits line wrapping.
         int controlWidth = Math.Max(width - 16, 0);
         Size proposedSize = new Size(controlWidth, Int32.MaxValue);
         Size minimumSize = TextRenderer.MeasureText(text, font, proposedSize, formatFlags);
         return minimumSize.Height;
      }

      #endregion

      #region Event Handlers

      /// <summary>
      /// Event handler for changes to the combobox selection
      /// </summary>
      private void mChooseProviderComboBox_SelectedIndexChanged(object sender, EventArgs e) {
         // Ignores selection changes made by Populate itself.
         if (mPopulating) {
            return;
         }
         if (mDependency != null) {
            if (mChooseProviderComboBox.SelectedItem is vServiceDependencySection.Provider) {
               vServiceDependencySection.Provider provider
                  = (vServiceDependencySection.Provider)mChooseProviderComboBox.SelectedItem;
               // Picking the provider that is already current raises no event and does not
               // repopulate.
               if (mDependency.CurrentProvider == provider) {
                  return;
               }
               mDependency.CurrentProvider = provider;
               if (mProviderChanged != null) {
                  mProviderChanged(this, EventArgs.Empty);
               }
            } else {
               // Choosing the placeholder when nothing is chosen is a no-op.
               if (mDependency.CurrentProvider == null) {
                  return;
               }
               mDependency.CurrentProvider = null;
               if (mProviderChanged != null) {
                  mProviderChanged(this, EventArgs.Empty);
               }
            }
            // Repopulating refreshes the message and icon for the new choice, and mPopulating
            // stops the programmatic selection from re-entering this handler.
            Populate();
         }
      }

      private void mChooseProviderComboBox_DropDown(object sender, EventArgs e) {
         // The text uses the normal color while the list is open, so placeholder entries are not
         // greyed in the drop-down.
         UpdateProviderComboboxColor(true);
      }

      private void mChooseProviderComboBox_DropDownClosed(object sender, EventArgs e) {
         UpdateProviderComboboxColor(false);
      }

      private void UpdateProviderComboboxColor(bool dropDown) {
         string selectedItem = mChooseProviderComboBox.SelectedItem as string;
         // A Provider item gives null from the string cast, so it never gets the grey color.
         bool useLabelColor = !dropDown && ((selectedItem == SELECT_A_PROVIDER) || (selectedItem == NO_PROVIDER_AVAILABLE));
         mChooseProviderComboBox.ForeColor = useLabelColor ? SystemColors.InactiveCaptionText : SystemColors.WindowText;
      }

      #endregion

      #region Image Updates
      private void UpdateStatusImage(System.Drawing.Image image) {
         // A null image hides the icon, and the next DoResize then removes the message indent.
         if (image != null) {
            mStatusImage.Visible = true;
            mStatusImage.Image = image;
         } else {
            mStatusImage.Visible = false;
         }
      }

      /// <summary>
      /// Any validity other than Green, Yellow or Red maps to null, which hides the icon.
      /// </summary>
      private System.Drawing.Image ValidationResultToImage(vServiceDependencySection.Provider.ValidationResult validationResult) {
         switch (validationResult) {
            case vServiceDependencySection.Provider.ValidationResult.Green:
               return mValidationGreenImage;
            case vServiceDependencySection.Provider.ValidationResult.Yellow:
               return mValidationYellowImage;
            case vServiceDependencySection.Provider.ValidationResult.Red:
               return mValidationRedImage;
         }
         return null;
      }
      #endregion

      /// <summary>
      /// Clean up any resources being used.
      /// </summary>
      protected override void Dispose(bool disposing) {
         if (disposing && (components != null)) {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      #region Designer generated code

      /// <summary>
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent() {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(vServiceDependencyControl));
         this.mVServiceDependencyDescription = new System.Windows.Forms.Label();
         this.mVServiceDependencyName = new System.Windows.Forms.Label();
         this.mChooseProviderComboBox = new System.Windows.Forms.ComboBox();
         this.mChooseProviderLabel = new System.Windows.Forms.Label();
         this.mVServiceProviderDescription = new System.Windows.Forms.Label();
         this.mStatusImage = new System.Windows.Forms.PictureBox();
         ((System.ComponentModel.ISupportInitialize)(this.mStatusImage)).BeginInit();
         this.SuspendLayout();
         // 
         // mVServiceDependencyDescription
         // 
         resources.ApplyResources(this.mVServiceDependencyDescription, "mVServiceDependencyDescription");
         this.mVServiceDependencyDescription.Name = "mVServiceDependencyDescription";
         this.mVServiceDependencyDescription.UseMnemonic = false;
         // 
         // mVServiceDependencyName
         // 
         this.mVServiceDependencyName.AutoEllipsis = true;
         resources.ApplyResources(this.mVServiceDependencyName, "mVServiceDependencyName");
         this.mVServiceDependencyName.Name = "mVServiceDependencyName";
         this.mVServiceDependencyName.UseMnemonic = false;
         // 
         // mChooseProviderComboBox
         // 
         this.mChooseProviderComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.mChooseProviderComboBox.ForeColor = System.Drawing.SystemColors.WindowText;
         this.mChooseProviderComboBox.FormattingEnabled = true;
         resources.ApplyResources(this.mChooseProviderComboBox, "mChooseProviderComboBox");
         this.mChooseProviderComboBox.Name = "mChooseProviderComboBox";
         this.mChooseProviderComboBox.SelectedIndexChanged += new System.EventHandler(this.mChooseProviderComboBox_SelectedIndexChanged);
         this.mChooseProviderComboBox.DropDownClosed += new System.EventHandler(this.mChooseProviderComboBox_DropDownClosed);
         this.mChooseProviderComboBox.DropDown += new System.EventHandler(this.mChooseProviderComboBox_DropDown);
         // 
         // mChooseProviderLabel
         // 
         this.mChooseProviderLabel.AutoEllipsis = true;
         resources.ApplyResources(this.mChooseProviderLabel, "mChooseProviderLabel");
         this.mChooseProviderLabel.Name = "mChooseProviderLabel";
         // 
         // mVServiceProviderDescription
         // 
         resources.ApplyResources(this.mVServiceProviderDescription, "mVServiceProviderDescription");
         this.mVServiceProviderDescription.Name = "mVServiceProviderDescription";
         this.mVServiceProviderDescription.UseMnemonic = false;
         // 
         // mStatusImage
         // 
         resources.ApplyResources(this.mStatusImage, "mStatusImage");
         this.mStatusImage.Name = "mStatusImage";
         this.mStatusImage.TabStop = false;
         // 
         // $this
         // 
         resources.ApplyResources(this, "$this");
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.Controls.Add(this.mStatusImage);
         this.Controls.Add(this.mVServiceProviderDescription);
         this.Controls.Add(this.mChooseProviderLabel);
         this.Controls.Add(this.mChooseProviderComboBox);
         this.Controls.Add(this.mVServiceDependencyDescription);
         this.Controls.Add(this.mVServiceDependencyName);
         this.Name = "vServiceDependencyControl";
         ((System.ComponentModel.ISupportInitialize)(this.mStatusImage)).EndInit();
         this.ResumeLayout(false);
         this.PerformLayout();

      }

      #endregion

      #region Constants
      /// <summary>
      /// Left inset of every child, and the available width is reduced by twice this value.
      /// </summary>
      private const int X_MARGIN = 3;
      private const int Y_MARGIN = 3;
      private const int DEPENDENCY_NAME_GAP = 5;
      private const int DEPENDENCY_DESCRIPTION_GAP = 8;
      private const int PROVIDER_LABEL_Y_GAP = 3;
      private const int PROVIDER_LABEL_X_GAP = 3;
      private const int PROVIDER_COMBOBOX_GAP = 3;
      /// <summary>
      /// Upper limit in pixels on the provider combobox width.
      /// </summary>
      private const int PROVIDER_COMBOBOX_MAXSIZE = 230;
      private const int PROVIDER_DESCRIPTION_GAP = 5;
      private const int STATUS_IMAGE_GAP = 3;
      private const TextFormatFlags FORMAT_FLAGS = TextFormatFlags.NoClipping | TextFormatFlags.NoPrefix | TextFormatFlags.WordBreak;
      #endregion

      #region Fields

      /// <summary>
      /// Set while Populate runs, so the combobox handler can ignore its selection changes.
      /// </summary>
      private bool mPopulating;
      private vServiceDependencySection mDependency;
      /// <summary>
      /// The outer width that DoResize assigns to the control and from which it derives the
      /// children's width.
      /// </summary>
      private int mPreferredWidth;
      private EventHandler mProviderChanged;

      private System.ComponentModel.IContainer components;
      private System.Windows.Forms.Label mVServiceDependencyDescription;
      private System.Windows.Forms.Label mVServiceDependencyName;
      private System.Windows.Forms.ComboBox mChooseProviderComboBox;
      private System.Windows.Forms.Label mChooseProviderLabel;
      private System.Windows.Forms.Label mVServiceProviderDescription;
      private System.Windows.Forms.PictureBox mStatusImage;

      #endregion

      /// <summary>
      /// The same string objects are added to the combobox and later compared with the selected
      /// item.
      /// </summary>
      private readonly String SELECT_A_PROVIDER;
      private readonly String NO_PROVIDER_AVAILABLE;
      private readonly String PROVIDER_REQUIRED;
      private readonly System.Drawing.Image mValidationGreenImage;
      private readonly System.Drawing.Image mValidationYellowImage;
      private readonly System.Drawing.Image mValidationRedImage;
   }

   /// <summary>
   /// Control to be used as a gap between two vServiceDependencyControl controls.
   /// It paints a horizontal line across its middle, inset by a margin at each end.
   /// </summary>
   public class VServiceDependencyControlGap : System.Windows.Forms.UserControl {

      /// <summary>
      /// One pen in the ControlDark system color is created here and reused for every paint.
      /// </summary>
      public VServiceDependencyControlGap() {
         InitializeComponent();
         mPen = new Pen(SystemColors.ControlDark);
      }

      /// <summary>
      /// Paint the line in the control.
      /// </summary>
      /// <param name="sender">Event sender</param>
      /// <param name="e">Event arguments</param>
      private void VServiceDependencyControlGap_Paint(object sender, PaintEventArgs e) {
         // For example, the default 400 x 5 size gives a line at y = 2 from x = 5 to x = 395.
         int width = ClientSize.Width - LEFT_MARGIN - RIGHT_MARGIN;
         if (width < 1) {
            // The control's too small to paint anything.
            return;
         }
         int height = ClientSize.Height / 2;
         int xLocation = LEFT_MARGIN;
         int xEnd = ClientSize.Width - RIGHT_MARGIN;

         e.Graphics.DrawLine(mPen, xLocation, height, xEnd, height);
      }

      /// <summary>
      /// Handle changes to the control size by invalidating the control so it gets repainted.
      /// </summary>
      private void VServiceDependencyControlGap_Resize(object sender, EventArgs e) {
         // Refresh repaints at once, so the line follows the new width and height.
         Refresh();
      }

      /// <summary>
      /// Clean up any resources being used.
      /// </summary>
      protected override void Dispose(bool disposing) {
         if (disposing && (components != null)) {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      #region Designer generated code

      /// <summary>
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent() {
         this.SuspendLayout();
         // 
         // VServiceDependencyControlGap
         // 
         this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.Name = "VServiceDependencyControlGap";
         this.Size = new System.Drawing.Size(400, 5);
         this.Paint += new System.Windows.Forms.PaintEventHandler(this.VServiceDependencyControlGap_Paint);
         this.Resize += new System.EventHandler(this.VServiceDependencyControlGap_Resize);
         this.ResumeLayout(false);

      }

      #endregion

      /// <summary>
      /// Number of pixels from the left edge of the control to the left end of the line.
      /// </summary>
      private const int LEFT_MARGIN = 5;
      /// <summary>
      /// Number of pixels from the right edge of the control to the right end of the line.
      /// </summary>
      private const int RIGHT_MARGIN = 5;

      private Pen mPen;
      private System.ComponentModel.IContainer components;
   }
}
