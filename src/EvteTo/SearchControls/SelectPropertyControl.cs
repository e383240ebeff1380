/*
 * Shows the chosen search property in a label with a drop button beside it, and lets the user pick
 * a property from a context menu. A click on the label or the button asks the paired
 * SelectPropertyController to drop down, unless the control is read-only. The controller fills the
 * menu through BindDropDown and opens it through ShowDropDown. A click on a leaf item goes back to
 * the controller through ChangeProperty, and the controller's call to SelectProperty raises
 * PropertySelected. The controller is bound in the constructor, so the Controller property
 * resolves only once construction has finished.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using EvteTo.SearchControls.Common;
using EvteTo.SearchControls.Configuration;
using EvteTo.SearchControls.Controllers;
using EvteTo.SearchControls.Resources;
using EvteTo.SearchControls.Views;

namespace EvteTo.SearchControls {
   /// <summary>
   /// Shows the chosen search property and drops down the properties of the object type to
   /// choose from (a composite property opens a sub-menu of its own properties). It is paired with
   /// a SelectPropertyController; when the controller selects a property, PropertySelected tells
   /// the row that holds this control.
   /// </summary>
   public class SelectPropertyControl : UserControl, ISelectPropertyView {
      private readonly Label mText;
      private readonly Button mDropButton;
      /// <summary>
      /// The menu is not added to Controls, so Dispose has to release it on its own.
      /// </summary>
      private readonly ContextMenuStrip mMenu = new ContextMenuStrip();
      private bool mReadOnly;
      private bool mFlat;

      /// <summary>
      /// The controller selected a property.
      /// </summary>
      public event EventHandler<PropertyInfoEventArgs> PropertySelected;

      /// <summary>
      /// The controller is looked up on every access instead of being stored in a field, so it
      /// depends on the binding made at the end of the constructor.
      /// </summary>
      private SelectPropertyController Controller {
         get { return ControllerManager.GetController<SelectPropertyController>(this); }
      }

      public SelectPropertyControl() {
         Height = 21;
         BackColor = Color.White;
         mText = new Label();
         mText.AutoEllipsis = true;
         mText.TextAlign = ContentAlignment.MiddleLeft;
         mText.Dock = DockStyle.Fill;
         // The label gets the same handler as the button, so a click anywhere on the text opens
         // the menu too.
         mText.Click += (sender, e) => DropDownClicked();
         mDropButton = new Button();
         mDropButton.FlatStyle = FlatStyle.Flat;
         mDropButton.FlatAppearance.BorderSize = 0;
         mDropButton.Image = InternalResource.DownCarat;
         mDropButton.Width = 17;
         mDropButton.Dock = DockStyle.Right;
         mDropButton.Click += (sender, e) => DropDownClicked();
         Controls.Add(mText);
         Controls.Add(mDropButton);

         var controller = new SelectPropertyController(this);
         // The controller is registered under the view interface, and the Controller property
         // later asks for it by its concrete type.
         ControllerManager.BindController<ISelectPropertyView>(this, controller);
      }

      private void DropDownClicked() {
         // The check on mReadOnly is what stops clicks on the label, because ReadOnly disables
         // only the button.
         if (!mReadOnly) Controller.DropDown();
      }

      public void SelectProperty(SearchPropertyInfo propertyInfo) {
         // If no handler is attached, the selection is dropped without any error.
         if (PropertySelected != null) PropertySelected(this, new PropertyInfoEventArgs(propertyInfo));
      }

      public void BindDropDown(SearchSpec spec) {
         // The menu is cleared first, so binding a second spec replaces the items instead of
         // adding to them.
         mMenu.Items.Clear();
         // Top-level items are the properties of every object type, one after another, so
         // properties from several types sit side by side at the first level.
         foreach (SearchObjectType objectType in spec.ObjectTypes) {
            foreach (SearchPropertyInfo property in objectType.Properties) {
               mMenu.Items.Add(CreateItem(property));
            }
         }
      }

      private ToolStripMenuItem CreateItem(SearchPropertyInfo property) {
         var item = new ToolStripMenuItem(property.DisplayName);
         // A property with nested properties becomes a sub-menu with no click handler of its own,
         // so only leaves can be chosen. A property with zero nested properties counts as a leaf.
         if (property.Properties.Count > 0) {
            foreach (SearchPropertyInfo nested in property.Properties) {
               item.DropDownItems.Add(CreateItem(nested));
            }
         } else {
            // The lambda captures this property, so each item reports its own property when it is
            // clicked.
            item.Click += (sender, e) => Controller.ChangeProperty(property);
         }
         return item;
      }

      public void ShowDropDown() {
         // An empty menu is never shown. Point(0, Height) opens the menu at the control's lower
         // left corner; with the default Height of 21 it appears 21 pixels below the top.
         if (mMenu.Items.Count > 0) mMenu.Show(this, new Point(0, Height));
      }

      public string DisplayText {
         get { return mText.Text; }
         set { mText.Text = value; }
      }

      public Color TextColor {
         get { return mText.ForeColor; }
         set { mText.ForeColor = value; }
      }

      public void SelectText() {
         // Only focus moves to the control; the label's text is not highlighted.
         Focus();
      }

      public bool ReadOnly {
         get { return mReadOnly; }
         set {
            mReadOnly = value;
            mDropButton.Enabled = !value;
         }
      }

      public bool Flat {
         get { return mFlat; }
         set {
            mFlat = value;
            // Flat gives a single-line border; otherwise the border is drawn in 3D.
            BorderStyle = value ? BorderStyle.FixedSingle : BorderStyle.Fixed3D;
         }
      }

      protected override void Dispose(bool disposing) {
         if (disposing) mMenu.Dispose();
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
