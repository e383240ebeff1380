using System;
using System.Drawing;
using System.Windows.Forms;

namespace EvteTo.CustomControls
{
   /// <summary>
   /// The filter box of a ListViewEx: a text box above the list; the list shows the rows whose
   /// FilterColumns (all columns when none are named) contain the text typed.
   /// </summary>
   public class FilterControl : UserControl
   {
      private readonly ListViewEx mList;
      private readonly TextBox mFilterTextBox;
      private readonly Label mLabel;
      private readonly ColumnHeaderCollection mFilterColumns = new ColumnHeaderCollection();
      private Button mClearButton;
      private bool mCanHide = true;

      /// <summary>
      /// The filter text changed.
      /// </summary>
      public event EventHandler FilterChanged;

      /// <summary>
      /// The user hid the filter box.
      /// </summary>
      public event FilterControlHide HideControl;

      /// <summary>
      /// The list's hierarchy filter changed; text tells what the list now shows.
      /// </summary>
      public event VpxClientCommon.ListHierarchyChanged HierarchyChanged;

      /// <summary>
      /// Raises HierarchyChanged with the text that tells what the list now shows.
      /// </summary>
      protected virtual void OnHierarchyChanged(string text)
      {
         if (HierarchyChanged != null)
         {
            HierarchyChanged(this, text);
         }
      }

      public FilterControl(ListViewEx list)
      {
         mList = list;
         Height = 24;
         mLabel = new Label();
         mLabel.AutoSize = true;
         mLabel.Text = "Filter";
         mLabel.Location = new Point(3, 5);
         mFilterTextBox = new TextBox();
         mFilterTextBox.Location = new Point(50, 2);
         mFilterTextBox.Width = 200;
         mFilterTextBox.TextChanged += delegate
         {
            if (FilterChanged != null)
            {
               FilterChanged(this, EventArgs.Empty);
            }
         };
         mFilterTextBox.KeyDown += delegate(object sender, KeyEventArgs e)
         {
            if (e.KeyCode == Keys.Escape)
            {
               DoClearFilter();
               e.Handled = true;
            }
         };
         Controls.Add(mLabel);
         Controls.Add(mFilterTextBox);
      }

      /// <summary>
      /// The list this box filters.
      /// </summary>
      public ListViewEx List
      {
         get { return mList; }
      }

      public TextBox FilterTextBox
      {
         get { return mFilterTextBox; }
      }

      public string FilterText
      {
         get { return mFilterTextBox.Text.Trim(); }
         set { mFilterTextBox.Text = value ?? string.Empty; }
      }

      /// <summary>
      /// The columns the filter looks in; all columns when empty.
      /// </summary>
      public ColumnHeaderCollection FilterColumns
      {
         get { return mFilterColumns; }
      }

      /// <summary>
      /// Whether the user may hide the filter box (Escape on an empty box hides it).
      /// </summary>
      public bool CanHide
      {
         get { return mCanHide; }
         set { mCanHide = value; }
      }

      /// <summary>
      /// Empties the filter text, showing every row again.
      /// </summary>
      public void DoClearFilter()
      {
         if (mFilterTextBox.Text.Length > 0)
         {
            mFilterTextBox.Text = string.Empty;
         }
         else if (mCanHide)
         {
            Visible = false;
            if (HideControl != null)
            {
               HideControl();
            }
         }
      }

      /// <summary>
      /// Adds the button that switches a task or event list between the entries of its object and
      /// those of the entities below it too; its text tells what the list shows.
      /// </summary>
      public void DoCreateShowEntriesBtn()
      {
         VpxClientCommon.ListViewData data = mList as VpxClientCommon.ListViewData;
         if (mClearButton != null || data == null)
         {
            return;
         }
         mClearButton = new Button();
         mClearButton.AutoSize = true;
         mClearButton.Text = data.GetListHierarchyStatusInfo();
         mClearButton.Location = new Point(mFilterTextBox.Right + 4, 1);
         mClearButton.Click += delegate
         {
            data.ShowsChildEntries = !data.ShowsChildEntries;
            string text = data.GetListHierarchyStatusInfo();
            mClearButton.Text = text;
            OnHierarchyChanged(text);
         };
         Controls.Add(mClearButton);
      }

      /// <summary>
      /// Suspends (0) or resumes (1) drawing of the list while the filter is changed.
      /// </summary>
      public void SetRedraw(int redraw)
      {
         mList.SetRedraw(redraw);
      }
   }
}
