/*
 * Shows the getting-started HTML page for a resource pool and keeps the page's New VM, Edit and
 * New Resource Pool commands in step with what the user may do. Permission-disability events for
 * the pool and its host, topology changes and the host's maintenance-mode property each recompute
 * a set of boolean flags. When any flag changes, SetHTMLCommands turns the flags into a list of
 * disabled method names for the base. RefreshManagedObjectRelatedData sets the flags back to their
 * defaults, subscribes and creates the property filter. CleanupManagedObjectRelatedData resets the
 * flags and unsubscribes.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Windows.Forms;

using QuabeVia;
using QuabeVia.Utils;
using VmomiSupport;
using EvteTo.Vim.Ui.Framework;

using VimCmd = VpxClient.Common.UiCommands;
using VpxClient.Common;
using VmomiFilter = Vmomi.Core.PropertyCollector;
using MetaTypes = VmomiSupport.MetaTypes;
using PrivilegeIds = VmomiSupport.PrivilegeIds;

namespace VpxClient.GettingStarted
{
   /// <summary>
   /// HTML View for Resource Pool in Getting Started page
   /// </summary>
   public class ResourcePoolHtmlView : HtmlViewBase
   {
      /// <summary>
      /// Set from the host's runtime.inMaintenanceMode updates. While it is true, New VM is
      /// disabled whatever the permissions say.
      /// </summary>
      private bool mMaintenanceMode;
      /// <summary>
      /// Starts false, so New Resource Pool stays disabled until a disability update grants it.
      /// </summary>
      private bool mCanCreateRP;
      private bool mCanCreateVM = true;
      private bool mCanEditRP = true;
      /// <summary>
      /// Starts true, so New VM is held disabled until the first disability update clears it.
      /// </summary>
      private bool mCreateVmDisabled = true;
      /// <summary>
      /// These strings are the names written into mDisabledMethods for the page.
      /// </summary>
      private const string HTML_METHOD_NAME_NEW_VM = "Vmomi.ResourcePool.NewVM";
      private const string HTML_METHOD_NAME_EDIT_RP = "Vmomi.ResourcePool.EditRP";
      private const string HTML_METHOD_NAME_NEW_RP = "Vmomi.ResourcePool.NewRP";

      /// <summary>
      /// Matches the three names above, so each of them fits once in the disabled-method array.
      /// </summary>
      private const int METHOD_NAME_COUNT = 3;

      private IContainer components = null;

      public ResourcePoolHtmlView()
      {
         InitializeComponent();
      }

      /// <summary>
      /// Performs initialization when the first VimContext is received.
      /// </summary>
      public override void OnFirstVimContext()
      {
         base.OnFirstVimContext();
         LoadHtml();
      }

      /// <summary>
      /// Vim Context Spec (see C# Client Extensibility Addendum)
      /// </summary>
      public override DynamicPropertySpec VimContextSpec
      {
         get
         {
            DynamicPropertySpecImpl spec = new DynamicPropertySpecImpl();
            spec.AddPropertyId( typeof( Vmomi.ResourcePool ) );
            return spec;
         }
      }

      public void NewVM()
      {
         VimCmd.VirtualMachine.NewVM( this.ManagedObject as Vmomi.ManagedEntity );
      }

      public void EditRP()
      {
         Vmomi.ResourcePool rp = this.ManagedObject as Vmomi.ResourcePool;
         // EditRP passes the pool's current config and runtime. NewRP calls the same command with
         // both set to null.
         VimCmd.ResourcePool.EditResourcePool( rp, rp.GetConfig(), rp.GetRuntime() );
      }

      public void NewRP()
      {
         Vmomi.ResourcePool rp = this.ManagedObject as Vmomi.ResourcePool;
         VimCmd.ResourcePool.EditResourcePool( rp, null, null );
      }

      protected override void LoadHtml()
      {
         // The page depends on whether the inventory is a single host.
         if ( mVimContext.Service.Inventory.IsSingleHost )
            NavigateTo( "Getting_Started\\HostClient_gs_what_is_resourcepool.html" );
         else
            NavigateTo( "Getting_Started\\gs_what_is_resourcepool.html" ); 
      }

      protected override InvokeJavascriptResult SetHTMLCommands()
      {
         // Slots that no name fills stay null. For example, if only Edit is denied, the array is {
         // EditRP name, null, null }.
         object[] disabledMethods = new object[METHOD_NAME_COUNT];

         int nextIndex = 0;

         // New VM is disabled either for lack of permission or because the host is in maintenance
         // mode.
         if ( !mCanCreateVM || mMaintenanceMode )
         {
            disabledMethods[ nextIndex++ ] = HTML_METHOD_NAME_NEW_VM;
         }

         if ( !mCanEditRP )
         {
            disabledMethods[ nextIndex++ ] = HTML_METHOD_NAME_EDIT_RP;
         }

         if ( !mCanCreateRP )
         {
            disabledMethods[ nextIndex++ ] = HTML_METHOD_NAME_NEW_RP;
         }

         // The list is stored in the base's field before the base is called.
         mDisabledMethods = disabledMethods;

         return base.SetHTMLCommands();
      }

      protected override void RefreshManagedObjectRelatedData()
      {
         // Flags return to their defaults before the handlers are added, so the next disability
         // update recomputes them.
         mMaintenanceMode = false;
         mCanCreateVM = true;
         mCanCreateRP = false;
         mCanEditRP = true;
         mCreateVmDisabled = true;

         // Handlers on both the pool and its host mean that a disability change on either one
         // re-evaluates the commands.
         VIService.PermissionsManager.AddHandler( (Vmomi.ManagedEntity)mManagedObject, new NotifyHandler<EntityDisabilityUpdateArgs>( this.OnDisabledMethodChange ) );

         Vmomi.HostSystem host = VIService.Inventory.HostFor[ (Vmomi.ResourcePool)mManagedObject ];
         if ( host != null )
         {
            VIService.PermissionsManager.AddHandler( host, new NotifyHandler<EntityDisabilityUpdateArgs>( this.OnDisabledMethodChange ) ); 
         }

         // If the filter cannot be created, the failure is only logged. The base refresh still
         // runs, and maintenance mode stays false.
         try
         {
            CreateFilterForHost();
         }
         catch ( Exception ex )
         {
            Log.Trace( ex );
         }

         base.RefreshManagedObjectRelatedData();
      }

      protected override void CleanupManagedObjectRelatedData()
      {
         // With no object set, nothing was subscribed, so there is nothing to remove.
         if ( mManagedObject == null )
         {
            return;
         }
         mMaintenanceMode = false;
         mCanCreateVM = true;
         mCanCreateRP = false;
         mCanEditRP = true;
         // The delegate is rebuilt from the same method and instance as the one added during
         // refresh.
         VIService.PermissionsManager.RemoveHandler( (Vmomi.ManagedEntity)mManagedObject, new NotifyHandler<EntityDisabilityUpdateArgs>( this.OnDisabledMethodChange ) );

         Vmomi.HostSystem host = VIService.Inventory.HostFor[ (Vmomi.ResourcePool)ManagedObject ];
         if ( host != null )
         {
            VIService.PermissionsManager.RemoveHandler( host, new NotifyHandler<EntityDisabilityUpdateArgs>( this.OnDisabledMethodChange ) );
         }
         base.CleanupManagedObjectRelatedData();
      }

      /// <summary>
      /// Each command's flag is recomputed from the disabled methods and privileges. New VM tests
      /// the folder CreateVm method. Edit needs EditPool on both the pool and its parent pool. The
      /// page is told only if some flag actually changed.
      /// </summary>
      private void OnDisabledMethodChange( EntityDisabilityUpdateArgs e )
      {
         bool needsNotify = false;
         mCreateVmDisabled = e.DisabledMethods.Contains( MetaTypes.Vmomi.Folder.CreateVm );
         bool canShow = !mCreateVmDisabled && VpxClient.Common.Util.Helper.ShowNewVmCommandInResPool( this.mManagedObject );
         CalculateFlags( canShow, ref mCanCreateVM, ref needsNotify );
         
         canShow = !e.DisabledMethods.Contains(MetaTypes.Vmomi.ResourcePool.CreateResourcePool) && Common.Util.Helper.CheckPrivilegeOnEntity((Vmomi.ManagedEntity)mManagedObject, PrivilegeIds.Resource.CreatePool);       
         CalculateFlags( canShow, ref mCanCreateRP, ref needsNotify );
         
         canShow = ! e.DisabledMethods.Contains( MetaTypes.Vmomi.ResourcePool.UpdateConfig) &&
            VpxClient.Common.Util.Helper.CheckPrivilegeOnEntity( mManagedObject.Service.Inventory.GetParent(mManagedObject) as Vmomi.ResourcePool, PrivilegeIds.Resource.EditPool ) &&
                   VpxClient.Common.Util.Helper.CheckPrivilegeOnEntity( (Vmomi.ManagedEntity)mManagedObject, PrivilegeIds.Resource.EditPool );
         
         CalculateFlags( canShow, ref mCanEditRP, ref needsNotify );

         if ( needsNotify )
         {
            this.SetHTMLCommands();
         }
      }

      protected override void OnTopologyConstructed()
      {
         bool needsNotify = false;

         // Only New VM is re-evaluated here, using the last known mCreateVmDisabled. Before any
         // disability update that value is still true, so New VM stays off.
         bool canShow = !mCreateVmDisabled && VpxClient.Common.Util.Helper.ShowNewVmCommandInResPool( mManagedObject );
         CalculateFlags( canShow, ref mCanCreateVM, ref needsNotify );
         
         if ( needsNotify )
         {
            this.SetHTMLCommands();
         }
      }

      /// <summary>
      /// Changes flag only when the new value differs, and never clears changed. For example, with
      /// flag true and newValue false, flag becomes false and changed becomes true. Several calls
      /// therefore add up to a single notify.
      /// </summary>
      private void CalculateFlags( bool newValue, ref bool flag, ref bool changed )
      {
         if ( newValue != flag )
         {
            flag = newValue;
            changed = true;
         }
      }

      /// <summary>
      /// Watches only the host's InMaintenanceMode property. A pool with no host gets no filter.
      /// </summary>
      private void CreateFilterForHost()
      {
         VmomiFilter.FilterSpec filterSpec = VmomiFilter.FilterSpec.NewInstance();
         VmomiFilter.ObjectSpec objectSpec = VmomiFilter.ObjectSpec.NewInstance();
         VmomiFilter.PropertySpec propertySpec = VmomiFilter.PropertySpec.NewInstance();

         Vmomi.HostSystem host = VIService.Inventory.HostFor[ (Vmomi.ResourcePool)ManagedObject ];

         if ( host == null )
         {
            return;
         }

         objectSpec.Obj = host;
         filterSpec.ObjectSet.Append( objectSpec );
         propertySpec.Type = typeof( Vmomi.HostSystem );
         propertySpec.PathSet.Append( MetaTypes.Vmomi.HostSystem.PropertyPath.Runtime.InMaintenanceMode );
         filterSpec.PropSet.Append( propertySpec );

         CreateFilter( filterSpec );
      }

      protected override void OnUpdates( VmomiFilter.FilterUpdateArray fUpdates )
      {
         bool needsNotify = false;
         try
         {
            // There should be just one value
            foreach (VmomiFilter.FilterUpdate filterUpdate in fUpdates)
            {
               foreach (VmomiFilter.ObjectUpdate objectUpdate in filterUpdate.ObjectSet)
               {
                  foreach (VmomiFilter.Change change in objectUpdate.ChangeSet)
                  {
                     if (change.Name == MetaTypes.Vmomi.HostSystem.PropertyPath.Runtime.InMaintenanceMode)
                     {
                        // Every InMaintenanceMode change is applied and marks a notify. If an
                        // exception is thrown partway, changes read before it still refresh the
                        // commands.
                        mMaintenanceMode = (Boolean)change.Val;
                        needsNotify = true;
                     }
                  }
               }
            }
         }
         catch ( Exception ex )
         {
            Log.Trace( ex );
         }

         // Set the command after processing the property updates
         if ( needsNotify )
         {
            this.SetHTMLCommands();
         }
      }

      protected override void Dispose( bool disposing )
      {
         if ( disposing && ( components != null ) )
         {
            components.Dispose();
         }
         base.Dispose( disposing );
      }

      [SuppressMessage( "Microsoft.Design", "CA1066:ImplementIEquatableCorrectly" )]
      private void InitializeComponent()
      {
         this.components = new System.ComponentModel.Container();
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      }
   }
}
