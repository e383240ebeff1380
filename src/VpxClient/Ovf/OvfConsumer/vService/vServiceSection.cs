/*
 * Base class for vService OVF sections. It fixes the namespace URI and prefix that these sections
 * report and use when writing XML, and passes the element on to the Section base constructor.
 */
using System.Xml;

namespace VpxClient.Ovf.OvfConsumer.vService
{
   /// <summary>
   /// Abstract vService-specific Section
   /// </summary>
   public abstract class vServiceSection : Section
   {
      public const string SECTION_NAMESPACE = "http://www.evteto.com/schema/ovf";
      public const string SECTION_NAMESPACE_NAME = "vmw";
      public const string VSM_NAMESPACE = "http://www.evteto.com/schema/vserviceconfiguration";

      protected vServiceSection( XmlElement node )
         : base( node )
      {
      }

      public override string GetSectionNamespace()
      {
         return SECTION_NAMESPACE;
      }

      public override string GetSectionNamespaceName()
      {
         return SECTION_NAMESPACE_NAME;
      }
   }
}
