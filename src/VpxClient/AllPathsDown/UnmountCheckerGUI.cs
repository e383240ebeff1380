/*
 * User control that holds one unmount checker, shows a row for each registered check, and raises
 * ChecksFinished when the checker calls Finish. InitializeChecker picks the checker by entity type
 * and must run before RunChecks or any use of Checker, because both rely on mChecker.
 */
using VmomiSupport;
using Vmomi;
using QuabeVia;
using Vmomi.Core;
using static Vmomi.Core.PropertyCollector;
using System.Web.UI.WebControls;
using QuabeVia.Utils;
using System.Windows.Forms;
using VpxClient.Common.Localization;
using Vmomi.Host;

namespace VpxClient.AllPathsDown
{
   public partial class UnmountCheckerGUI : UserControl
   {
      public delegate void ChecksFinishedHandler( bool success );
      public event ChecksFinishedHandler ChecksFinished;

      UnmountChecker mChecker;

      public UnmountChecker Checker
      {
         get
         {
            return mChecker;
         }
      }

      public string Warning
      {
         set
         {
            mLblWarning.Text = value;
         }
      }

      public UnmountCheckerGUI()
      {
         InitializeComponent();
      }

      /// <summary>
      /// Passes the overall result to subscribers; if none are attached, the result is dropped.
      /// </summary>
      public void Finish( bool success )
      {
         if ( ChecksFinished != null )
         {
            ChecksFinished( success );
         }
      }


      /// <summary>
      /// Clearing the task panel first lets the control be reused for another entity without old
      /// check rows remaining.
      /// </summary>
      public void InitializeChecker( object entity, Set<HostSystem> hosts )
      {
         mPnlTasks.Controls.Clear();

         if ( entity is Datastore )
         {
            Datastore datastore = ( Datastore ) entity;
            mChecker = new DatastoreUnmountChecker( this, datastore, hosts );
         }
         else if ( entity is PlugStoreTopology.Device )
         {
            PlugStoreTopology.Device device = ( PlugStoreTopology.Device ) entity;
            // A device check runs against a single host, the first element the set yields.
            mChecker = new DeviceUnmountChecker( this, device, hosts.ToArray()[ 0 ] );
         }
         else
         {
            VpxDebug.Assert( false, "Invalid entity!" );
         }

         Initialize();
      }

      /// <summary>
      /// Each check gets its own PrerequisiteCheckGUI row in the flow panel, in the order added.
      /// </summary>
      public void AddCheck( PrerequisiteCheck check )
      {
         mPnlTasks.Controls.Add( new PrerequisiteCheckGUI( check ) );
      }

      public void RunChecks()
      {
         mChecker.RunChecks();
      }

      #region Helpers

      void Initialize()
      {
         mPicWarning.Image = Resource.GetImage( "icons/warning" );
         mLblWarning.Text = mChecker.Warning;
      }
      #endregion
   }
}
