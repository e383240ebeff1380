/*
 * Draws one quick-search result as a 16-pixel icon to the left of its name, and reacts to the
 * mouse anywhere on itself. Highlighting walks up to the enclosing CategoryControl and has that
 * group's controller dehighlight the other items. A click walks up to the enclosing
 * SimpleSearchResultControl and hands it the row to navigate to. When either walk finds no such
 * control, only the item's own colours change, or the click does nothing.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using EvteTo.SearchControls.Controllers;
using VimSearchUI.Controllers;
using VimSearchUI.Result;
using VimSearchUI.Views;

namespace VimSearchUI.SimpleSearch
{
   /// <summary>
   /// One result of the quick search: the icon and the name of its object. With highlighting on,
   /// the item under the mouse is highlighted, and the other items of its group are not.
   /// Clicking it closes the quick search's drop-down to show its object.
   /// </summary>
   public class SearchResultItem : UserControl, SimpleResultListItem
   {
      private readonly PictureBox mIcon = new PictureBox();
      private readonly Label mLabelName = new Label();
      private readonly bool mHighlightOnHover;
      private readonly Color mNormalColor;
      private readonly SearchResultRow mRow;

      public SearchResultItem(Image icon, SearchResultRow row, SearchResultColumn nameColumn, bool highlightOnHover)
      {
         mHighlightOnHover = highlightOnHover;
         mRow = row;
         // A null icon falls back to the row's default icon.
         mIcon.Image = icon ?? row.DefaultIcon;
         mIcon.Size = new Size(16, 16);
         mIcon.Dock = DockStyle.Left;
         // Without a name column the label stays empty instead of formatting a cell.
         mLabelName.Text = nameColumn == null ? string.Empty : Common.Utils.FormatValue(row[nameColumn]);
         mLabelName.Dock = DockStyle.Fill;
         mLabelName.AutoEllipsis = true;
         // The label is added first so it docks last: the Left-docked icon takes its 16 pixels and
         // the Fill label gets the rest of the width.
         Controls.Add(mLabelName);
         Controls.Add(mIcon);
         // The height leaves room around the 16-pixel icon.
         Height = 18;
         // Captured once, after construction, so DeHighlight can put back the starting background.
         mNormalColor = BackColor;
         // Each child raises its own mouse events, so the same enter and click handlers are hooked
         // on the label, the icon and the item. Otherwise, pointing at the name would not
         // highlight the item.
         mLabelName.MouseEnter += OnItemMouseEnter;
         mIcon.MouseEnter += OnItemMouseEnter;
         MouseEnter += OnItemMouseEnter;
         mLabelName.Click += OnItemClick;
         mIcon.Click += OnItemClick;
         Click += OnItemClick;
      }

      public void Highlight()
      {
         BackColor = SystemColors.Highlight;
         mLabelName.ForeColor = SystemColors.HighlightText;
         CategoryControl category = FindCategory();
         if (category != null)
         {
            // Only the group's controller is asked to clear the other items; an item outside any
            // group just changes its own colours.
            ControllerManager.GetController<SimpleSearchCategoryController>(category).DeHighlightItemsExcept(this);
         }
      }

      public void DeHighlight()
      {
         BackColor = mNormalColor;
         // Restores the system text colour, not whatever colour the label had before.
         mLabelName.ForeColor = SystemColors.ControlText;
      }

      private void OnItemMouseEnter(object sender, EventArgs e)
      {
         if (mHighlightOnHover)
         {
            Highlight();
         }
      }

      private void OnItemClick(object sender, EventArgs e)
      {
         Control parent = Parent;
         while (parent != null && !(parent is SimpleSearchResultControl))
         {
            parent = parent.Parent;
         }
         if (parent != null)
         {
            ((SimpleSearchResultControl)parent).NavigateTo(mRow);
         }
      }

      private CategoryControl FindCategory()
      {
         Control parent = Parent;
         while (parent != null && !(parent is CategoryControl))
         {
            parent = parent.Parent;
         }
         // Null when no enclosing CategoryControl exists, since casting null succeeds.
         return (CategoryControl)parent;
      }
   }
}
