using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace VpxClient.Voe.IpPoolConfig {
   /// <summary>
   /// Dirt simple layout control. Provides one method for adding a title, and two
   /// methods for adding a label/value combo per line.
   ///
   /// Values will be truncated with an elipsis if they don't fit.
   /// </summary>
   public class SimpleLayoutControl : UserControl {
      protected enum Placement {
         None, Title, Label, Value
      }

      /// <summary>
      /// Tag that marks every label created by the Add* methods. ResetDynamicLocation removes only
      /// controls carrying it, so controls added in the designer stay.
      /// </summary>
      private const string DYNAMIC_TAG = "dynamic control";

      // The x-position of the title on the panel
      private const int TITLE_PLACEMENT_X = 3;

      // The height of a title
      private const int TITLE_HEIGHT = 16;

      // The x-position of the label text on the panel
      private const int LABEL_PLACEMENT_X = 6;

      // The height of a label: a line of the font as the platform measures it (13 on Windows; a
      // shorter label shows no text under Mono, which measures 14)
      private static readonly int LABEL_HEIGHT = TextRenderer.MeasureText("X", Control.DefaultFont).Height;

      // The width of the label
      private const int LABEL_WIDTH = 130;

      // The x-position of the value on the panel
      private const int VALUE_PLACEMENT_X = 136;

      // The height of a value text line
      private static readonly int VALUE_HEIGHT = LABEL_HEIGHT;

      // Distance to leave between elements and the bottom of the control
      private const int VERTICAL_GAP = 10;
      
      /// <summary>
      /// Kind of the element placed last. The next element moves down by this element's height,
      /// except that a value placed straight after a label shares its row.
      /// </summary>
      private Placement mCurrentPlacement;
      private Point mCurrentLocation;
      private System.ComponentModel.IContainer components;

      public SimpleLayoutControl() {
         InitializeComponent();
         mCurrentLocation = Point.Empty;
      }

      /// <summary>
      /// Add a title element to the control.
      /// </summary>
      /// <param name="text"> The text to display </param>
      /// <returns> Returns the newly created text control </returns>
      protected Control AddTitle(string text) {
         Label title = new Label();
         title.AutoEllipsis = true;
         title.Font = new Font(Font, FontStyle.Bold);
         title.Location = NextLocation(Placement.Title);
         title.Name = String.Empty;
         // The width runs to the right edge and is measured when the element is added. With the
         // default anchor it does not follow later resizes; AutoEllipsis truncates whatever does
         // not fit.
         title.Size = new Size(Width - title.Location.X, TITLE_HEIGHT);
         title.TabIndex = 0;
         title.Tag = DYNAMIC_TAG;
         title.Text = text;
         // With mnemonics off, an '&' in displayed text shows literally instead of becoming an
         // access key.
         title.UseMnemonic = false;
         
         Controls.Add(title);
         return title;
      }

      /// <summary>
      /// Add a label element to the control.
      /// </summary>
      /// <param name="text"> The text to display </param>
      /// <returns> Returns the newly created text control </returns>
      protected Control AddLabel(string text) {
         Label label = new Label();
         label.AutoEllipsis = true;
         label.Font = Font;
         label.Location = NextLocation(Placement.Label);
         label.Name = String.Empty;
         // The fixed width ends at x 136, where the value column starts, so long labels are cut at
         // that column.
         label.Size = new Size(LABEL_WIDTH, LABEL_HEIGHT);
         label.TabIndex = 0;
         label.Tag = DYNAMIC_TAG;
         label.Text = text;
         label.UseMnemonic = false;
      
         Controls.Add(label);
         return label;
      }

      /// <summary>
      /// Add a value element to the control.
      /// </summary>
      /// <param name="text"> The text to display </param>
      /// <returns> Returns the newly created text control </returns>
      protected Control AddValue(string text) {
         Label value = new Label();
         value.AutoEllipsis = true;
         value.Font = Font;
         value.Location = NextLocation(Placement.Value);
         value.Name = String.Empty;
         value.Size = new Size(Width - value.Location.X, VALUE_HEIGHT);
         value.TabIndex = 0;
         value.Tag = DYNAMIC_TAG;
         value.Text = text;
         value.UseMnemonic = false;

         Controls.Add(value);
         return value;
      }

      /// <summary>
      /// Populate the control. Child classes should override DoLayout
      /// and use the Add*() methods to add added elements.
      /// </summary>

      protected void Populate() {
         // The finally block always resumes layout and sizes the control, even if DoLayout throws.
         try {
            SuspendLayout();
            ResetDynamicLocation();
            DoLayout();
         } finally {
            // Placing None moves Y past the last element and resets the placement to None, so the
            // next Populate starts at the top with no stray offset. Example: a title and one
            // label/value row (of 13) place the title at Y 0 and the row at 16; this step brings Y
            // to 29, giving a height of 39.
            NextLocation(Placement.None);
            Height = mCurrentLocation.Y + VERTICAL_GAP;
            ResumeLayout();
         }
      }

      /// <summary>
      /// Apply a layout.
      /// </summary>
      protected virtual void DoLayout() {
      }

      /// <summary>
      /// Get the next placement for a control
      /// </summary>
      /// <param name="placement"> The placement of the control </param>
      /// <returns> Returns the location at which to place the control </returns>
      private Point NextLocation(Placement newPlacement) {
         // Set the X placement
         mCurrentLocation.X = GetXPlacement(newPlacement);

         // Goto next row only if it is not the same label/value row
         switch (mCurrentPlacement) {
            case Placement.Title:
               mCurrentLocation.Y += TITLE_HEIGHT;
               break;

            case Placement.Label:
               // A value after a value goes to a new row. This lets several values, such as a
               // list, stack under one label.
               if (newPlacement == Placement.Value) break;
               mCurrentLocation.Y += LABEL_HEIGHT;
               break;

            case Placement.Value:
               mCurrentLocation.Y += VALUE_HEIGHT;
               break;

            case Placement.None:
               break;
               
            default:
               VpxDebug.Assert(false, "Invalid placement: " + mCurrentPlacement);
               break;
         }

         // Save current placement
         mCurrentPlacement = newPlacement;

         return mCurrentLocation;
      }

      /// <summary>
      /// Get the placement number for the given placement
      /// </summary>
      /// <param name="placement"> The desired placement for the control </param>
      /// <returns> Thereturns the x placement for the control </returns>
      private static int GetXPlacement(Placement placement) {
         switch (placement) {
            case Placement.Title:
               return TITLE_PLACEMENT_X;

            case Placement.Label:
               return LABEL_PLACEMENT_X;

            case Placement.Value:
               return VALUE_PLACEMENT_X;
         }

         // None and any other value map to x 0.
         return 0;
      }

      /// <summary>
      /// Reset the display area
      /// </summary>
      private void ResetDynamicLocation() {
         // Matching controls are collected first because removing from Controls while enumerating
         // it would change the collection mid-loop.
         List<Control> remove = new List<Control>();
         foreach (Control c in Controls) {
            if (c.Tag != null && c.Tag.ToString() == DYNAMIC_TAG) {
               remove.Add(c);
            }
         }

         foreach (Control c in remove) {
            Controls.Remove(c);
         }

         mCurrentLocation = new Point(0, 0);
      }

      protected override void Dispose(bool disposing) {
         if (disposing && (components != null)) {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      private void InitializeComponent() {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SimpleLayoutControl));
         this.SuspendLayout();
         //
         // $this
         //
         resources.ApplyResources(this, "$this");
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.Name = "SimpleLayoutControl";
         this.ResumeLayout(false);

      }
   }
}
