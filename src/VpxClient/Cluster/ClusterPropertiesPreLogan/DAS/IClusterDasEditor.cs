/*
 * Declares a generic assign contract and the HA settings editor, whose fields are bound data
 * objects from the control binding layer.
 */
using VpxClient.Common.ControlBinding;

namespace VpxClient.Cluster.ClusterPropertiesPreLogan.DAS
{
   public interface IAssignable<T>
   {
      void Assign(T obj);
   }

   internal interface IClusterDasEditor
   {
      IBoolean EnableService { get; }
      /// <summary>
      /// A method rather than a bound field, so it is queried and not observed through events.
      /// </summary>
      bool IsLicensed();
      INumericalField FailoverLevel { get; }
      ISingleSelection RestartPriority { get; }
      ISingleSelection IsolationResponse { get; }
      IBoolean AdmissionControlEnabled { get; }
      /// <summary>
      /// The only settable member, holding raw option values beside the bound fields.
      /// </summary>
      Vmomi.Option.OptionValueArray AdvancedOptions { get; set; }
   }
}
