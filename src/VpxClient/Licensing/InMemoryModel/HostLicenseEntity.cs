/*
 * Host as a license entity: read-only CPU and core counts as 16-bit integers, RAM per CPU, a CPU
 * adjustment flag, VM count and the host object. Evaluation data is replaced only through
 * UpdateEvaluationData.
 */
#region Using Directives

using System;

#endregion

namespace VpxClient.Licensing.InMemoryModel
{
   public interface HostLicenseEntity : DormantLicenseEntity, LicenseEntity
   {
      Int16 CpuCount { get; }
      Int16 CpuCoreCount { get; }
      double RamSizePerCpu { get; }
      bool IsCpuDataAdjustedForLicensing { get; }
      int VmCount { get; }
      Vmomi.HostSystem Host { get; }

      void UpdateEvaluationData(EvaluationData evaluationData);
   }
}
