/*
 * Holds per-VM values on top of what ItemInfo carries, such as CPU and memory totals, a summary,
 * storage data and role flags. Each property reads and writes its own backing field directly, with
 * no checks or derived values, so callers fill an instance in and read it back unchanged.
 */
#region Using directives

using EvteTo.CustomControls;
using QuabeVia;
using Vmomi;
using Vm = Vmomi.Vm;

#endregion

namespace VpxClient {
   public class VMItemInfo : ItemInfo {
      int mOverallCpu;
      int mOverallMem;
      Vm.Summary mSummary;
      int mFtRole;
      Vm.StorageInfo mStorageInfo;
      VirtualMachine mFtPrimaryVm; 
      long mShares;
      bool mMemoryReservationLockedToMax;  

      /// <summary>
      /// Assigns nothing, so the int totals and FtRole start at zero, Summary, Storage and
      /// FtPrimaryVm at null, and the lock flag at false until a caller sets them.
      /// </summary>
      public VMItemInfo() {

      }
      
      public int OverallMem {
         get {
            return mOverallMem;
         }
         set {
            mOverallMem = value;
         }
      }
      
      public int OverallCpu {
         get {
            return mOverallCpu;
         }
         set {
            mOverallCpu = value;
         }
      }

      public Vm.Summary Summary {
         get {
            return mSummary;
         }
         set {
            mSummary = value;
         }
      }
      
      public int FtRole {
         get {
            return mFtRole;
         }
         set {
            mFtRole = value;
         }
      }
      
      public VirtualMachine FtPrimaryVm {
         get {
            return mFtPrimaryVm;
         }
         set {
            mFtPrimaryVm = value;
         }
      }
      
      public bool MemoryReservationLockedToMax {
          get {
              return mMemoryReservationLockedToMax;
          }
          set {
              mMemoryReservationLockedToMax = value;
          }
      }
      public Vm.StorageInfo Storage {
         get {
            return mStorageInfo;
         }
         set {
            mStorageInfo = value;
         }
      }

      /// <summary>
      /// Shares is stored as a long while the CPU and memory totals are ints, and the setter stores
      /// any value without a range check.
      /// </summary>
      public long Shares {
         get {
            return mShares;
         }
         set {
            mShares= value;
         }
      }
   }
}
