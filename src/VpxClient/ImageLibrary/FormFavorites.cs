using System;
using System.Collections.Generic;
using System.Windows.Forms;
using QuabeVia;

namespace VpxClient.ImageLibrary
{
   public partial class FormFavorites : Form
   {
      #region Public Properties

      // Sets or gets the list of labels that will be displayed in the labels list
      public string[] Labels
      {
         // Returns the array last assigned, not the list's current contents.
         get { return mLabels; }
         set
         {
            mLabels = value;
            // The list is cleared before the null check, so assigning null leaves it empty. Any
            // ticks are lost too, so set Labels before Checked.
            mListLabels.Items.Clear();
            if (mLabels == null)
            {
               return;
            }
            mListLabels.Items.AddRange(mLabels);
         }
      }

      // Sets or gets the checked list
      public StringArray Checked
      {
         get
         {
            // Get the list of checked items from the label list
            mChecked = new StringArray();
            // Rebuilt from the ticked items on every read, so each call returns a new StringArray.
            foreach (string label in mListLabels.CheckedItems)
            {
               mChecked.Append(label);
            }
            return mChecked;
         }
         set
         {
            mChecked = value;

            // Look for those items in the item and check them
            foreach (string label in mChecked)
            {
               // Labels not present in the list are skipped. Boxes already ticked stay ticked.
               int i = mListLabels.Items.IndexOf(label);
               if (i >= 0)
               {
                  mListLabels.SetItemCheckState(i, CheckState.Checked);
               }
            }
         }
      }

      #endregion

      #region Private Variables

      private string[] mLabels; // contains the list of existing labels in a dropdown
      private StringArray mChecked; // list of labels that are to be checked

      #endregion
      
      #region Constructors

      public FormFavorites()
      {
         InitializeComponent();
      }

      #endregion
   }
}
