using System;
using System.Collections;

using VpxClientCommon.WizardFramework;
using VpxClient.VMConfig.HWzInternals;
using VpxClient.VMConfig.HWzInternals.HardDisk;

namespace VpxClient.VMConfig.HWzInternals {
   /// <summary>
   /// Page group for the virtual disk steps of the wizard.
   /// </summary>
   internal class VirtualDiskLoopPages : DevicePageGroup {

      /// <summary>
      /// Created at field initialization so the constructor can attach it. The same instance is
      /// later shared with the loop manager, so the group and its pages see one builder state.
      /// </summary>
      private VirtualDiskBuilder mVirtualDiskBuilder = new VirtualDiskBuilder ();
      private StorageSummaryInfo mVmxStorage;
      private EventHandler mPageThreadChanged;

      /// <summary>
      /// Optional VmStorage info to give the virtual disk builder.
      /// </summary>
      public StorageSummaryInfo VmStorage {
         get {
            return mVmxStorage;
         }
         set {
            // Only a different reference is pushed to the builder; assigning the same object again
            // does nothing.
            if (value != mVmxStorage) {
               mVmxStorage = value;
               OnVmxStorageChanged ();
            }
         }
      }

      private void OnVmxStorageChanged ()
      {
         UpdateVirtualDiskBuilder ();
      }

      private void UpdateVirtualDiskBuilder ()
      {
         if (null != mVirtualDiskBuilder) {
            mVirtualDiskBuilder.SetVmxDatastore (mVmxStorage);
         }
      }

      /// <summary>
      /// Pages are not built here; CreatePages does that once the wizard exists.
      /// </summary>
      public VirtualDiskLoopPages () : base ()
      {
         AttachDeviceBuilder (mVirtualDiskBuilder);
      }

      /// <summary>
      /// create our wizard pages (after the wizard exists,
      /// since this happens in 2-phase init)
      /// </summary>
      public void CreatePages (TocWizard wizard)
      {
         // create my own page manager
         mVirtualDiskWizardLoopManager = new VirtualDiskWizardLoopManager (wizard);
         // The manager gets the very builder attached to this group, not a new one.
         mVirtualDiskWizardLoopManager.AttachDeviceBuilder (mVirtualDiskBuilder);
         AttachPageManager (mVirtualDiskWizardLoopManager);
      }

      /// <summary>
      /// The context must be attached before Initialize. Each call adds another handler, so calling
      /// this twice raises PageThreadChanged twice per change.
      /// </summary>
      public void Initialize (VirtualContext virtualContext)
      {
         mVirtualDiskBuilder.AttachContext (virtualContext);
         mVirtualDiskBuilder.Initialize ();

         mVirtualDiskBuilder.BackingOptionChanged += new EventHandler (mVirtualDiskBuilder_BackingOptionChanged);
      }

      /// <summary>
      /// A backing change can alter which disk pages follow, so it is passed on to listeners with
      /// this group as sender.
      /// </summary>
      private void mVirtualDiskBuilder_BackingOptionChanged (object sender, EventArgs e)
      {
         if (null != mPageThreadChanged) {
            mPageThreadChanged (this, EventArgs.Empty);
         }
      }

      public event System.EventHandler PageThreadChanged {
         add {
            mPageThreadChanged += value;
         }
         remove {
            mPageThreadChanged -= value;
         }
      }

#region Local variables
      private VirtualDiskWizardLoopManager mVirtualDiskWizardLoopManager;
#endregion
   }


   /// <summary>
   /// Wraps the standard disk manager and adds custom option allowing a client to choose that they
   /// do not want a disk at all.
   /// </summary>
   internal class VirtualDiskWizardLoopManager: VirtualDiskWizardPageManager {

      #region constructor

      /// <summary>
      /// Adds the "no disk" choice on top of the standard disk pages.
      /// </summary>
      public VirtualDiskWizardLoopManager (TocWizard myBoss) : base (myBoss)
      {
         // add the custom stuff
         ShowNoDiskOption (true);
      }
      #endregion



      /// <summary>
      /// Copies into a fixed list, so callers get a snapshot rather than a live enumeration of the
      /// base collection.
      /// </summary>
      private ArrayList ArrayFromEnumerable (IEnumerable coll)
      {
         ArrayList result = new ArrayList ();
         foreach (object item in coll) {
            result.Add (item);
         }

         return result;
      }

      public override IEnumerable GetPages ()
      {
         ArrayList list = ArrayFromEnumerable (base.GetPages ());

         return list;
      }
      public override IEnumerable GetPageThread ()
      {
         ArrayList list = ArrayFromEnumerable (base.GetPageThread ());

         return list;
      }
   }
}
