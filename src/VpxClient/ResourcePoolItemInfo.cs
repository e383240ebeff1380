/*
 * Holds the settings and state of one ItemInfo entry: a resource pool's config spec and runtime
 * info, plus virtual machine fields such as power and connection state, pending question, template
 * flag, fault tolerance role and state, vApp state and memory size. Each property only reads or
 * writes its backing field, with no checks or side effects. Values are whatever a caller last
 * assigned, and nothing keeps the fields consistent with each other.
 */
namespace VpxClient
{
   public class ResourcePoolItemInfo : EvteTo.CustomControls.ItemInfo
   {
      private Vmomi.ResourceConfigSpec mResourceConfigSpec;
      private Vmomi.ResourcePool.RuntimeInfo mRuntimeInfo;
      private Vmomi.ManagedEntity.Status mStatus;
      private Vmomi.VirtualMachine.PowerState mPowerState;
      private Vmomi.VirtualMachine.ConnectionState mConnectionState;
      private Vmomi.Vm.QuestionInfo mQuestion;
      private bool mIsTemplate;
      /// <summary>
      /// Starts as an empty string rather than null, so Name is non-null until a caller assigns
      /// null.
      /// </summary>
      private string mName = "";
      /// <summary>
      /// Starts at -1 instead of the int default of 0, so an unset value can be told apart from an
      /// assigned 0.
      /// </summary>
      private int mVmShareMultiplier = -1;
      private int mFtRole;
      private Vmomi.VirtualMachine.FaultToleranceState mFtState;
      /// <summary>
      /// Nullable, so the vApp state stays null until assigned, while the plain enum fields above
      /// start at their default values.
      /// </summary>
      private System.Nullable<Vmomi.VirtualApp.VAppState> mVappState;
      /// <summary>
      /// Likewise null until assigned, which gives three states: null, true or false.
      /// </summary>
      private System.Nullable<bool> mVAppSuspended;
      private int mMemorySizeMB;
      private bool mMemoryReservationLockedToMax;

      /// <summary>
      /// Leaves every field at its initializer or type default; callers fill values in through the
      /// properties afterwards.
      /// </summary>
      public ResourcePoolItemInfo()
      {
      }

      public string Name
      {
         get
         {
            return mName;
         }
         set
         {
            mName = value;
         }
      }

      public Vmomi.ResourceConfigSpec ResourceConfigSpec
      {
         get
         {
            return mResourceConfigSpec;
         }
         set
         {
            mResourceConfigSpec = value;
         }
      }

      public Vmomi.ResourcePool.RuntimeInfo RuntimeInfo
      {
         get
         {
            return mRuntimeInfo;
         }
         set
         {
            mRuntimeInfo = value;
         }
      }

      public Vmomi.ManagedEntity.Status Status
      {
         get
         {
            return mStatus;
         }
         set
         {
            mStatus = value;
         }
      }

      public Vmomi.VirtualMachine.PowerState PowerState
      {
         get
         {
            return mPowerState;
         }
         set
         {
            mPowerState = value;
         }
      }

      public Vmomi.VirtualMachine.ConnectionState ConnectionState
      {
         get
         {
            return mConnectionState;
         }
         set
         {
            mConnectionState = value;
         }
      }

      public Vmomi.Vm.QuestionInfo Question
      {
         get
         {
            return mQuestion;
         }
         set
         {
            mQuestion = value;
         }
      }

      public bool IsTemplate
      {
         get
         {
            return mIsTemplate;
         }
         set
         {
            mIsTemplate = value;
         }
      }

      /// <summary>
      /// Returns -1 if the setter was never called; the setter stores any int, negative ones
      /// included.
      /// </summary>
      public int VmShareMultiplier
      {
         get
         {
            return mVmShareMultiplier;
         }
         set
         {
            mVmShareMultiplier = value;
         }
      }

      public int FtRole
      {
         get
         {
            return mFtRole;
         }
         set
         {
            mFtRole = value;
         }
      }

      public Vmomi.VirtualMachine.FaultToleranceState FtState
      {
         get
         {
            return mFtState;
         }
         set
         {
            mFtState = value;
         }
      }

      /// <summary>
      /// Returns null until a state is assigned, and reading Value on that null throws, so check
      /// HasValue first.
      /// </summary>
      public System.Nullable<Vmomi.VirtualApp.VAppState> VAppState
      {
         get
         {
            return mVappState;
         }
         set
         {
            mVappState = value;
         }
      }

      public System.Nullable<bool> VAppSuspended
      {
         get
         {
            return mVAppSuspended;
         }
         set
         {
            mVAppSuspended = value;
         }
      }

      public bool MemoryReservationLockedToMax
      {
         get
         {
            return mMemoryReservationLockedToMax;
         }
         set
         {
            mMemoryReservationLockedToMax = value;
         }
      }

      public int MemorySizeMB
      {
         get
         {
            return mMemorySizeMB;
         }
         set
         {
            mMemorySizeMB = value;
         }
      }
   }
}
