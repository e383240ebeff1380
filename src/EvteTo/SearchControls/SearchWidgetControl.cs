/*
 * Builds the search box from a type button, a borderless text box and a search button, and passes
 * clicks, focus changes and keys on them to the SearchWidgetController found through
 * ControllerManager. The controller answers through the ISearchWidgetView members: it sets
 * DisplayText and TextColor, fills and shows the type menu, and asks StartSearch and
 * ChangeObjectType to raise the public events. mSettingText keeps SearchTextChanged quiet while
 * the controller writes the text, so only user edits are reported. RefreshLayout runs on resize
 * and whenever SupportAdditionalTypes or ShowSearch changes. In flat mode the 3D border gives way
 * to a one-pixel line drawn in OnPaint.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using EvteTo.SearchControls.Common;
using EvteTo.SearchControls.Configuration;
using EvteTo.SearchControls.Controllers;
using EvteTo.SearchControls.Resources;
using EvteTo.SearchControls.Results;
using EvteTo.SearchControls.Views;

namespace EvteTo.SearchControls {
   /// <summary>
   /// The search box: the image of the object type searched for (a button that drops down the
   /// other types, and "More options" when HasMoreOptions is set), the text box with a grey hint
   /// while it is empty, and the search button. It is paired with a SearchWidgetController, which
   /// decides the hint, whether a search is allowed, and builds the criteria; Enter or the button
   /// start the search.
   /// </summary>
   public class SearchWidgetControl : UserControl, ISearchWidgetView {
      private const int GAP = 2;

      private readonly Button mTypeButton;
      private readonly TextBox mText;
      private readonly Button mSearchButton;
      /// <summary>
      /// The menu is not in Controls, so this control disposes it itself in Dispose.
      /// </summary>
      private readonly ContextMenuStrip mTypeMenu = new ContextMenuStrip();
      private Image mTypeImage;
      private Image mSearchImage;
      private bool mFlat;
      private Color mFlatBorderColor = Color.Gray;
      private bool mSupportAdditionalTypes;
      private bool mHasMoreOptions;
      private bool mShowSearch = true;
      /// <summary>
      /// True only while the DisplayText setter is writing to the text box.
      /// </summary>
      private bool mSettingText;

      public event EventHandler<SearchTextChangedEventArgs> SearchTextChanged;
      public event EventHandler<SimpleSearchEventArgs> SearchExecuted;
      public event EventHandler<ObjectTypeInfoEventArgs> ObjectTypeChanged;

      /// <summary>
      /// "More options" was chosen from the type menu.
      /// </summary>
      public event EventHandler AdvancedOptionsSelected;

      private SearchWidgetController Controller {
         get { return ControllerManager.GetController<SearchWidgetController>(this); }
      }

      public SearchWidgetControl() {
         BackColor = Color.White;
         Padding = new Padding(1);

         mTypeButton = new Button();
         mTypeButton.FlatStyle = FlatStyle.Flat;
         mTypeButton.FlatAppearance.BorderSize = 0;
         // The click goes to the controller; the menu itself appears only when ShowDropDown is
         // called.
         mTypeButton.Click += (sender, e) => Controller.DropDown();

         mText = new TextBox();
         mText.BorderStyle = BorderStyle.None;
         mText.Enter += (sender, e) => Controller.EnterFocus();
         mText.Leave += (sender, e) => Controller.LeaveFocus();
         mText.MouseDown += (sender, e) => Controller.MouseDown();
         // KeyPress reports printable characters and KeyDown reports Backspace and Delete, so each
         // edit key reaches PressKey once.
         mText.KeyPress += Text_KeyPress;
         mText.KeyDown += Text_KeyDown;
         mText.TextChanged += Text_TextChanged;

         mSearchButton = new Button();
         mSearchButton.FlatStyle = FlatStyle.Flat;
         mSearchButton.FlatAppearance.BorderSize = 0;
         mSearchButton.Image = InternalResource.Glass;
         mSearchButton.Click += (sender, e) => Controller.ExecuteSearch();

         Controls.Add(mTypeButton);
         Controls.Add(mText);
         Controls.Add(mSearchButton);

         // Bound after the child controls exist, so the first RefreshLayout and any later call
         // have all of them.
         var controller = new SearchWidgetController(this);
         ControllerManager.BindController<ISearchWidgetView>(this, controller);
         RefreshLayout();
      }

      private void Text_KeyPress(object sender, KeyPressEventArgs e) {
         // Control characters such as Backspace, Enter and Escape are left to Text_KeyDown.
         if (!char.IsControl(e.KeyChar)) Controller.PressKey();
      }

      private void Text_KeyDown(object sender, KeyEventArgs e) {
         if (e.KeyCode == Keys.Return) {
            // Suppressing the key keeps Enter and Escape from reaching the text box as characters.
            e.SuppressKeyPress = true;
            Controller.ExecuteSearch();
         } else if (e.KeyCode == Keys.Escape) {
            e.SuppressKeyPress = true;
            Controller.Clear();
         } else if (e.KeyCode == Keys.Back || e.KeyCode == Keys.Delete) {
            Controller.PressKey();
         }
      }

      private void Text_TextChanged(object sender, EventArgs e) {
         if (mSettingText) return;
         // Reports whether the trimmed text is non-empty, so "   " reports false.
         if (SearchTextChanged != null)
            SearchTextChanged(this, new SearchTextChangedEventArgs(mText.Text.Trim().Length > 0));
      }

      #region Properties

      public SearchSpec SearchSpec {
         get { return Controller.SearchSpec; }
         set { Controller.SearchSpec = value; }
      }

      public SimpleSearchCriteria SearchCriteria {
         get { return Controller.SearchCriteria; }
         set { Controller.SearchCriteria = value; }
      }

      /// <summary>
      /// The name of the searched type shown in the hint; it can be changed only while other types
      /// are not offered.
      /// </summary>
      public string HintText {
         get { return Controller.HintText; }
         set { Controller.HintText = value; }
      }

      /// <summary>
      /// Whether the text typed (or the type) allows a search. Setting it enables the search
      /// button.
      /// </summary>
      public bool AllowSearch {
         get { return Controller.AllowSearch; }
         // The setter can enable the button but cannot disable it while the controller allows a
         // search; the getter reads the controller, not the button.
         set { mSearchButton.Enabled = value || Controller.AllowSearch; }
      }

      public bool SupportAdditionalTypes {
         get { return mSupportAdditionalTypes; }
         set {
            mSupportAdditionalTypes = value;
            // The type button's presence changes where the text box starts, so the layout is
            // redone at once.
            RefreshLayout();
         }
      }

      public bool HasMoreOptions {
         get { return mHasMoreOptions; }
         // Only stored; the "More options" item appears or goes at the next BindDropDown.
         set { mHasMoreOptions = value; }
      }

      /// <summary>
      /// Whether the search button is shown.
      /// </summary>
      public bool ShowSearch {
         get { return mShowSearch; }
         set {
            mShowSearch = value;
            RefreshLayout();
         }
      }

      public Image SearchImage {
         get { return mSearchImage; }
         set {
            mSearchImage = value;
            // null brings back the default glass image.
            mSearchButton.Image = value ?? InternalResource.Glass;
         }
      }

      public Image TypeImage {
         get { return mTypeImage; }
         set {
            mTypeImage = value;
            mTypeButton.Image = value;
         }
      }

      public Color FlatBorderColor {
         get { return mFlatBorderColor; }
         set {
            mFlatBorderColor = value;
            Invalidate();
         }
      }

      public bool Flat {
         get { return mFlat; }
         set {
            mFlat = value;
            // In flat mode the 3D border is dropped and OnPaint draws the line instead.
            BorderStyle = value ? BorderStyle.None : BorderStyle.Fixed3D;
            Invalidate();
         }
      }

      #endregion

      #region ISearchWidgetView

      public void StartSearch(SimpleSearchCriteria criteria) {
         if (SearchExecuted != null) SearchExecuted(this, new SimpleSearchEventArgs(criteria));
      }

      public void ChangeObjectType(SearchObjectType objectType) {
         if (ObjectTypeChanged != null) ObjectTypeChanged(this, new ObjectTypeInfoEventArgs(objectType));
      }

      /// <summary>
      /// Fills the type menu with the object types of spec, each with its icon.
      /// </summary>
      public void BindDropDown(SearchSpec spec) {
         mTypeMenu.Items.Clear();
         foreach (SearchObjectType objectType in spec.ObjectTypes) {
            // A copy local to the loop, so that each item's Click lambda captures its own type and
            // not one variable shared by every iteration.
            SearchObjectType type = objectType;
            string title = string.IsNullOrEmpty(type.Title) ? type.DisplayName : type.Title;
            // With no icon list, or an index outside it, the item simply has no icon and nothing
            // throws.
            Image icon = spec.IconList != null && type.IconIndex >= 0 && type.IconIndex < spec.IconList.Count
               ? spec.IconList[type.IconIndex] : null;
            var item = new ToolStripMenuItem(title, icon);
            item.Click += (sender, e) => Controller.TargetTypeChanged(type);
            mTypeMenu.Items.Add(item);
         }
         if (mHasMoreOptions) {
            // The separator goes only between type items and "More options"; with no types, the
            // menu holds "More options" alone.
            if (mTypeMenu.Items.Count > 0) mTypeMenu.Items.Add(new ToolStripSeparator());
            var more = new ToolStripMenuItem(InternalResource.MoreOptions);
            more.Click += (sender, e) => { if (AdvancedOptionsSelected != null) AdvancedOptionsSelected(this, EventArgs.Empty); };
            mTypeMenu.Items.Add(more);
         }
      }

      public void ShowDropDown() {
         // Drops down from the widget's lower left corner; nothing happens when other types are
         // not offered or the menu is empty.
         if (mSupportAdditionalTypes && mTypeMenu.Items.Count > 0) mTypeMenu.Show(this, new Point(0, Height));
      }

      public string DisplayText {
         get { return mText.Text; }
         set {
            // The finally clears the flag even if the write throws, so later user edits are
            // reported again; null is written as an empty string.
            mSettingText = true;
            try {
               mText.Text = value ?? string.Empty;
            } finally {
               mSettingText = false;
            }
         }
      }

      public Color TextColor {
         get { return mText.ForeColor; }
         set { mText.ForeColor = value; }
      }

      public void SelectText() {
         mText.SelectAll();
      }

      public bool HasFocus {
         get { return mText.Focused; }
      }

      public void SetFocus() {
         mText.Focus();
      }

      /// <summary>
      /// Lays out the type button (shown only when other types are offered), the text box and
      /// the search button (when ShowSearch).
      /// </summary>
      public void RefreshLayout() {
         int height = ClientSize.Height - Padding.Vertical;
         int x = Padding.Left;
         mTypeButton.Visible = mSupportAdditionalTypes;
         // Visible reads false while the widget is not on screen yet, so the flags decide.
         if (mSupportAdditionalTypes) {
            // Example: client height 24 with padding 1 gives height 22, so the button is 30 x 22
            // at (1,1) and the text starts at 33.
            mTypeButton.SetBounds(x, Padding.Top, height + 8, height);
            x = mTypeButton.Right + GAP;
         }
         int right = ClientSize.Width - Padding.Right;
         mSearchButton.Visible = mShowSearch;
         if (mShowSearch) {
            // The search button is a square at the right edge; continuing the example with width
            // 200, it spans 177–199 and the text may reach 175.
            mSearchButton.SetBounds(right - height, Padding.Top, height, height);
            right = mSearchButton.Left - GAP;
         }
         // The text box keeps its own height and is centred vertically; its width is clamped at 0,
         // here 175 - 33 = 142.
         mText.SetBounds(x, Padding.Top + Math.Max(0, (height - mText.Height) / 2), Math.Max(0, right - x), mText.Height);
      }

      public void EnableUserInput(bool enable) {
         mText.Enabled = enable;
         mTypeButton.Enabled = enable;
         mSearchButton.Enabled = enable;
         // While disabled, the disabled glass image is shown even over a custom SearchImage;
         // enabling again restores the custom image or the default one.
         mSearchButton.Image = enable ? (mSearchImage ?? InternalResource.Glass) : InternalResource.Glass_Disabled;
         // The controller is told only after the controls have changed state.
         Controller.EnableStateChanged();
      }

      #endregion

      protected override void OnResize(EventArgs e) {
         base.OnResize(e);
         RefreshLayout();
      }

      protected override void OnPaint(PaintEventArgs e) {
         base.OnPaint(e);
         if (mFlat) {
            using (var pen = new Pen(mFlatBorderColor, 1)) {
               // Width - 1 and Height - 1 keep the one-pixel rectangle inside the control, since
               // DrawRectangle covers width + 1 pixels.
               e.Graphics.DrawRectangle(pen, 0, 0, Width - 1, Height - 1);
            }
         }
      }

      protected override void Dispose(bool disposing) {
         // The menu is disposed only on the disposing path, alongside the base class's own
         // cleanup.
         if (disposing) mTypeMenu.Dispose();
         base.Dispose(disposing);
      }

      #region IControlView
      Size IControlView.Size {
         get { return Size; }
         set { Size = value; }
      }

      bool IControlView.Visible {
         get { return Visible; }
         set { Visible = value; }
      }

      Point IControlView.Location {
         get { return Location; }
         set { Location = value; }
      }

      int IControlView.Width {
         get { return Width; }
         set { Width = value; }
      }

      int IControlView.Height {
         get { return Height; }
         set { Height = value; }
      }

      void IControlView.SuspendLayout() {
         SuspendLayout();
      }

      void IControlView.ResumeLayout() {
         ResumeLayout();
      }
      #endregion
   }
}
