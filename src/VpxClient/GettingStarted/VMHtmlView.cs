/*
 * Shows the getting-started HTML page for a virtual machine and keeps the page's VM commands
 * enabled or disabled. mCommandItems maps each of eight methods to true when enabled. Disability
 * events rebuild the map from privileges. A property filter tracks whether the VM is a template
 * and its default power operations. The chosen page depends on the tree style from the navigator,
 * or is Categorized on a single host, and on whether the VM is a template. A tree-style change or
 * filter update reloads the page. SetUnderlyingDisabledMethods sends the false entries to the
 * base.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;

using QuabeVia;
using QuabeVia.Utils;
using VmomiSupport;
using EvteTo.Vim.Ui.Framework;
using VpxClientCommon;

using VpxClient.Common;
using VimCmd = VpxClient.Common.UiCommands;
using Util = VpxClient.Common.Util;
using System.Diagnostics.CodeAnalysis;
using VmomiFilter = Vmomi.Core.PropertyCollector;
using MetaTypes = VmomiSupport.MetaTypes;
using PrivilegeIds = VmomiSupport.PrivilegeIds;

namespace VpxClient.GettingStarted
{
   /// <summary>
   /// HTML View for VM in Getting Started page
   /// </summary>
   public class VMHtmlView : HtmlViewBase
   {
      /// <summary>
      /// This is the style used until OnFirstVimContext takes it from the navigator, or fixes
      /// Categorized on a single host.
      /// </summary>
      private TreeStyles mTreeStyle = TreeStyles.Virtual;
      /// <summary>
      /// Built once per instance. It lists the methods whose enabled state is tracked.
      /// </summary>
      private MethodNameArray mMethods = GetMethodNames();
      /// <summary>
      /// Updated only by the filter, so on a single host, where no filter is made, it stays false.
      /// </summary>
      private bool mIsTemplate;
      /// <summary>
      /// Maps each tracked method to true when it is enabled. It is replaced by a new all-true map
      /// on each reset.
      /// </summary>
      private Dictionary<MethodName, bool> mCommandItems;
      /// <summary>
      /// True when the VM's default power-off is a hard power off, or when ShutdownGuest is
      /// disabled. It is passed to PowerOff and picks which of the two power commands is shown.
      /// </summary>
      private bool mIsHardPowerOffSpecified;

      private IContainer components = null;

      public VMHtmlView()
      {
         InitializeComponent();
      }

      /// <summary>
      /// Performs initialization when the first VimContext is received.
      /// </summary>
      public override void OnFirstVimContext()
      {
         base.OnFirstVimContext();

         // The map must exist before any disability event or power-ops update indexes it.
         ResetCommandItems();

         if (mVimContext.Service.Inventory.IsSingleHost)
         {
            mTreeStyle = TreeStyles.Categorized;
            // On a single host the page loads at once. In the branch below it is not loaded here,
            // but waits for a tree-style change or filter update.
            LoadHtml(mTreeStyle);
         }
         else
         {
            if (Globals.TheNavView != null)
            {
               // The navigator's current style is taken and later changes are followed. If there
               // is no navigator, the style stays Virtual.
               mTreeStyle = Globals.TheNavView.TreeStyle;
               Globals.TheNavView.TreeStyleChanged += TheNavView_TreeStyleChanged;
            }
         }
      }

      /// <summary>
      /// Vim Context Spec (see C# Client Extensibility Addendum)
      /// </summary>
      public override DynamicPropertySpec VimContextSpec
      {
         get
         {
            DynamicPropertySpecImpl spec = new DynamicPropertySpecImpl();
            spec.AddPropertyId( typeof( Vmomi.VirtualMachine ) );
            return spec;
         }
      }

      public void PowerOnVM()
      {
         VimCmd.VirtualMachine.PowerOn( (Vmomi.VirtualMachine)this.ManagedObject );
      }

      public void EditVM()
      {
         VimCmd.VirtualMachine.Edit( (Vmomi.VirtualMachine)this.ManagedObject );
      }

      public void PowerOffVM()
      {
         // The hard-power-off flag and true are passed to PowerOff.
         VimCmd.VirtualMachine.PowerOff( (Vmomi.VirtualMachine)this.ManagedObject , mIsHardPowerOffSpecified, true);
      }

      public void SuspendVM()
      {
         VimCmd.VirtualMachine.Suspend( (Vmomi.VirtualMachine)this.ManagedObject, true);
      }

      public void TemplatizeVM()
      {
         VimCmd.VirtualMachine.Templatize((Vmomi.VirtualMachine)this.ManagedObject);
      }

      public void ConvertToVM()
      {
         VimCmd.VirtualMachine.ConvertToVirtualMachine( this.ManagedObject as Vmomi.VirtualMachine );
      }

      public void DeployVM()
      {
         VimCmd.VirtualMachine.Deploy( this.ManagedObject as Vmomi.VirtualMachine );
      }

      protected override void RefreshManagedObjectRelatedData()
      {
         mVimContext.Service.PermissionsManager.AddHandler( this.ManagedObject as Vmomi.ManagedEntity, new NotifyHandler<EntityDisabilityUpdateArgs>( this.OnDisabledMethodChange ) );

         // The filter is created only when not on a single host, so template and power-op changes
         // are tracked only there.
         if ( !mVimContext.Service.Inventory.IsSingleHost )
         {
            try
            {
               CreateFilterForVMs();
            }
            catch ( Exception ex )
            {
               Log.Trace( ex );
            }            
         }

         base.RefreshManagedObjectRelatedData();
      }

      protected override void CleanupManagedObjectRelatedData()
      {
         if ( this.ManagedObject == null )
         {
            return;
         }        
         mVimContext.Service.PermissionsManager.RemoveHandler( this.ManagedObject as Vmomi.ManagedEntity, new NotifyHandler<EntityDisabilityUpdateArgs>( this.OnDisabledMethodChange ) );

         // The next object starts from all commands enabled.
         ResetCommandItems();

         base.CleanupManagedObjectRelatedData();
      }

      protected override void OnUpdates( VmomiFilter.FilterUpdateArray fUpdates )
      {
         bool needsNotify = false;
         try
         {
            // There should be just one value
            foreach ( VmomiFilter.FilterUpdate filterUpdate in fUpdates )
            {
               foreach ( VmomiFilter.ObjectUpdate objectUpdate in filterUpdate.ObjectSet )
               {
                  foreach ( VmomiFilter.Change change in objectUpdate.ChangeSet )
                  {
                     // Null values are skipped, so a change with no value leaves the current state
                     // as it is.
                     if ( change.Name == MetaTypes.Vmomi.VirtualMachine.PropertyPath.Config.Template && change.Val != null )
                     {
                        mIsTemplate = (Boolean)change.Val;
                        needsNotify = true;
                     }
                     else if( change.Name == (PropertyPath)MetaTypes.Vmomi.VirtualMachine.PropertyPath.Config.DefaultPowerOps && change.Val != null )
                     {
                        OnPowerOpsUpdate( change.Val as Vmomi.Vm.DefaultPowerOpInfo );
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
            // The whole page is reloaded rather than only the commands, because the template flag
            // decides which page is shown.
            this.LoadHtml( mTreeStyle );
         }
      }

      protected override void LoadHtml()
      {
         LoadHtml( mTreeStyle );
      }

      private void CreateFilterForVMs()
      {
         VmomiFilter.FilterSpec filterSpec = VmomiFilter.FilterSpec.NewInstance();
         VmomiFilter.ObjectSpec objectSpec = VmomiFilter.ObjectSpec.NewInstance();

         objectSpec.Obj = (Vmomi.VirtualMachine)this.ManagedObject;
         filterSpec.ObjectSet.Append( objectSpec );

         VmomiFilter.PropertySpec propertySpec = VmomiFilter.PropertySpec.NewInstance();
         propertySpec.Type = typeof( Vmomi.VirtualMachine );
         propertySpec.PathSet.Append( MetaTypes.Vmomi.VirtualMachine.PropertyPath.Config.Template );
         propertySpec.PathSet.Append( (PropertyPath)MetaTypes.Vmomi.VirtualMachine.PropertyPath.Config.DefaultPowerOps );
         filterSpec.PropSet.Append( propertySpec );

         CreateFilter( filterSpec );
      }

      /// <summary>
      /// Categorized picks its page by single-host mode. Virtual picks it by template state. Any
      /// other style navigates nowhere.
      /// </summary>
      private void LoadHtml( TreeStyles ts )
      {
         switch ( ts )
         {
            case TreeStyles.Categorized:
               if (mVimContext.Service.Inventory.IsSingleHost)
                  NavigateTo("Getting_Started\\HostClient_gs_what_is_vm.html");
               else 
                  NavigateTo("Getting_Started\\gs_what_is_vm.html"); 
               break;

            case TreeStyles.Virtual:
               if ( !mIsTemplate )
               {
                  NavigateTo("Getting_Started\\gs_what_is_vm_vm.html"); 
               }
               else {
                  NavigateTo("Getting_Started\\gs_what_is_template_vm.html"); 
               }
               break;
         }
      }

      private void TheNavView_TreeStyleChanged( object sender, EventArgs e )
      {
         // The sender is cast to VimNavView, so this handler only expects the navigator's event.
         mTreeStyle = ( (VimNavView)sender ).TreeStyle;
         LoadHtml( mTreeStyle );
      }

      private void OnDisabledMethodChange( EntityDisabilityUpdateArgs e )
      {
         // Nothing happens unless the event carries disabled methods and both the map and the
         // method list have entries.
         if ( e.DisabledMethods != null && mCommandItems != null && mCommandItems.Count > 0 && mMethods != null && mMethods.Count > 0 )
         {
            // Starts from all enabled. Each method is disabled when its privilege check fails, or,
            // if it has no privilege list, when it is among the disabled methods.
            ResetCommandItems();

            foreach ( MethodName methodName in mMethods )
            {
               ArrayList privIdList = Util.Helper.GetPrivilegeForMethod( methodName );
               if ( privIdList != null)
               {
                     if ( ! Util.Helper.HasPrivilege( (Vmomi.ManagedEntity)this.ManagedObject, e.DisabledMethods, methodName, privIdList ) )
                     {
                        mCommandItems[ methodName ] = false;
                     }
               }
               else if ( ! Util.Helper.CheckDisabledMethods( e.DisabledMethods, methodName ) )
               {
                  mCommandItems[ methodName ] = false;
               }            
            }

            //Reconfigure and create clone checks
            try
            {
               // Reconfigure and Clone are checked again against specific privilege sets. If these
               // checks throw, the result from the loop above is kept.
               if (!Util.Helper.HasPrivilege((Vmomi.ManagedEntity)this.ManagedObject, e.DisabledMethods, MetaTypes.Vmomi.VirtualMachine.Reconfigure, (this.ManagedObject.Service as VcService).PrivilegeIDs.VmConfigPrivIds))
                  mCommandItems[MetaTypes.Vmomi.VirtualMachine.Reconfigure] = false;

               if (!Util.Helper.HasPrivilege((Vmomi.ManagedEntity)this.ManagedObject, e.DisabledMethods, MetaTypes.Vmomi.VirtualMachine.Clone, (PrivilegeIds.VirtualMachine.Provisioning.DeployTemplate)))
                  mCommandItems[MetaTypes.Vmomi.VirtualMachine.Clone] = false;
            }
            catch (Exception)
            {
            }


            // Handle Power operations - need to handle both <PowerOff> & <ShutDown> command together
            bool forceUpdate = false;
            // When both power commands are allowed, only one is sent as enabled. For example, with
            // a hard power off ShutdownGuest goes out disabled and PowerOff enabled. Afterwards
            // both are put back to true in the map, so the next check still sees both as allowed.
            if( mCommandItems[ MetaTypes.Vmomi.VirtualMachine.ShutdownGuest ] && 
               mCommandItems[ MetaTypes.Vmomi.VirtualMachine.PowerOff ] )
            {
               mCommandItems[ MetaTypes.Vmomi.VirtualMachine.ShutdownGuest ] = !mIsHardPowerOffSpecified;
               mCommandItems[ MetaTypes.Vmomi.VirtualMachine.PowerOff ] = mIsHardPowerOffSpecified;
               forceUpdate = true;
            }

            SetUnderlyingDisabledMethods();
            if( forceUpdate ) // Workaround to ensure both the commands can be displayed if shown
               mCommandItems[ MetaTypes.Vmomi.VirtualMachine.ShutdownGuest ] = mCommandItems[ MetaTypes.Vmomi.VirtualMachine.PowerOff ] = true;
         }
      }

      private void SetUnderlyingDisabledMethods()
      {
         // Collects the names of methods mapped to false as strings, stores them for the base, and
         // then refreshes the page commands.
         ArrayList disabledMethodList = new ArrayList();

         foreach( KeyValuePair< MethodName, bool > kvp in mCommandItems )
         {
            if( ! kvp.Value )
            {
               disabledMethodList.Add( kvp.Key.ToString() );
            }
         }
         mDisabledMethods = disabledMethodList.ToArray();
         SetHTMLCommands();   
      }

      private static MethodNameArray GetMethodNames()
      {
         MethodNameArray mna = new MethodNameArray();
         mna.Append( MetaTypes.Vmomi.VirtualMachine.PowerOff );
         mna.Append( MetaTypes.Vmomi.VirtualMachine.Suspend );
         mna.Append( MetaTypes.Vmomi.VirtualMachine.PowerOn );
         mna.Append( MetaTypes.Vmomi.VirtualMachine.Reconfigure );
         mna.Append( MetaTypes.Vmomi.VirtualMachine.MarkAsTemplate );
         mna.Append( MetaTypes.Vmomi.VirtualMachine.MarkAsVirtualMachine );
         mna.Append( MetaTypes.Vmomi.VirtualMachine.Clone );
         mna.Append(MetaTypes.Vmomi.VirtualMachine.ShutdownGuest );
         return mna;
      }

      /// <summary>
      /// Every tracked method is set to true, and a new dictionary replaces the old one.
      /// </summary>
      private void ResetCommandItems()
      {
         mCommandItems = new Dictionary< MethodName, bool >();
         if( mMethods != null )
         {
            foreach (MethodName method in mMethods)
            {
               mCommandItems[method] = true;
            }
         }
      }

      private void OnPowerOpsUpdate( Vmomi.Vm.DefaultPowerOpInfo val )
      {
         if ( val == null )
         {
            return;
         }
         // The default power ops decide the flag, and a disabled ShutdownGuest forces it on. For
         // example, a soft default with ShutdownGuest disabled gives true.
         mIsHardPowerOffSpecified = Util.VMPowerOps.IsHardPowerOffSpecified( val );

         // If action disabled for shutdown, the set isHard based on the action state
         mIsHardPowerOffSpecified |= !mCommandItems[ MetaTypes.Vmomi.VirtualMachine.ShutdownGuest ];

         // To handle shutdown guest and power off situation, we need inverse state for both methods
         if( mCommandItems[ MetaTypes.Vmomi.VirtualMachine.ShutdownGuest ] &&
            mCommandItems[ MetaTypes.Vmomi.VirtualMachine.PowerOff ] )
         {
            // This pairing step is the same as in OnDisabledMethodChange: one of the two is sent
            // as enabled, then both are restored to true.
            mCommandItems[ MetaTypes.Vmomi.VirtualMachine.ShutdownGuest ] = !mIsHardPowerOffSpecified;
            mCommandItems[ MetaTypes.Vmomi.VirtualMachine.PowerOff ] = mIsHardPowerOffSpecified;

            SetUnderlyingDisabledMethods();

             // Workaround to ensure both the commands can be displayed, if shown
             mCommandItems[ MetaTypes.Vmomi.VirtualMachine.ShutdownGuest ] = mCommandItems[ MetaTypes.Vmomi.VirtualMachine.PowerOff ] = true;
         }
      }

      protected override void Dispose( bool disposing )
      {
         if ( disposing && ( components != null ) )
         {
            components.Dispose();
         }
         // Detaches the tree-style handler that OnFirstVimContext may have attached.
         if ( disposing && Globals.TheNavView != null )
         {
            Globals.TheNavView.TreeStyleChanged -= TheNavView_TreeStyleChanged;
         }
         base.Dispose( disposing );
      }

      [SuppressMessage( "Microsoft.Design", "CA1066:ImplementIEquatableCorrectly" )]
      private void InitializeComponent()
      {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( VMHtmlView ) );
         this.SuspendLayout();
         resources.ApplyResources(this, "$this");
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.Name = "VMHtmlView";
         this.ResumeLayout( false );
      }
   }
}
