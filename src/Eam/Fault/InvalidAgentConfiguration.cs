/*
 * Defines a fault exception for a rejected agent configuration; it carries that configuration and
 * the name of the bad field, and passes the message to its base fault.
 */
namespace Eam.Fault
{
   [System.SerializableAttribute()]
   [QuabeVia.VmodlVersionAttribute("eam.version.version1")]
   public class InvalidAgentConfiguration : Eam.Fault.EamFault
   {
      [QuabeVia.FilteredAsAttribute("invalidAgentConfiguration")]
      [QuabeVia.OptionalAttribute()]
      public Eam.Agent.ConfigInfo InvalidAgentConfiguration_
      {
         get
         {
            return this.mInvalidAgentConfiguration_;
         }
         set
         {
            this.mInvalidAgentConfiguration_ = value;
         }
      }
      [QuabeVia.FilteredAsAttribute("invalidField")]
      [QuabeVia.OptionalAttribute()]
      public string InvalidField
      {
         get
         {
            return this.mInvalidField;
         }
         set
         {
            this.mInvalidField = value;
         }
      }

      protected Eam.Agent.ConfigInfo mInvalidAgentConfiguration_;
      protected string mInvalidField;

      /// <summary>
      /// Leaves both values null until the properties are set.
      /// </summary>
      protected internal InvalidAgentConfiguration()
      {
      }
      public InvalidAgentConfiguration(string message) : 
            base(message)
      {
      }
      protected InvalidAgentConfiguration(string message, System.Exception inner) : 
            base(message, inner)
      {
      }
      /// <summary>
      /// Deserialization constructor, handing info and context to the base fault.
      /// </summary>
      protected InvalidAgentConfiguration(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : 
            base(info, context)
      {
      }
   }
}
