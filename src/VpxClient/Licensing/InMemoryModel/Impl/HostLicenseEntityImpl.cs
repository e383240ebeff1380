/*
 * Represents one host as a licensable entity. The constructor takes the host's reported counts,
 * memory and VM count, and turns memory into whole gigabytes per CPU package. When licensable
 * resource info is given, its CPU package and core counts replace the reported ones. LicenseCost
 * turns a cost unit into a cost taken from those counts, with per-core-limited units going through
 * CpuPackageUsage. Equality compares identity, counts and source objects, while the hash uses the
 * uid alone. Evaluation data, features in use, VC license cost and DLF version can change after
 * construction; every other field is readonly.
 */
using System;
using Vim = Vmomi;
using Util = VpxClientCommon.Util;
using VpxDebug = VpxClient.VpxDebug;
using static VpxClient.Licensing.Util;
using VmomiSupport;

namespace VpxClient.Licensing.InMemoryModel.Impl
{
   public class HostLicenseEntityImpl : HostLicenseEntity
   {
      /// <summary>
      /// Bytes per gigabyte (2^30 = 1,073,741,824); memSize is divided by this in the constructor.
      /// </summary>
      private const long B_IN_GB = 1024 * 1024 * 1024;

      private readonly VmomiSupport.Service mService;
      private readonly Vmomi.AboutInfo mAboutInfo;
      private readonly string mName;
      private readonly short mCpuCount;
      private readonly short mCpuCoreCount;
      /// <summary>
      /// Set when the CPU counts from licensable resource info differ from the cpuCount or
      /// cpuCoreCount passed in.
      /// </summary>
      private readonly bool mIsCpuDataAdjustedForLicensing;
      /// <summary>
      /// Memory in whole gigabytes divided by the CPU package count.
      /// </summary>
      private readonly double mRAMperCpuSize;
      private readonly int mVmCount;
      private readonly UniqueId mUid;
      private readonly Vmomi.HostSystem mHostSystem;
      private readonly Vmomi.HostSystem.ConnectionState mConnectionState;
      private EvaluationData mEvaluationData;
      /// <summary>
      /// Null until a caller assigns it through VCLicenseCost.
      /// </summary>
      private System.Nullable<double> mVcLicenseCost = null;

      private System.Collections.Generic.IList<string> mFeaturesInUse;
      private string mDlfVersion;

      #region PublicInterface

      public string Name { get { return mName; } }

      /// <summary>
      /// Only the connected state counts as connected; every other connection state reads as false.
      /// </summary>
      public bool Connected { get { return mConnectionState == Vmomi.HostSystem.ConnectionState.connected; } }

      public System.Collections.Generic.IList<string> FeaturesInUse
      {
         get { return mFeaturesInUse; }
         set { mFeaturesInUse = value; }
      }

      public EvaluationData EvaluationData { get { return mEvaluationData; } }

      public Service Service { get { return mService; } }

      public Vmomi.AboutInfo AboutInfo { get { return mAboutInfo; } }

      public UniqueId Uid { get { return mUid; } }

      public short CpuCount { get { return mCpuCount; } }

      public short CpuCoreCount { get { return mCpuCoreCount; } }

      public bool IsCpuDataAdjustedForLicensing { get { return mIsCpuDataAdjustedForLicensing; } }

      public double RamSizePerCpu { get { return mRAMperCpuSize; } }

      public int VmCount { get { return mVmCount; } }

      public Vmomi.HostSystem Host { get { return mHostSystem; } }

      public double? VCLicenseCost
      {
          get { return mVcLicenseCost; }
          set { this.mVcLicenseCost = value; }
      }

      /// <summary>
      /// Replaces the evaluation data built at construction, which is null when no evaluationInfo
      /// was passed.
      /// </summary>
      public void UpdateEvaluationData(EvaluationData evaluationData)
      {
         mEvaluationData = evaluationData;
      }

      #endregion PublicInterface

      /// <summary>
      /// Host license entity.
      /// (Used to build HostLicenseEntityImpl inside VC.)
      /// </summary>
      public HostLicenseEntityImpl(Service service,
                                   Vmomi.HostSystem host,
                                   string name,
                                   short cpuCount,
                                   short cpuCoreCount,
                                   long memSize,
                                   int vmCount,
                                   Vmomi.LicenseManager.LicensableResourceInfo licensableResourceInfo,
                                   Vmomi.AboutInfo aboutInfo,
                                   Vmomi.LicenseManager.EvaluationInfo evaluationInfo,
                                   Vmomi.HostSystem.ConnectionState connectionState)
         : this(service, host.Id, name, cpuCount, cpuCoreCount, memSize, vmCount,
                licensableResourceInfo, aboutInfo, evaluationInfo, connectionState)
      {
         // This constructor takes the id from host.Id and keeps the host; the id-based constructor
         // leaves Host null.
         mHostSystem = host;
      }

      /// <summary>
      /// Host license entity.
      /// (Used to build HostLicenseEntityImpl for underlying hosts.)
      /// </summary>
      public HostLicenseEntityImpl(Service service,
                                   string id,
                                   string name,
                                   short cpuCount,
                                   short cpuCoreCount,
                                   long memSize,
                                   int vmCount,
                                   Vmomi.LicenseManager.LicensableResourceInfo licensableResourceInfo,
                                   Vmomi.AboutInfo aboutInfo,
                                   Vmomi.LicenseManager.EvaluationInfo evaluationInfo,
                                   Vmomi.HostSystem.ConnectionState connectionState)
      {
         mService = service;
         mName = name;
         mVmCount = vmCount;
         mAboutInfo = aboutInfo;
         mConnectionState = connectionState;
         // The first resource entry is read as the CPU package count and the second as the core
         // count, so Resource needs at least two entries whose values are boxed longs, because
         // unboxing must match the boxed type before the narrowing to short.
         if (licensableResourceInfo != null && licensableResourceInfo.Resource != null)
         {
            mCpuCount = (short) (long) licensableResourceInfo.Resource[0].Value; // Don't use the CPU info returned from host.
            mCpuCoreCount = (short) (long) licensableResourceInfo.Resource[1].Value;
            if (mCpuCount != cpuCount || mCpuCoreCount != cpuCoreCount)
            {
               mIsCpuDataAdjustedForLicensing = true;
            }
         }
         // The uid is scoped by the service's instance UUID through the Service overload of
         // UniqueIdImpl.
         mUid = new UniqueIdImpl(id, mService);
         if (evaluationInfo != null)
         {
            mEvaluationData = new EvaluationDataImpl(evaluationInfo);
         }
         // Rounds gigabytes half up before dividing by packages, e.g. 8,589,934,592 bytes gives
         // 8.0, then (int)8.5 gives 8, and with 2 packages the result is 4.0; 1.5 GB would round
         // to 2.
         double validMemSize = memSize;
         validMemSize /= B_IN_GB;
         validMemSize = (int) (validMemSize + 0.5);   // round the memory size.
         mRAMperCpuSize = validMemSize / mCpuCount;
      }

      /// <summary>
      /// CpuCore costs the core count, CpuPackageUnlimitedCore the package count, VM and VRAM cost
      /// 0, per-core-limited units go through CpuPackageUsage, and any other unit costs 1.
      /// </summary>
      public double LicenseCost(CostUnit costUnit)
      {
         switch (costUnit)
         {
            case CostUnit.CpuCore:
               return mCpuCoreCount;

            case CostUnit.CpuPackageUnlimitedCore:
               return mCpuCount;

            // virturalDeskTop license only inclue VRAM and VM license.
            // host license entity bypass the VM or VRAM license enforcement.
            case CostUnit.VM:
            case CostUnit.VRAM:
               return 0;

            default:
                if (Util.IsCostUnitPerCpuCore(costUnit))
                {
                    // The unit's value minus 100 gives the core limit per license. CpuPackageUsage
                    // rounds cores per package up and charges each package the number of licenses
                    // needed to cover that many cores. For example, 2 packages and 16 cores give 8
                    // cores per package, and with a limit of 6 that is ceil(8/6) = 2 licenses per
                    // package, so 4 in total.
                    return CpuPackageUsage((int)costUnit - 100);
                }

                /* Caculate the license cost for the other type of license edition aka, productLine.
                 * Currently EvteTo vSphere Remote Office Advanced edition is existing, it will be 
                 * expanded to other edition in the future. Also it includs the up cost edition instead
                 * od the exsiting CostUnit -> rofadv, essentials and essentialsplus edition.
                 */
                return 1;
         }
      }

      /// <summary>
      /// Caculate the total physicals CPU usage based on number of CPUs per licenses in license key.
      /// </summary>
      /// <param name="licenseKeyCores"></param>
      private int CpuPackageUsage(int licenseKeyCores)
      {
          /// In this kind of license, it allow unlimited core.
          /// The Cpu Package refer to number of Cores in CPU, example, num of Cores = 2 means16 Dual-core CPUs. 
          int blockSize = (int)Math.Ceiling((double)mCpuCoreCount / (double)mCpuCount);

          /// caculate out the total CPU package numbers and usage of license.
          return (int)mCpuCount * (int)Math.Ceiling((double)blockSize / (double)licenseKeyCores);
      }

        #region Operators

      /// <summary>
      /// Gives false for null or any other type, then compares nine properties with ==. RAM per
      /// CPU, connection state, features in use, license cost and DLF version are left out.
      /// </summary>
      public override bool Equals(System.Object obj)
      {
         if (obj == null)
         {
            return false;
         }

         HostLicenseEntityImpl hostLicenseEntity = obj as HostLicenseEntityImpl;
         if (hostLicenseEntity == null)
         {
            return false;
         }

         return hostLicenseEntity.Uid == Uid
             && hostLicenseEntity.AboutInfo == AboutInfo
             && hostLicenseEntity.EvaluationData == EvaluationData
             && hostLicenseEntity.Name == Name
             && hostLicenseEntity.Service == Service
             && hostLicenseEntity.CpuCoreCount == CpuCoreCount
             && hostLicenseEntity.CpuCount == CpuCount
             && hostLicenseEntity.VmCount == VmCount
             && hostLicenseEntity.Host == Host;
      }

      /// <summary>
      /// The same reference, or both null, is equal. The casts to object keep the null tests from
      /// calling this operator again.
      /// </summary>
      public static bool operator ==(HostLicenseEntityImpl a, HostLicenseEntityImpl b)
      {
         if (Object.ReferenceEquals(a, b))
         {
            return true;
         }

         if (((object)a == null) || ((object)b == null))
         {
            return false;
         }

         return a.Uid == b.Uid
             && a.AboutInfo == b.AboutInfo
             && a.EvaluationData == b.EvaluationData
             && a.Name == b.Name
             && a.Service == b.Service
             && a.CpuCoreCount == b.CpuCoreCount
             && a.CpuCount == b.CpuCount
             && a.VmCount == b.VmCount
             && a.Host == b.Host;
      }
      public static bool operator !=(HostLicenseEntityImpl a, HostLicenseEntityImpl b)
      {
         return !(a == b);
      }

      /// <summary>
      /// Uses only the uid, which is one of the fields both equality checks require to match.
      /// </summary>
      public override int GetHashCode()
      {
         return mUid.GetHashCode();
      }
        #endregion Operators

      /// <summary>
      /// Settable at any time and not part of equality or the hash.
      /// </summary>
      public string DlfFileVersion
      {
          get { return this.mDlfVersion; }
          set { this.mDlfVersion = value; }
      }
   }
}
