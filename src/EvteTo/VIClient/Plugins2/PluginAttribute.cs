/*
 * Declares assembly-level attributes. VCOnlyPluginAttribute and MultiVCSupported mark an assembly
 * by their presence alone, while the other three each store one constructor string and return it
 * unchanged through a read-only property. AttributeUsage leaves AllowMultiple at its default of
 * false, so each can be applied at most once per assembly.
 */
using System;

namespace EvteTo.VIClient.Plugins2
{
   [ AttributeUsageAttribute( AttributeTargets.Assembly ) ]
   public class VCOnlyPluginAttribute : System.Attribute
   {
   }
   
   [ AttributeUsageAttribute( AttributeTargets.Assembly ) ]
   public class ExtensionKeyAttribute : System.Attribute
   {
      public String ExtensionKey
      {
         get
         {
         return _extensionKey;
         }
      }

      /// <summary>
      /// The string is stored as given, with no check, so null stays null.
      /// </summary>
      public ExtensionKeyAttribute( String extensionKey )
      {
         _extensionKey = extensionKey;
      }

      String _extensionKey;
   }

   [ AttributeUsageAttribute( AttributeTargets.Assembly ) ]
   public class SupportedServerApiVersionAttribute : System.Attribute
   {
      public String SupportedServerApiVersion
      {
         get
         {
         return _supportedServerApiVersion;
         }
      }
 
      public SupportedServerApiVersionAttribute( String supportedServerApiVersion )
      {
         _supportedServerApiVersion = supportedServerApiVersion;
      }

      String _supportedServerApiVersion;
   }

   [ AttributeUsageAttribute( AttributeTargets.Assembly ) ]
   public class CompatiblePluginApiVersionAttribute : System.Attribute
   {
      public String CompatiblePluginApiVersion
      {
         get
         {
         return _compatiblePluginApiVersion;
         }
      }

      public CompatiblePluginApiVersionAttribute( String compatiblePluginApiVersion )
      {
         _compatiblePluginApiVersion = compatiblePluginApiVersion;
      }

      String _compatiblePluginApiVersion;
   }
  
   [ AttributeUsageAttribute( AttributeTargets.Assembly ) ]
   public class MultiVCSupported : System.Attribute {}
}
