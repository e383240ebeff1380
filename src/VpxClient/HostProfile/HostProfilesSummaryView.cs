/*
 * Shows the total number of host profiles and how many of them are compliant. When the first
 * context arrives, and on every later VimContext assignment, the view looks in the context data
 * for a Dictionary from HostProfile to ListProfileTag. It stores that dictionary and refreshes two
 * labels from it.
 */
using System.Collections.Generic;
using System.Text;
using System.Web;
using System.Windows.Forms;

using  Vmomi.Profile.Host;
using VpxClient.Common.Localization;
using VpxClient.Common.Util;
using VpxClientCommon;
using VpxClient.Common;
using EvteTo.Vim.Ui.Framework;

namespace VpxClient.HostProfile
{
   #region Class HostProfilesSummaryView
   public partial class HostProfilesSummaryView : ViewData
   {
      /// <summary>
      /// Both entry points share this field. It stays null until a context carries a matching
      /// dictionary, and RefreshPage is only called right after it has been assigned.
      /// </summary>
      private Dictionary<Vmomi.Profile.Host.HostProfile, ListProfileTag> mProfilePropertyMap;
      #region Contructors
      public HostProfilesSummaryView()
      {
         InitializeComponent();

         slidePanelGeneral.HeaderText = Resource.GetString("ProfileSummary.Panel.General");
      }
      #endregion Constructors

      public override void OnFirstVimContext()
      {
          if (this.VimContext == null)
          {
             return;
          }

          if (VimContext.Data != null)
         {
            object[] tags = (object[])VimContext.Data.Values;
            foreach( object context in tags )
            {
                // Every matching dictionary triggers a refresh, so the last one in the data
                // determines what is displayed.
                if (context is Dictionary<Vmomi.Profile.Host.HostProfile, ListProfileTag>)
                {
                   mProfilePropertyMap = context as Dictionary<Vmomi.Profile.Host.HostProfile, ListProfileTag>;
                   RefreshPage();
                }
            }
         }

         base.OnFirstVimContext();
      }

      public override VimContext VimContext
      {
         get
         {
            return base.VimContext;
         }
         set
         {
            base.VimContext = value;
            if (value != null && value.Data != null)
            {
               object[] tags = (object[])value.Data.Values;
               foreach( object context in tags )
               {
                  if (context is Dictionary<Vmomi.Profile.Host.HostProfile, ListProfileTag>)
                  {
                     mProfilePropertyMap = context as Dictionary<Vmomi.Profile.Host.HostProfile, ListProfileTag>;
                     RefreshPage();
                  }
               }
            }
         }
      }

      private void RefreshPage()
      {
         mNumLbl.Text = mProfilePropertyMap.Count.ToString();
         int compliant = 0;
         foreach (ListProfileTag Tag in mProfilePropertyMap.Values)
         {
            // This is an exact, case-sensitive match. For example, five tags with statuses
            // "compliant", "compliant", some other value, null and "compliant" set mNumLbl to 5
            // and mNumCompLbl to 3.
            if (Tag.ComplianceStatus == "compliant")
            {
               compliant++;
            }
         }
         mNumCompLbl.Text = compliant.ToString();
      }
   }
   #endregion Class HostProfilesSummaryView
}
