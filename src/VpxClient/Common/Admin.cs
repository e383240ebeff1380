/*
 * Gathers the managed entities whose diagnostic log bundles are downloaded and hands them to
 * LogBundles. When useSelectedEntities is false, the entities come from the active view's
 * selection. When it is true, only a single-host inventory contributes its one host.
 */
namespace VpxClient.Common {

    using System.Windows.Forms;
    using EvteTo.CustomControls;
    using VmomiSupport;
    using Vmomi;
    using VpxClient.Admin.SystemLogs;
    using VpxClient.Search;

    public partial class UiCommands
    {
        public class Admin
        {
            public static void GenerateDiagnosticsLogs(Service service, bool useSelectedEntities)
            {
                ManagedEntityArray selectedEntities = new ManagedEntityArray();

                if (!useSelectedEntities)
                {
                    // User selected entities using UI
                    object[] items = null;
                    Control actView = Globals.TheApp.MainView.GetActiveView();
                    if (actView is VpxClientCommon.ViewData)
                    {
                        // A null selection leaves items null, so the loop below is skipped and the
                        // array stays empty.
                        items = (actView as VpxClientCommon.ViewData).GetCurrSelectionObject(true)?.ToArray();
                    }
                    else if (actView is AdvancedSearchView)
                    {
                        items = (actView as AdvancedSearchView).SelectedObjects;
                    }

                    if (items != null)
                    {
                        foreach (object obj in items)
                        {
                            // Selected objects that are not ManagedEntity instances are dropped
                            // without notice.
                            if (obj is ManagedEntity)
                            {
                                selectedEntities.Append(obj as ManagedEntity);
                            }
                        }
                    }
                }
                else
                {
                    // On a single host, use the host itself.
                    if (service.Inventory.IsSingleHost)
                    {
                        // The root entity is cast to a compute resource, and HostFor maps it to
                        // its host. Outside a single-host inventory nothing is appended, so an
                        // empty array is passed on.
                        selectedEntities.Append(service.Inventory.HostFor[service.Inventory.Root.Entity as Vmomi.ComputeResource]);
                    }
                }

                LogBundles logBundles = new LogBundles(Globals.TheApp, service);
                logBundles.DownloadLogBundles(selectedEntities);
            }
        }
    }
}
