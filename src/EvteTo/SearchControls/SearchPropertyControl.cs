/*
 * Builds one criterion row from three child controls: the property chooser at the top left, the
 * panel that holds the token controls, and the remove button at the top right. A choice in the
 * chooser goes first to the controller and then to PropertyInfoChanged subscribers. The controller
 * fills the panel through AddChild, RemoveChild and ClearChildren. ArrangeLayout places the tokens
 * inside the panel and sets the row height, then LayoutRow places the three children. OnResize
 * reruns only LayoutRow. Flat and ReadOnly pass their state on to the children, while MultiRowMode
 * only stores a flag.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using EvteTo.SearchControls.Common;
using EvteTo.SearchControls.Configuration;
using EvteTo.SearchControls.Controllers;
using EvteTo.SearchControls.Helpers;
using EvteTo.SearchControls.Notification;
using EvteTo.SearchControls.Resources;
using EvteTo.SearchControls.Results;
using EvteTo.SearchControls.Views;

namespace EvteTo.SearchControls {
   /// <summary>
   /// One criterion row of the advanced search: the property chooser, the token controls of the
   /// chosen property (on the same line, or on a second line in multi-row mode) and a remove
   /// button. It is paired with a SearchPropertyController; choosing a property rebuilds the token
   /// controls and is published to the property observers.
   /// </summary>
   public class SearchPropertyControl : UserControl, ISearchPropertyView, IPropertyPublisher {
      /// <summary>
      /// GAP is the spacing between controls and at the row's edges; ROW_HEIGHT is the height of
      /// the first line, on which the chooser and the remove button are centred.
      /// </summary>
      private const int GAP = 4;
      private const int ROW_HEIGHT = 25;

      private readonly SelectPropertyControl mSelectProperty;
      private readonly Button mRemoveButton;
      private readonly Panel mTokens;
      private bool mMultiRowMode;
      private bool mReadOnly;
      private bool mFlat;

      /// <summary>
      /// The remove button was clicked; the container removes the row.
      /// </summary>
      public event EventHandler<EventArgs> Removed;

      public event EventHandler<PropertyInfoEventArgs> PropertyInfoChanged;

      /// <summary>
      /// Looked up through ControllerManager on each access rather than kept in a field; the
      /// constructor binds it as its last step.
      /// </summary>
      private SearchPropertyController Controller {
         get { return ControllerManager.GetController<SearchPropertyController>(this); }
      }

      public SearchPropertyControl() {
         mSelectProperty = new SelectPropertyControl();
         mSelectProperty.Width = 200;
         mSelectProperty.PropertySelected += SelectProperty_PropertySelected;

         mTokens = new Panel();
         mTokens.Height = ROW_HEIGHT;

         mRemoveButton = new Button();
         mRemoveButton.FlatStyle = FlatStyle.Flat;
         mRemoveButton.FlatAppearance.BorderSize = 0;
         mRemoveButton.Image = InternalResource.delete;
         // The button is 4 px smaller than the line, so LayoutRow's centring puts it 2 px down:
         // (25 - 21) / 2 = 2.
         mRemoveButton.Size = new Size(ROW_HEIGHT - 4, ROW_HEIGHT - 4);
         mRemoveButton.Click += (sender, e) => { if (Removed != null) Removed(this, EventArgs.Empty); };

         Controls.Add(mSelectProperty);
         Controls.Add(mTokens);
         Controls.Add(mRemoveButton);
         Height = ROW_HEIGHT;

         IListener<IPropertyPublisher> listener = EventAggregator.CreateInstance();
         listener.Listen(this);

         var controller = new SearchPropertyController(this);
         ControllerManager.BindController<ISearchPropertyView>(this, controller);
      }

      /// <summary>
      /// The controller learns of the choice before any event subscriber does.
      /// </summary>
      private void SelectProperty_PropertySelected(object sender, PropertyInfoEventArgs e) {
         Controller.SelectProperty(e.SearchPropertyInfo);
         if (PropertyInfoChanged != null) PropertyInfoChanged(this, e);
      }

      public ISelectPropertyView SelectPropertyView {
         get { return mSelectProperty; }
      }

      public PropertyCriterion Criterion {
         get { return Controller.Criterion; }
         set { Controller.Criterion = value; }
      }

      public SearchObjectType ObjectTypeInfo {
         get { return Controller.ObjectTypeInfo; }
         set { Controller.ObjectTypeInfo = value; }
      }

      public bool EnableRemove {
         get { return mRemoveButton.Enabled; }
         set { mRemoveButton.Enabled = value; }
      }

      public bool InputEnabled {
         get { return mTokens.Enabled; }
         set { mTokens.Enabled = value; }
      }

      public bool AllowSearch {
         get { return Controller.AllowSearch; }
      }

      public bool MultiRowMode {
         get { return mMultiRowMode; }
         // Only stores the flag; nothing moves until ArrangeLayout runs again.
         set { mMultiRowMode = value; }
      }

      public bool ReadOnly {
         get { return mReadOnly; }
         set {
            // ReadOnly and InputEnabled both write mTokens.Enabled, so whichever was set last
            // decides whether the tokens take input.
            mReadOnly = value;
            mSelectProperty.ReadOnly = value;
            mTokens.Enabled = !value;
            mRemoveButton.Visible = !value;
         }
      }

      public bool Flat {
         get { return mFlat; }
         set {
            mFlat = value;
            mSelectProperty.Flat = value;
            // Only the panel's current direct children are restyled, and only those that implement
            // IFlatView.
            foreach (Control control in mTokens.Controls) {
               var flatView = control as IFlatView;
               if (flatView != null) flatView.Flat = value;
            }
         }
      }

      public void AddChild(IControlView control) {
         var child = control as Control;
         // Adding does not lay anything out; positions and heights change only when ArrangeLayout
         // runs.
         if (child != null) mTokens.Controls.Add(child);
      }

      public void RemoveChild(IControlView control) {
         var child = control as Control;
         // A control that is not in the panel is neither removed nor disposed.
         if (child != null && mTokens.Controls.Contains(child)) {
            mTokens.Controls.Remove(child);
            child.Dispose();
         }
      }

      public void ClearChildren() {
         // Takes the first child until the panel is empty, because removing items while running a
         // foreach over the collection would break the enumeration.
         while (mTokens.Controls.Count > 0) {
            Control child = mTokens.Controls[0];
            mTokens.Controls.RemoveAt(0);
            child.Dispose();
         }
      }

      /// <summary>
      /// Lays the token controls out left to right. In multi-row mode they go on a line of their
      /// own under the property chooser, wrapping after Utils.MaxTokensOnRow controls.
      /// </summary>
      public void ArrangeLayout() {
         // Example in multi-row mode, if MaxTokensOnRow were 2, with three 25-high tokens 100, 60
         // and 80 wide: they go to (4,0) and (108,0), then the third wraps to (4,29). The panel
         // becomes max(25, 29 + 25) = 54 high, and the row 25 + 4 + 54 = 83.
         int x = GAP;
         int y = 0;
         int lineHeight = 0;
         int onRow = 0;
         foreach (Control child in mTokens.Controls) {
            if (mMultiRowMode && onRow == Utils.MaxTokensOnRow) {
               x = GAP;
               y += lineHeight + GAP;
               lineHeight = 0;
               onRow = 0;
            }
            // A token shorter than ROW_HEIGHT is centred on its line, so a 21-high one sits 2 px
            // lower; a taller one is top-aligned because the offset is clamped at 0.
            child.Location = new Point(x, y + Math.Max(0, (ROW_HEIGHT - child.Height) / 2));
            x += child.Width + GAP;
            // A line is never lower than ROW_HEIGHT, even when every token on it is smaller.
            lineHeight = Math.Max(lineHeight, Math.Max(child.Height, ROW_HEIGHT));
            onRow++;
         }
         mTokens.Height = Math.Max(ROW_HEIGHT, y + lineHeight);
         // In multi-row mode the chooser's line, a gap and the panel are stacked; otherwise the
         // panel shares the first line. LayoutRow is called directly because an unchanged Height
         // raises no resize.
         Height = mMultiRowMode ? ROW_HEIGHT + GAP + mTokens.Height : Math.Max(ROW_HEIGHT, mTokens.Height);
         LayoutRow();
      }

      protected override void OnResize(EventArgs e) {
         base.OnResize(e);
         LayoutRow();
      }

      private void LayoutRow() {
         // Max keeps the button from moving to a negative x when the row is very narrow.
         mRemoveButton.Location = new Point(Math.Max(0, Width - mRemoveButton.Width - GAP), (ROW_HEIGHT - mRemoveButton.Height) / 2);
         mSelectProperty.Location = new Point(GAP, (ROW_HEIGHT - mSelectProperty.Height) / 2);
         if (mMultiRowMode) {
            // Under the chooser's line, indented GAP * 4 further, and ending GAP before the
            // button: width = button.Left - (chooser.Left + 16) - 4.
            mTokens.SetBounds(mSelectProperty.Left + GAP * 4, ROW_HEIGHT + GAP,
                              Math.Max(0, mRemoveButton.Left - mSelectProperty.Left - GAP * 5), mTokens.Height);
         } else {
            // Beside the chooser, from GAP after its right edge to GAP before the button, never
            // narrower than 0.
            int left = mSelectProperty.Right + GAP;
            mTokens.SetBounds(left, 0, Math.Max(0, mRemoveButton.Left - left - GAP), mTokens.Height);
         }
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
