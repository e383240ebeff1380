using System;
using System.Drawing;
using System.Windows.Forms;
using EvteTo.SearchControls.Common;
using EvteTo.SearchControls.Controllers;
using EvteTo.SearchControls.Helpers;
using EvteTo.SearchControls.Notification;
using EvteTo.SearchControls.Views;

namespace EvteTo.SearchControls {
   /// <summary>
   /// Holds the criterion rows of the advanced search, one under the other. It is paired with a
   /// SearchPropertyContainerController, which starts it with one row, and tells the observers of
   /// the event aggregator when a row is added or removed.
   /// </summary>
   public class SearchPropertyContainerControl : UserControl, ISearchPropertyContainerView, IPropertyContainerPublisher {
      private bool mFlat;

      public event EventHandler<EventArgs> PropertyAdded;
      public event EventHandler<EventArgs> PropertyRemoved;
      public event EventHandler<EventArgs> PropertiesCleared;

      public SearchPropertyContainerControl() {
         AutoScroll = true;
         IListener<IPropertyContainerPublisher> listener = EventAggregator.CreateInstance();
         listener.Listen(this);

         var controller = new SearchPropertyContainerController(this);
         ControllerManager.BindController<ISearchPropertyContainerView>(this, controller);
      }

      /// <summary>
      /// Rows are drawn flat (2D) or 3D; rows added later take the same look.
      /// </summary>
      public bool Flat {
         get { return mFlat; }
         set {
            mFlat = value;
            foreach (Control control in Controls) {
               var flatView = control as IFlatView;
               if (flatView != null) flatView.Flat = value;
            }
         }
      }

      public void AddChild(IControlView control) {
         var child = control as Control;
         if (child == null) return;
         Controls.Add(child);
         child.Resize += Child_Resize;
         ArrangeRows();
         if (PropertyAdded != null) PropertyAdded(this, EventArgs.Empty);
      }

      public void RemoveChild(IControlView control) {
         var child = control as Control;
         if (child != null && Controls.Contains(child)) {
            child.Resize -= Child_Resize;
            Controls.Remove(child);
            child.Dispose();
         }
         ArrangeRows();
         if (PropertyRemoved != null) PropertyRemoved(this, EventArgs.Empty);
      }

      public void ClearChildren() {
         while (Controls.Count > 0) {
            Control child = Controls[0];
            child.Resize -= Child_Resize;
            Controls.RemoveAt(0);
            child.Dispose();
         }
         ArrangeRows();
         if (PropertiesCleared != null) PropertiesCleared(this, EventArgs.Empty);
      }

      private void Child_Resize(object sender, EventArgs e) {
         ArrangeRows();
      }

      protected override void OnResize(EventArgs e) {
         base.OnResize(e);
         ArrangeRows();
      }

      /// <summary>
      /// Stacks the rows top to bottom at the full width, and makes the container as high as the
      /// rows (within its minimum and maximum size; beyond it the rows scroll).
      /// </summary>
      private void ArrangeRows() {
         int y = AutoScrollPosition.Y;
         int width = ClientSize.Width;
         foreach (Control child in Controls) {
            child.SetBounds(0, y, width, child.Height);
            y += child.Height;
         }
         int height = y - AutoScrollPosition.Y + Padding.Vertical;
         if (MaximumSize.Height > 0) height = Math.Min(height, MaximumSize.Height);
         height = Math.Max(height, MinimumSize.Height);
         if (Height != height) Height = height;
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
