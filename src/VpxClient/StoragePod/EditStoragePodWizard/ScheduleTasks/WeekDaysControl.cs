using System.Windows.Forms;

namespace VpxClient.StoragePod.EditStoragePodWizard.ScheduleTasks
{
   /// <summary>
   /// Lets the user pick the week days on which a scheduled task runs.
   /// </summary>
   public partial class WeekDaysControl : UserControl
   {
      #region Constructor & Destructor

      /// <summary>
      /// The designer checks Monday through Friday by default, so a new control starts with the
      /// working week selected.
      /// </summary>
      public WeekDaysControl() 
      {
         InitializeComponent();
      }


      #endregion
   }
}
