/*
 * Maps vService binding and validation states to what the deployment UI shows. ProcessBindResult
 * turns a bind result's state string into a ValidationResult and a message.
 * ValidationResultToColor, ValidationResultToLabel and ValidationResultToImage then map that value
 * to a text colour, a localized label and a status icon, which the static constructor loads once.
 * VsmEntityKeyToInventoryNode resolves a "Type:id" entity key to a node in the client's inventory
 * tree.
 */
using Vsm;
using VpxClient.Common.Localization;
using System;
using System.Drawing;
using System.Text;
using VmomiSupport;
using QuabeVia;

namespace VpxClient.Ovf.OvfConsumer.vService.UI
{
   internal class VServiceUtils
   {
      /// <summary>
      /// These are compared case-sensitively with BindResult.BindingState, so any other value,
      /// including a different casing, is treated as red.
      /// </summary>
      private const string BINDING_STATE_GREEN = "green";
      private const string BINDING_STATE_YELLOW = "yellow";

      /// <summary>
      /// None maps to an empty label, a null image and the normal text colour.
      /// </summary>
      public enum ValidationResult
      {
         None,
         Processing,
         Green,
         Yellow,
         Red
      }

      private static readonly string mValidationSucceededString;
      private static readonly string mValidationWarningsString;
      private static readonly string mValidationFailedString;
      private static readonly string mValidationInProgressString;
      private static readonly string mWarningsString;
      private static readonly string mErrorsString;
      private static readonly Image mValidationGreenImage;
      private static readonly Image mValidationYellowImage;
      private static readonly Image mValidationRedImage;
      private static readonly Image mValidationUnknownImage;
      /// <summary>
      /// Runs once before the class is first used, so each resource is looked up a single time and
      /// then shared by every caller.
      /// </summary>
      static VServiceUtils()
      {
          mValidationSucceededString  = Resource.GetString( "ADW.BindDependencyPg.ValidationSucceeded" );
          mValidationWarningsString   = Resource.GetString( "ADW.BindDependencyPg.ValidationWarnings" );
          mValidationFailedString     = Resource.GetString( "ADW.BindDependencyPg.ValidationFailed" );
          mValidationInProgressString = Resource.GetString( "ADW.BindDependencyPg.ValidationInProgress" );
          mWarningsString             = Resource.GetString( "ADW.BindDependencyPg.Warnings" );
          mErrorsString               = Resource.GetString( "ADW.BindDependencyPg.Errors" );
          mValidationGreenImage       = Resource.GetImage( "icons/status-green" );
          mValidationYellowImage      = Resource.GetImage( "icons/status-yellow" );
          mValidationRedImage         = Resource.GetImage( "icons/status-red" );
          mValidationUnknownImage     = Resource.GetImage( "icons/status-unknown" );
      }
      
      /// <summary>
      /// Green, Processing and None all use the normal control text colour; only Yellow and Red are
      /// highlighted.
      /// </summary>
      public static Color ValidationResultToColor( ValidationResult validationResult )
      {
         switch ( validationResult )
         {
            case VServiceUtils.ValidationResult.Yellow:
               return Color.Gold;

            case VServiceUtils.ValidationResult.Red:
               return Color.Red;

            default:
               return Color.FromKnownColor( System.Drawing.KnownColor.ControlText );
         }
      }

      /// <summary>
      /// Green keeps the message exactly as given, while yellow and red pass it through AppendLine,
      /// so "No host" becomes "No host" followed by a newline. Both out parameters are set on every
      /// path.
      /// </summary>
      public static void ProcessBindResult( VServiceManager.BindResult bindResult, out string message, out ValidationResult validationResult )
      {
         StringBuilder sb = new StringBuilder();
         switch ( bindResult.BindingState )
         {
            case BINDING_STATE_GREEN:
               message = bindResult.Message;
               validationResult = VServiceUtils.ValidationResult.Green;
               break;

            case BINDING_STATE_YELLOW:
               sb.AppendLine( bindResult.Message );
               message = sb.ToString();
               validationResult = VServiceUtils.ValidationResult.Yellow;
               break;

            default:
               sb.AppendLine( bindResult.Message );
               message = sb.ToString();
               validationResult = VServiceUtils.ValidationResult.Red;
               break;
         }

      }

      private static void AppendMessageStrings( StringBuilder sb, string title, StringArray strings )
      {
         // An empty list adds nothing, not even the title. Otherwise it appends a blank line, then
         // the title, then one line per string.
         if ( strings.Count == 0 )
         {
            return;
         }
         sb.AppendLine();
         sb.AppendLine( title );
         foreach ( string s in strings )
         {
            sb.AppendLine( s );
         }

      }

      public static string ValidationResultToLabel( ValidationResult validationResult )
      {
         switch ( validationResult )
         {
            case ValidationResult.Green:
               return mValidationSucceededString;

            case ValidationResult.Yellow:
               return mValidationWarningsString;

            case ValidationResult.Red:
               return mValidationFailedString;

            // Processing shows the in-progress text, and None falls through to the default and
            // yields an empty label.
            case ValidationResult.Processing:
               return mValidationInProgressString;

            default:
               return string.Empty;
         }
      }

      public static Image ValidationResultToImage( ValidationResult validationResult )
      {
         switch ( validationResult )
         {
            case ValidationResult.Green:
               return mValidationGreenImage;

            case ValidationResult.Yellow:
               return mValidationYellowImage;

            case ValidationResult.Red:
               return mValidationRedImage;

            // Processing uses the unknown-status icon, while None returns null, so callers must
            // handle a missing image.
            case ValidationResult.Processing:
               return mValidationUnknownImage;

            default:
               return null;
         }
      }

      public static InventoryTreeNode VsmEntityKeyToInventoryNode( string entityKey, Service service )
      {
         // The key must split on ':' into exactly two parts. For example, "VirtualMachine:vm-42"
         // gives type "VirtualMachine" and id "vm-42", while a key with no colon or with two
         // colons returns null.
         string[] parts = entityKey.Split( ":".ToCharArray() );
         if ( parts.Length != 2 )
         {
            return null;
         }

         QuabeVia.ManagedObject mo = null;
         // Only virtual machines and vApps are resolved; any other type prefix returns null.
         switch ( parts[0] )
         {
            case "VirtualMachine":
               {
                  mo = service.ManagedObjects[typeof( Vmomi.VirtualMachine ), parts[1]];
                  return service.Inventory.GetNode<VirtualMachineNode>( mo );
               }

            case "VirtualApp":
               {
                  mo = service.ManagedObjects[typeof( Vmomi.VirtualApp ), parts[1]];
                  return service.Inventory.GetNode<VirtualAppNode>( mo );
               }

            default:
               break;
         }
         return null;
      }
   }
}
