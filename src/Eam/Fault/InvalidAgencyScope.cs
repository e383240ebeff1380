namespace Eam.Fault {
   using System;
   using Vmomi;

   using System.Runtime.Serialization;
/// <remarks> Exception thrown when agencySpec.scope is invalid. </remarks>
         [QuabeVia.VmodlVersionAttribute("eam.version.version1")]
   [SerializableAttribute()]
   public class InvalidAgencyScope : EamFault {
      /// <summary>
      /// Parameterless for code in this assembly and for subclasses that fill in properties after
      /// construction.
      /// </summary>
      protected internal InvalidAgencyScope() {
      }
      public InvalidAgencyScope(string message) : base(message){
      }
      /// <summary>
      /// Protected, so only subclasses can chain an inner exception; outside code gets only the
      /// message constructor.
      /// </summary>
      protected InvalidAgencyScope(string message, Exception inner)
         : base(message, inner) {
      }
      protected InvalidAgencyScope(SerializationInfo info, StreamingContext context) : base(info, context){
      }
      /// <summary>
      /// Marked optional, so readers must handle this being unset.
      /// </summary>
      protected Vmomi.ComputeResourceArray mUnknownComputeResource;
      ///<remarks>
      /// References to the computresources are stable and can
      /// always be looked up through mors. Once mors are gone
      /// the managedobjects are also discarded.
      ///</remarks>
      [QuabeVia.FilteredAsAttribute("unknownComputeResource")]
      [QuabeVia.OptionalAttribute()]
      public Vmomi.ComputeResourceArray UnknownComputeResource {
         get {
            return mUnknownComputeResource;
         }
         set {
            mUnknownComputeResource = value;
         }
      }
   }
}
