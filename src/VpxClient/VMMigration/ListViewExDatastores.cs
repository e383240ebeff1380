/*
 * A list view that derives from ListViewEx and adds only an empty constructor.
 */
using System.Windows.Forms;
using EvteTo.CustomControls;
using VpxClientCommon.Util;
using VpxClientCommon.WizardFramework;
using VpxClient.Common.Localization;

namespace VpxClient.VMMigration
{
   public class ListViewExDatastores : ListViewEx
   {
      public ListViewExDatastores()
      {
      }
   }
}
