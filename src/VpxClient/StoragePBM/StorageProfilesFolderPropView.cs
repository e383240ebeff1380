/*
 * Hosts the tabbed property view for the storage profiles folder, with getting-started, summary
 * and profile-list tabs, and relays storage-profile events to its child views. Handlers added to
 * StorageProfileChanged are kept in one field and attached to every current child view that
 * implements the same interface, and OnControlAdded and OnControlRemoved attach or detach that
 * stored delegate as controls come and go. Tabs are built on the first VIM context, after which a
 * client setting shows or hides the getting-started tab; Dispose drops that setting subscription.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace VpxClient.StoragePBM
{
   public class StorageProfilesFolderPropView : VpxClientCommon.PropViewBase, IStorageProfileChangedCapable
   {
      /// <summary>
      /// Combined delegate of all outside handlers; it stays null until the first add, so the
      /// control-added and control-removed hooks do nothing before anyone subscribes.
      /// </summary>
      private System.EventHandler mStorageProfileChanged;
      private System.ComponentModel.IContainer components;

      /// <summary>
      /// A handler added here is stored and also subscribed on each view in Views that implements
      /// the interface, so raises from those views reach it; removal undoes both steps.
      /// </summary>
      public event EventHandler StorageProfileChanged
      {
         add
         {
            mStorageProfileChanged += value;
            foreach (EvteTo.CustomControls.ViewEx view in Views)
            {
               if (view is IStorageProfileChangedCapable)
               {
                  ((IStorageProfileChangedCapable)view).StorageProfileChanged += value;
               }
            }
         }
         remove
         {
            mStorageProfileChanged -= value;
            foreach (EvteTo.CustomControls.ViewEx view in Views)
            {
               if (view is IStorageProfileChangedCapable)
               {
                  ((IStorageProfileChangedCapable)view).StorageProfileChanged -= value;
               }
            }
         }
      }
      public StorageProfilesFolderPropView()
      {
         InitializeComponent();
      }

      /// <summary>
      /// A control added after subscribers exist gets the whole stored delegate, so a view created
      /// later still reports profile changes to earlier subscribers.
      /// </summary>
      protected override void OnControlAdded(ControlEventArgs e)
      {
         base.OnControlAdded(e);

         if (mStorageProfileChanged != null && e != null && e.Control is IStorageProfileChangedCapable)
         {
            ((IStorageProfileChangedCapable)e.Control).StorageProfileChanged += mStorageProfileChanged;
         }
      }

      /// <summary>
      /// Detaches the same combined delegate that OnControlAdded attached, so a removed view stops
      /// calling the outer handlers.
      /// </summary>
      protected override void OnControlRemoved(ControlEventArgs e)
      {
         base.OnControlRemoved(e);

         if (mStorageProfileChanged != null && e != null && e.Control is IStorageProfileChangedCapable)
         {
            ((IStorageProfileChangedCapable)e.Control).StorageProfileChanged -= mStorageProfileChanged;
         }
      }

      /// <summary>
      /// Tabs are added before Init runs and before the scroll buttons are positioned; the settings
      /// subscription made here is released in Dispose.
      /// </summary>
      public override void OnFirstVimContext()
      {
         AddTabs();
         Init(null, Parent, 0);
         SetScrollTabBtnPos(System.EventArgs.Empty);
         VpxClient.ClientSettings.Form.OnGettingStartedTabEnabled += OnGettingStartedTabEnabled;
         base.OnFirstVimContext();
      }

      public void FireStorageProfileChanged()
      {
      }

      /// <summary>
      /// Passes the lost service to each interface-capable view, both direct views and indirectly
      /// nested ones, so each can clear its own state.
      /// </summary>
      public void HandleServiceConnectionLoss(VmomiSupport.Service service)
      {
         foreach (EvteTo.CustomControls.ViewEx view in Views)
         {
            if (view is IStorageProfileChangedCapable)
            {
               ((IStorageProfileChangedCapable)view).HandleServiceConnectionLoss(service);
            }
         }
         foreach (EvteTo.CustomControls.ViewEx view in IndirectlyNestedViews)
         {
            if (view is IStorageProfileChangedCapable)
            {
               ((IStorageProfileChangedCapable)view).HandleServiceConnectionLoss(service);
            }
         }
      }

      private void OnGettingStartedTabEnabled(bool enabled)
      {
         AddRemoveTabs(enabled);
      }

      private void AddTabs()
      {
         AddTabButton(VpxClient.Common.Localization.Resource.GetString("StoragePBM.GettingStartedTab"), EvteTo.CustomControls.ViewID.StorageProfilesFolderHtml, typeof(VpxClient.GettingStarted.StorageProfilesFolderHtmlView));
         AddTabButton(VpxClient.Common.Localization.Resource.GetString("StoragePBM.StorageProfilesFolderPropView.SummaryTab"), EvteTo.CustomControls.ViewID.StorageProfilesFolderSummary, typeof(StorageProfilesFolderSummaryView));
         AddTabButton(VpxClient.Common.Localization.Resource.GetString("StoragePBM.StorageProfilesFolderPropView.StorageProfilesTab"), EvteTo.CustomControls.ViewID.StorageProfilesFolderList, typeof(StorageProfilesFolderListView));
      }

      /// <summary>
      /// The getting-started tab is found by its localized title, so the resource key here must
      /// match the one AddTabs uses.
      /// </summary>
      private void AddRemoveTabs(bool enabled)
      {
         if (!enabled)
         {
            RemoveTab(VpxClient.Common.Localization.Resource.GetString("StoragePBM.GettingStartedTab"));
         }
         else
         {
            PutTabBack(VpxClient.Common.Localization.Resource.GetString("StoragePBM.GettingStartedTab"));
         }
      }

      #region Windows Form Designer generated code

      /// <summary> 
      /// Clean up any resources being used.
      /// </summary>
      protected override void Dispose(bool disposing)
      {
         // Unsubscribing from the shared settings form stops it from holding and calling into a
         // disposed view.
         if (disposing)
         {
            VpxClient.ClientSettings.Form.OnGettingStartedTabEnabled -= OnGettingStartedTabEnabled;
         }
         if (disposing && (components != null))
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      /// <summary> 
      /// Required method for Designer support - do not modify 
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
         this.components = new System.ComponentModel.Container();
      }
      #endregion
   }
}
