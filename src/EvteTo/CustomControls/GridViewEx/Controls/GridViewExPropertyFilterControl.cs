/*
 * Copies the typed text and the bound properties of the active columns into StringPropertyFilter,
 * then has the grid's FilterableBindingList rebuild itself. Call SetFilterableColumns before
 * SetActiveColumns, because active columns are limited to the filterable ones.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using EvteTo.CustomControls.GridViewEx.Data;

namespace EvteTo.CustomControls.GridViewEx.Controls
{
   /// <summary>
   /// A filter box for a GridViewEx: the text typed goes to StringPropertyFilter, looking in the
   /// properties bound to the active columns, and the grid's FilterableBindingList is filtered
   /// again.
   /// </summary>
   public class GridViewExPropertyFilterControl : UserControl
   {
      private readonly TextBox mText = new TextBox();
      private readonly List<DataGridViewColumn> mFilterable = new List<DataGridViewColumn>();
      private readonly List<DataGridViewColumn> mActive = new List<DataGridViewColumn>();

      public GridViewExPropertyFilterControl()
      {
         mText.Dock = DockStyle.Fill;
         mText.TextChanged += delegate { ApplyFilter(); };
         Controls.Add(mText);
         Height = mText.Height;
      }

      public GridViewEx GridViewEx { get; set; }

      public StringPropertyFilter StringPropertyFilter { get; set; }

      public void SetFilterableColumns(DataGridViewColumn[] columns)
      {
         // This neither prunes mActive nor refilters, so call SetActiveColumns again afterwards.
         mFilterable.Clear();
         mFilterable.AddRange(columns);
      }

      /// <summary>
      /// The columns the filter looks in (of the filterable ones).
      /// </summary>
      public void SetActiveColumns(DataGridViewColumn[] columns)
      {
         mActive.Clear();
         foreach (DataGridViewColumn column in columns)
         {
            if (mFilterable.Contains(column))
            {
               mActive.Add(column);
            }
         }
         // If no column qualifies while text is typed, the filter has no properties, so Matches
         // rejects every row.
         ApplyFilter();
      }

      private void ApplyFilter()
      {
         if (StringPropertyFilter == null)
         {
            return;
         }
         StringPropertyFilter.Text = mText.Text.Trim();
         StringPropertyFilter.Properties.Clear();
         foreach (DataGridViewColumn column in mActive)
         {
            // Unbound columns have no property name and are skipped.
            if (!string.IsNullOrEmpty(column.DataPropertyName))
            {
               StringPropertyFilter.Properties.Add(column.DataPropertyName);
            }
         }
         // The grid only changes if its DataSource is a FilterableBindingList whose Filter is this
         // same StringPropertyFilter, because that list reads only its own Filter.
         FilterableBindingList list = GridViewEx != null ? GridViewEx.DataSource as FilterableBindingList : null;
         if (list != null)
         {
            list.ApplyFilter();
         }
      }
   }
}
