/*
 * Shows one named group of quick-search results as a bold label over a panel of stacked items.
 * When built, it binds a SimpleSearchCategoryController to itself, and ResultsCount is read back
 * from that controller. The label, the panel and the control itself all dock to the top and
 * auto-size, so the group's height grows with its items.
 */
using System.Windows.Forms;
using EvteTo.SearchControls.Controllers;
using EvteTo.SearchControls.Views;
using VimSearchUI.Controllers;
using VimSearchUI.Views;

namespace VimSearchUI.SimpleSearch
{
   /// <summary>
   /// A group of the quick search results: its name above its items, one under another. Its
   /// controller holds the items.
   /// </summary>
   public class CategoryControl : UserControl, ICategoryView
   {
      private readonly Label mLabelName = new Label();
      private readonly Panel mPanelItems = new Panel();

      public CategoryControl()
      {
         mPanelItems.Dock = DockStyle.Top;
         mPanelItems.AutoSize = true;
         mLabelName.Dock = DockStyle.Top;
         mLabelName.AutoSize = false;
         // Copies the label's current font family and size and only makes it bold.
         mLabelName.Font = new System.Drawing.Font(mLabelName.Font, System.Drawing.FontStyle.Bold);
         Controls.Add(mPanelItems);
         // WinForms docks the later-added controls first, so adding the label after the panel puts
         // the name above the items.
         Controls.Add(mLabelName);
         AutoSize = true;
         Dock = DockStyle.Top;
         ControllerManager.BindController<ICategoryView>(this, new SimpleSearchCategoryController(this));
      }

      public string DisplayName
      {
         get { return mLabelName.Text; }
         set { mLabelName.Text = value; }
      }

      public int ResultsCount
      {
         get { return ControllerManager.GetController<SimpleSearchCategoryController>(this).ResultsCount; }
      }

      /// <summary>
      /// Adds the item below those already there.
      /// </summary>
      public void AddChild(IControlView control)
      {
         Control item = control as Control;
         // Views that are not WinForms controls are ignored without notice.
         if (item != null)
         {
            item.Dock = DockStyle.Top;
            mPanelItems.Controls.Add(item);
            // Add places the item at the back of the z-order, where it would dock first and land
            // on top. BringToFront makes it dock last, below the items already there.
            item.BringToFront();
         }
      }

      public void ClearChildren()
      {
         mPanelItems.Controls.Clear();
      }

      public void RemoveChild(IControlView control)
      {
         mPanelItems.Controls.Remove(control as Control);
      }
   }
}
