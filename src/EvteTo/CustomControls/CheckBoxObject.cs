/*
 * Draws a list cell as a check box followed by text and turns clicks into state changes. Layout
 * places the box and the text area, and DoDraw paints them from the current CheckBoxState.
 * OnCheckBoxClicked flips Checked and Unchecked, repaints and notifies listeners. Sorting uses the
 * numeric state.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace EvteTo.CustomControls
{
   /// <summary>
   /// A cell that holds only a check box. A click toggles it (when CanToggle) and raises
   /// CheckBoxClicked and CheckBoxStateChanged.
   /// </summary>
   public class CheckBoxObject : ObjectEx
   {
      /// <summary>
      /// Side of the drawn box in pixels; Layout uses it to size and centre the box.
      /// </summary>
      private const int CHECK_SIZE = 13;
      private CheckBoxState mCheckBoxState = CheckBoxState.Unchecked;
      private bool mCanToggle = true;

      public event CheckBoxClickedEventHandler CheckBoxClicked;
      public event CheckBoxStateChangedEventHandler CheckBoxStateChanged;

      public CheckBoxObject()
      {
      }

      public CheckBoxState CheckBoxState
      {
         get { return mCheckBoxState; }
         set { mCheckBoxState = value; }
      }

      public bool CanToggle
      {
         get { return mCanToggle; }
         set { mCanToggle = value; }
      }

      public override object SortKey
      {
         // Rows sort by the numeric value of the state, not by the text.
         get { return (int)mCheckBoxState; }
      }

      public override void Layout(Rectangle bounds, out Rectangle glyph, out Rectangle check,
                                  out Rectangle image, out Rectangle text)
      {
         glyph = Rectangle.Empty;
         image = Rectangle.Empty;
         // Example: bounds (10, 20, 100, 19) give a box at (13, 23, 13, 13) and a text area at x
         // 29 with width 110 - 26 - 3 = 81. The width never goes below zero.
         check = new Rectangle(bounds.X + 3, bounds.Y + (bounds.Height - CHECK_SIZE) / 2, CHECK_SIZE, CHECK_SIZE);
         text = new Rectangle(check.Right + 3, bounds.Y, Math.Max(0, bounds.Right - check.Right - 3), bounds.Height);
      }

      public override void DoDraw(Graphics g, ItemInfo itemInfo, SubitemInfo subitemInfo)
      {
         // A state of None draws neither the box nor the text.
         if (mCheckBoxState == CheckBoxState.None)
         {
            return;
         }
         Rectangle glyph, check, image, text;
         Layout(subitemInfo.m_bounds, out glyph, out check, out image, out text);
         System.Windows.Forms.ButtonState state = System.Windows.Forms.ButtonState.Flat;
         if (mCheckBoxState == CheckBoxState.Checked || mCheckBoxState == CheckBoxState.CheckedStateDisable)
         {
            state |= System.Windows.Forms.ButtonState.Checked;
         }
         // The box is greyed when the cell is disabled or the state is a disabled one;
         // CheckedStateDisable shows as both checked and greyed.
         if (Disabled || mCheckBoxState == CheckBoxState.Disabled || mCheckBoxState == CheckBoxState.CheckedStateDisable)
         {
            state |= System.Windows.Forms.ButtonState.Inactive;
         }
         ControlPaint.DrawCheckBox(g, check, state);
         DrawText(g, Text, text, subitemInfo, false);
      }

      /// <summary>
      /// The check box was clicked: checked and unchecked swap when the cell can be toggled.
      /// </summary>
      public void OnCheckBoxClicked()
      {
         // Disabled cells, disabled states and None ignore the click entirely: there is no toggle
         // and no event.
         if (Disabled || mCheckBoxState == CheckBoxState.Disabled
             || mCheckBoxState == CheckBoxState.CheckedStateDisable || mCheckBoxState == CheckBoxState.None)
         {
            return;
         }
         if (mCanToggle)
         {
            // Only Checked becomes Unchecked; any other state that reaches here becomes Checked.
            mCheckBoxState = mCheckBoxState == CheckBoxState.Checked ? CheckBoxState.Unchecked : CheckBoxState.Checked;
            Invalidate();
            // CheckBoxStateChanged is raised before CheckBoxClicked, so a click handler already
            // sees the new state.
            if (CheckBoxStateChanged != null)
            {
               CheckBoxStateChanged(this, new CheckBoxStateChangedEventArgs(Item, mCheckBoxState, this));
            }
         }
         // CheckBoxClicked is raised even when CanToggle is false and the state stayed the same.
         if (CheckBoxClicked != null)
         {
            CheckBoxClicked(this);
         }
      }
   }
}
