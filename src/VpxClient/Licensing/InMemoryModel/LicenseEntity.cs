/*
 * Common shape of a licensable entity: service, about info, unique id, name and connection state.
 * It adds a cost computed per CostUnit, a settable nullable VC license cost and a settable feature
 * list.
 */
#region Using Directives

using System.Collections.Generic;
using EvteTo.Vim;
using VmomiSupport;

#endregion

namespace VpxClient.Licensing.InMemoryModel
{
   public interface LicenseEntity
   {
      VmomiSupport.Service Service { get; }
      Vmomi.AboutInfo AboutInfo { get; }
      UniqueId Uid { get; }
      string Name { get; }
      bool Connected { get; }
      double LicenseCost(CostUnit costUnit);
      double? VCLicenseCost { get; set; }
      IList<string> FeaturesInUse { get; set; }
	  EvaluationData EvaluationData { get; }
   }
}
