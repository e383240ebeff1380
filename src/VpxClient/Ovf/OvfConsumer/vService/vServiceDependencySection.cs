using System.Collections.Generic;
using System.Xml;

namespace VpxClient.Ovf.OvfConsumer.vService
{
   /// <summary>
   /// This class defines vService dependency Section. See the vSphere vService specification for details.
   /// </summary>
   public class vServiceDependencySection : vServiceSection
   {
      private const string SECTION_NAME = "vServiceDependencySection";

      private const string VSERVICE_TYPE_NAME = "Type";
      private const string NAME_NAME = "Name";
      private const string DESCRIPTION_NAME = "Description";
      private const string ID_NAME = "id";
      private const string AUTO_BIND_NAME = "autobind";
      private const string VALIDATION_RESULT_NAME = "ValidationResult";
      private const string VALIDATION_MESSAGE_NAME = "ValidationMessage";
      private const string VSERVICE_CONFIGURATION_NAME = "Configuration";

      private const string ANNOTATIONS_NAME = "Annotations";
      private const string PROVIDERS_NAME = "Providers";
      private const string PROVIDER_NAME = "Provider";
      private const string SELECTED_NAME = "selected";
      private const string RED_NAME = "red";
      private const string YELLOW_NAME = "yellow";
      private const string GREEN_NAME = "green";

      private string mId;                                     // Attributes
      private string mVServiceType;                           // Elements
      private string mName;
      private string mDescription;
      private Provider mCurrentProvider;                      // Element as xml
      private string mConfiguration;                          // Element as xml
      private List<Provider> mProviders;

      /// <summary>
      /// A property that returns the dependency ID
      /// </summary>
      public string Id
      {
         get
         {
            return mId;
         }
      }

      /// <summary>
      /// A property that returns the dependency's vService type
      /// </summary>
      public string VServiceType
      {
         get
         {
            return mVServiceType;
         }
      }

      /// <summary>
      /// A property that returns the vService dependency's name
      /// </summary>
      public string Name
      {
         get
         {
            return mName;
         }
      }

      /// <summary>
      /// A property that returns the dependency's description
      /// </summary>
      public string Description
      {
         get
         {
            return mDescription;
         }
      }

      /// <summary>
      /// A property that returns the selected provider for the dependency
      /// </summary>
      public Provider CurrentProvider
      {
         get
         {
            return mCurrentProvider;
         }

         set
         {
            mCurrentProvider = value;
         }
      }

      /// <summary>
      /// A property that returns the dependency configuration.
      /// </summary>
      /// <remarks>The configuration format is specific to the dependency type.</remarks>
      public string Configuration
      {
         get
         {
            return mConfiguration;
         }
      }

      /// <summary>
      /// Information about dependency candidates that are available in the current environment
      /// </summary>
      /// <remarks>
      /// <para>
      /// The vService Manager tries to find Providers for each of the vApp's dependencies. Some of those Providers may require special action on the client side, e.g. user authentication, additional input from the user, etc. 
      /// The vService Manager does not hold any client-related information and therefore it returns 'generic' Providers. The client code should interpret the returned 'generic' provider. In case this Provider is not compatible with the client side, the client code can discard it. 
      /// The search for Providers is also triggered by "Validate Deployment" button. Every time some changes occur in the environment, it is a good idea to refresh the candidate list. For example in DRS cluster scenario, the amount of available resources may change over time and therefore validation/provider list updates are necessary.
      /// </para>
      /// </remarks>
      public List<Provider> Providers
      {
         get
         {
            return mProviders;
         }
      }

      /// The vService dependency is considered Automatically-Bound if its current provider has
      /// Auto-Bind set to <code>true</code> and its validity is <code>Green</code>.
      public bool IsAutomaticllyBoundAndGreen
      {
         get
         {
            // With no selected provider this is false.
            return ( mCurrentProvider != null && 
                     mCurrentProvider.AutoBind &&  
                     mCurrentProvider.Validity == Provider.ValidationResult.Green );
         }
      }

      /// <summary>
      /// Construct a vService dependency from its XmlRepresentation
      /// </summary>
      /// <param name="node">XmlRepresentation</param>
      public vServiceDependencySection( XmlElement node ) : base( node )
      {
         // GetAttribute returns an empty string when the attribute is absent, so mId is never
         // null. Writing omits the id attribute when it is empty.
         mId = node.GetAttribute( ID_NAME, SECTION_NAMESPACE );
         // A missing child element yields an empty string, so the parsed text fields are never
         // null.
         mVServiceType = XmlUtils.GetChildInnerText( node, VSERVICE_TYPE_NAME, SECTION_NAMESPACE, "" );
         mName = XmlUtils.GetChildInnerText( node, NAME_NAME, SECTION_NAMESPACE, "" );
         mDescription = XmlUtils.GetChildInnerText( node, DESCRIPTION_NAME, SECTION_NAMESPACE, "" );

         XmlElement configNode = XmlUtils.FindElement( node, VSERVICE_CONFIGURATION_NAME, SECTION_NAMESPACE );
         // Keeps the whole Configuration element, including its own tag, as raw XML, and writes it
         // back unchanged. When it is absent it is an empty string, which writes nothing.
         mConfiguration = ( configNode == null ) ? "" : configNode.OuterXml;
         
         mProviders = new List<Provider>();
         mCurrentProvider = null;
         XmlElement annotations = XmlUtils.FindElement( node, ANNOTATIONS_NAME, SECTION_NAMESPACE );
         // Without Annotations or Providers, the dependency has an empty provider list and no
         // current provider.
         if ( annotations == null )
         {
            return;
         }
         
         XmlElement providersNode = XmlUtils.FindElement( annotations, PROVIDERS_NAME, SECTION_NAMESPACE );
         if ( providersNode == null )
         {
            return;
         }
         // An absent selected attribute gives an empty string, which never matches, because
         // providers with an empty id are dropped below.
         string currentProviderId = providersNode.GetAttribute( SELECTED_NAME, SECTION_NAMESPACE );

         List<XmlElement> candidateNodes = XmlUtils.GetChildElements( providersNode );
         foreach ( XmlElement candidate in candidateNodes )
         {
            // Only vmw:Provider children are candidates. Other elements are ignored.
            if ( candidate.LocalName != PROVIDER_NAME || candidate.NamespaceURI != SECTION_NAMESPACE )
            {
               continue;
            }

            Provider provider = Provider.FromXmlElement( candidate );
            if ( provider.Id == string.Empty )
            {
               continue;
            }

            // Candidates with duplicate ids are all listed. If several match the selected id, the
            // last one becomes the current provider.
            if ( provider.Id == currentProviderId )
            {
               mCurrentProvider = provider;
            }

            mProviders.Add( provider );
         }
      }

      /// <summary>
      /// Get string representation of Section
      /// </summary>
      /// <returns>String representation</returns>
      public override string ToString()
      {
         return ( Type.ToString() + ':' + Name );
      }

      /// <summary>
      /// Override GetSectionName
      /// </summary>
      /// <returns>vService Dependency Section name</returns>
      public override string GetSectionName()
      {
         return SECTION_NAME;
      }

      /// <summary>
      /// Override AttributesToInstantiationXml
      /// </summary>
      /// <param name="writer">Xml writer</param>
      protected override void AttributesToInstantiationXml( XmlWriter writer )
      {
         base.AttributesToInstantiationXml( writer );
         // Mirrors the parse: an empty id writes no attribute.
         if ( mId != string.Empty )
         {
            writer.WriteAttributeString( GetSectionNamespaceName(), ID_NAME, GetSectionNamespace(), mId );
         }
      }

      /// <summary>
      /// Override ContentToInstantiationXml
      /// </summary>
      /// <param name="writer">Xml writer</param>
      protected override void ContentToInstantiationXml( XmlWriter writer )
      {
         base.ContentToInstantiationXml( writer );
         // Writes Type, Name, Description, then the raw configuration, then Annotations, in that
         // order.
         writer.WriteElementString( GetSectionNamespaceName(), VSERVICE_TYPE_NAME, GetSectionNamespace(), mVServiceType );
         writer.WriteElementString( GetSectionNamespaceName(), NAME_NAME, GetSectionNamespace(), mName );
         writer.WriteElementString( GetSectionNamespaceName(), DESCRIPTION_NAME, GetSectionNamespace(), mDescription );
         // WriteRaw neither escapes nor checks its input, so mConfiguration must be well-formed
         // XML or an empty string.
         writer.WriteRaw( mConfiguration );

         // Only the selected id is written, with an empty string when there is none. The candidate
         // list is not serialized, so parsing this output again gives no providers and no current
         // provider.
         string currentProviderId = ( mCurrentProvider == null ) ? "" : mCurrentProvider.Id;
         writer.WriteStartElement( SECTION_NAMESPACE_NAME, ANNOTATIONS_NAME, SECTION_NAMESPACE );
         writer.WriteStartElement( SECTION_NAMESPACE_NAME, PROVIDERS_NAME, SECTION_NAMESPACE );
         writer.WriteAttributeString( SECTION_NAMESPACE_NAME, SELECTED_NAME, SECTION_NAMESPACE, currentProviderId );
         writer.WriteEndElement();        // Providers
         writer.WriteEndElement();        // Annotations
      }

      /// <summary>
      /// Get vService Dependency Section type
      /// </summary>
      /// <returns>vService Dependency Section type</returns>
      public static new SectionType GetSectionType()
      {
         return new SectionType( SECTION_NAME, SECTION_NAMESPACE );
      }

      /// <summary>
      /// A class containing information about a candidate dependency provider
      /// </summary>
      public class Provider
      {
         /// <summary>
         /// Immutable once built. The private constructor exists only for FromXmlElement.
         /// </summary>
         private string mId;
         private string mName;
         private string mDescription;
         private bool mAutoBind;
         private ValidationResult mValidity;
         private string mValidationMessage;

         /// <summary>
         /// Properties for the different fields of the candidate
         /// </summary>
         public string Id
         {
            get
            {
               return mId;
            }
         }

         public string Name
         {
            get
            {
               return mName;
            }
         }

         public string Description
         {
            get
            {
               return mDescription;
            }
         }

         public bool AutoBind
         {
            get
            {
               return mAutoBind;
            }
         }

         public ValidationResult Validity
         {
            get
            {
               return mValidity;
            }
         }

         public string ValidationMessage
         {
            get
            {
               return mValidationMessage;
            }
         }

         private Provider()
         {
         }

         /// <summary>
         /// Constructor that populates a candidate from the given values
         /// </summary>
         public Provider( string id, string name, string description, bool autoBind, ValidationResult validity, string validationMessage )
         {
            mId = id;
            mName = name;
            mDescription = description;
            mAutoBind = autoBind;
            mValidity = validity;
            mValidationMessage = validationMessage;
         }

         public override string ToString()
         {
            return Name;
         }

         /// <summary>
         /// Given an xml element that represents a provider, return a Provider object
         /// </summary>
         /// <param name="node">The xml element</param>
         /// <returns>The provider object</returns>
         public static Provider FromXmlElement( XmlElement node )
         {
            Provider p = new Provider();
            p.mId = node.GetAttribute( ID_NAME, vServiceSection.SECTION_NAMESPACE );
            // Only the exact text "true" enables auto-bind. "True" or "1" read as false.
            p.mAutoBind = ( node.GetAttribute( AUTO_BIND_NAME, vServiceSection.SECTION_NAMESPACE ) == "true" );
            p.mName = XmlUtils.GetChildInnerText( node, NAME_NAME, vServiceSection.SECTION_NAMESPACE, "" );
            p.mDescription = XmlUtils.GetChildInnerText( node, DESCRIPTION_NAME, vServiceSection.SECTION_NAMESPACE, "" );

            // A missing ValidationResult reads as red. Any text other than exactly "green" or
            // "yellow", including other letter case, also maps to Red.
            string resultAttr = XmlUtils.GetChildInnerText( node, VALIDATION_RESULT_NAME, vServiceSection.SECTION_NAMESPACE, RED_NAME );
            switch ( resultAttr )
            {
            case GREEN_NAME:
               p.mValidity = ValidationResult.Green;
               break;

            case YELLOW_NAME:
               p.mValidity = ValidationResult.Yellow;
               break;

            default:
               p.mValidity = ValidationResult.Red;
               break;
            }

            p.mValidationMessage = XmlUtils.GetChildInnerText( node, VALIDATION_MESSAGE_NAME, vServiceSection.SECTION_NAMESPACE, "" );
            return p;
         }

         /// <summary>
         /// The validation result value that can be green, yellow or red, depending on the status 
         /// of the environment. The vService dependency is considered Automatically-Bound 
         /// if its current provider has Auto-Bind set to <code>true</code> and its validity is <code>Green</code>.
         /// </summary>
         public enum ValidationResult
         {
            Green,
            Yellow,
            Red
         } ;
      }
   }
}
