/*
 * Shows a scrollable stack of property editors, one for each property that
 * UiProperty.DisplayPropertyToUser accepts, grouped by category. SetProperties stores the IP pool
 * map, assignment policy, protocol and vApp state, then calls Populate. Populate clears the panel,
 * orders the properties by category and adds one EditPropertyControl per shown property, each
 * placed below the running total height. The editors report back through two events: HeightChanged
 * restacks all editors, and WarningMessageChanged shrinks the panel to reveal the red warning
 * label while any editor has a warning. Editors are disabled while the vApp is running, starting
 * or stopping.
 */
using System;
using System.Collections.Generic;

using System.Drawing;
using System.Windows.Forms;
using QuabeVia;
using VpxClientCommon.Util;
using VpxClient.Common.Localization;
using VpxClient.Common.Util;
using Vmomi;
using Vmomi.VApp;
using System.ComponentModel;
using VpxClient.Voe.EditVApp;
using VpxClient.Voe.IpPoolConfig;
using VpxClient.Ovf;

namespace VpxClient.Voe
{
   public partial class EditPropertyListControl : UserControl
   {
      private const int PANEL_SCROLLBAR_SPACE = 20; // just an approximation, but there is no way to find this out

      /// <summary>
      /// Sum of the heights of the editors placed so far, which is the y offset for the next one;
      /// PropertyControl_HeightChanged rebuilds it from scratch.
      /// </summary>
      private int mPropertiesTotalHeight;

      private IpPoolMap mIpPoolMap;
      private string mIpAssignmentPolicy;
      private OvfUtils.Protocol mIpProtocol;
      private bool mVAppRunning;
      private bool mVAppStartingOrStopping;

      private PropertyInfoArray mProperties;
      public PropertyInfoArray Properties { get { return mProperties; } }

      /// <summary>
      /// Counts only editors actually added, so it can be lower than the number of properties when
      /// some are hidden; zero makes the no-properties label visible.
      /// </summary>
      private int mPropertiesShown;
      public int PropertiesShown { get { return mPropertiesShown; } }

      public EditPropertyListControl()
      {
         InitializeComponent();
         mPropertiesTotalHeight = 0;
         mPropertiesShown = 0;
         mVAppRunning = false;

         mNoPropertiesToEditLabel.Text = Resource.GetString("VOE.EditPropertyListControl.NoProperties");
      }

      /// <summary>
      /// Replaces all stored state and rebuilds the list at once, so a second call discards the
      /// editors from the first.
      /// </summary>
      public void SetProperties(IpPoolMap ipPoolMap, PropertyInfoArray properties, string ipAssignmentPolicy, OvfUtils.Protocol protocol, bool vAppRunning, bool vAppStartingOrStopping)
      {
         mIpPoolMap = ipPoolMap;
         mProperties = properties;
         mIpProtocol = protocol;
         mIpAssignmentPolicy = ipAssignmentPolicy;
         mVAppRunning = vAppRunning;
         mVAppStartingOrStopping = vAppStartingOrStopping;
         Populate();
      }

      private void AddPropertyControl(PropertyInfo property, bool enabled, bool showCategory)
      {
         EditPropertyControl epc = new EditPropertyControl();

         epc.HeightChanged += new EventHandler(PropertyControl_HeightChanged);
         epc.WarningMessageChanged += new EventHandler(PropertyControl_WarningMessageChanged);
         // Each new editor goes directly under the previous one, using the running height.
         epc.Location = new Point(mPanel.Margin.Left, mPanel.Margin.Top + mPropertiesTotalHeight);
         epc.Name = "propertyControl" + mPanel.Controls.Count + 1;

         // Leaves room for both panel margins and a vertical scrollbar; e.g. a 400-pixel panel
         // with 3-pixel margins gives 400 - 3 - 3 - 20 = 374.
         int width = mPanel.Size.Width - mPanel.Margin.Left - mPanel.Margin.Right -
            PANEL_SCROLLBAR_SPACE;

         // Tab order follows the order in which editors are added.
         epc.TabIndex = mPanel.Controls.Count;
         epc.Enabled = enabled;
         mPanel.Controls.Add(epc);
         // The editor's height is read right after Initialize to advance the running total, so
         // Initialize must run before that addition.
         epc.Initialize(property, width, showCategory, mIpPoolMap, mIpProtocol);

         mPropertiesTotalHeight += epc.Size.Height;
         mPropertiesShown++;
      }

      /// <summary>
      /// Restacks every editor from the top in panel order, adding AutoScrollPosition (negative
      /// when scrolled down) so positions stay right while the panel is scrolled.
      /// </summary>
      private void PropertyControl_HeightChanged(object sender, EventArgs e)
      {
         this.SuspendLayout();
         mPanel.SuspendLayout();
         try
         {
            mPropertiesTotalHeight = 0;
            // The cast holds because AddPropertyControl is the only code here that adds to mPanel.
            foreach (EditPropertyControl epc in mPanel.Controls)
            {
               epc.Location = new Point(mPanel.Margin.Left + mPanel.AutoScrollPosition.X,
                                        mPanel.Margin.Top + mPropertiesTotalHeight + mPanel.AutoScrollPosition.Y);
               mPropertiesTotalHeight += epc.Height;
            }
         }
         finally
         {
            mPanel.ResumeLayout();
            this.ResumeLayout();
         }
      }

      /// <summary>
      /// The label stays visible while at least one editor reports a warning and hides once none
      /// do.
      /// </summary>
      private void PropertyControl_WarningMessageChanged(object sender, EventArgs e)
      {
         bool showWarning = false;
         foreach (EditPropertyControl epc in mPanel.Controls)
         {
            if (epc.IsShowingWarning)
            {
               showWarning = true;
               break;
            }
         }
         if (showWarning)
         {
            ShowWarning();
         }
         else
         {
            HideWarning();
         }
      }

      private void HideWarning()
      {
         mPanel.Size = this.Size;
         mWarningLabel.Visible = false;
      }

      private void ShowWarning()
      {
         // Shrinks the panel by the label's height plus an 8-pixel gap to make room for the label.
         mPanel.Size = new Size(this.Size.Width, this.Size.Height - mWarningLabel.Size.Height - 8);
         mWarningLabel.Visible = true;
      }

      protected override void OnEnabledChanged(EventArgs e)
      {
         if (this.Enabled)
         {
            mPanel.BackColor = SystemColors.ControlLightLight;
         }
         else
         {
            mPanel.BackColor = SystemColors.Control;
         }
         base.OnEnabledChanged(e);
      }

      /// <summary>
      /// Count, height and warning are reset before rebuilding, and layout stays suspended while
      /// all editors are added in one pass.
      /// </summary>
      private void Populate()
      {
         mPanel.Controls.Clear();
         mPropertiesShown = 0;
         mPropertiesTotalHeight = 0;
         HideWarning();

         this.SuspendLayout();
         mPanel.SuspendLayout();
         try
         {
            if (mProperties != null)
            {
               List<PropertyInfo> propList = OrderProperties(mProperties);

               // Check to see if there are any categories in the properties we are
               // providing.
               bool showCategory = false;
               // Category headers are used only if at least one property has a non-empty category.
               foreach (PropertyInfo pi in propList)
               {
                  if (pi.Category != String.Empty)
                  {
                     showCategory = true;
                  }
               }

               string lastCat = null;
               foreach (PropertyInfo pi in propList)
               {
                  // Properties are editable only when the vApp is neither running nor starting or
                  // stopping.
                  bool enabled = !mVAppStartingOrStopping && !mVAppRunning;
                  if (UiProperty.DisplayPropertyToUser(pi, mIpAssignmentPolicy))
                  {
                     // A header is shown whenever the category differs from the previous shown
                     // property; e.g. ordered A, A, B gives headers on the first A and the first
                     // B, and since lastCat starts null the first shown property always gets one.
                     bool showThisCategory = (lastCat != pi.Category) && showCategory;
                     lastCat = pi.Category;
                     AddPropertyControl(pi, enabled, showThisCategory);
                  }
               }
            }
         }
         finally
         {
            mPanel.ResumeLayout();
            this.ResumeLayout();
            // Runs in the finally block, so the label matches the count even if adding an editor
            // throws.
            mNoPropertiesToEditLabel.Visible = (mPropertiesShown == 0);
         }
      }

      ///<summary>
      /// Return an ordered List of Propertyinfos, preserving categories.  The Dictionary data structure doesn't
      /// maintain order, so we lose the order of the categories.  The result is that if we iterate over the 
      /// PropertyInfoArray object, we will get several different categories in a row rather than having all properties
      /// of a category together.
      ///</summary>
      private List<PropertyInfo> OrderProperties(PropertyInfoArray propertyList)
      {
         // First step is to create an ordered list of categories
         List<string> orderedCatList = new List<string>();
         // Categories keep the order of their first appearance and properties keep their order
         // within a category; e.g. input B1, A1, B2 gives the category list B, A and the result
         // B1, B2, A1.
         foreach (PropertyInfo pi in propertyList)
         {
            if (!orderedCatList.Contains(pi.Category))
            {
               orderedCatList.Add(pi.Category);
            }
         }

         // Now create a mapping from category names to an ordered list of properties.
         Dictionary<string, List<PropertyInfo>> unOrderedCatList = new Dictionary<string, List<PropertyInfo>>();
         foreach (PropertyInfo pi in propertyList)
         {
            if (!unOrderedCatList.ContainsKey(pi.Category))
            {
               unOrderedCatList[pi.Category] = new List<PropertyInfo>();
            }
            unOrderedCatList[pi.Category].Add(pi);
         }

         // Lastly, create an ordered list of properties, in other words, a List<PropertyInfo>.
         List<PropertyInfo> orderedList = new List<PropertyInfo>();
         foreach (string category in orderedCatList)
         {
            orderedList.AddRange(unOrderedCatList[category]);
         }
         return orderedList;
      }
   }
}
