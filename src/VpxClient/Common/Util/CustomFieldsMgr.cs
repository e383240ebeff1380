/*
 * Wraps the service's CustomFieldsManager to add, rename and delete custom field definitions,
 * showing the wait cursor during each server call. Adding and deleting show their own error
 * dialogs and report the outcome through the return value, while renaming lets exceptions reach
 * the caller.
 */
namespace VpxClient.Common.Util
{
   using System;
   using System.Windows.Forms;
   using VmomiSupport;
   using Vmomi;
   using VpxClient.Common.Localization;
   using VpxClientCommon.Util;
   using VpxClient.Plugins;

   /// <summary>
   /// AddCustomField: Adds a Custom Field Definintion of the specified object type
   /// RenameCustomField: Renames a custom field definition
   /// DeleteCustomField: Deletes a custom field definition
   /// </summary>
   public class CustomFieldsMgr
   {
      /// <summary>
      /// Returns the new definition, or null after a duplicate-name or other error dialog.
      /// </summary>
      public static CustomFieldsManager.FieldDef AddCustomField( String name, System.Type moType, Service service )
      {
         CustomFieldsManager.FieldDef defs = null;

         Cursor.Current = Cursors.WaitCursor;
         try
         {
            defs = service.ServiceInstanceContent.CustomFieldsManager.AddFieldDefinition( name, moType, null, null );
         }
         catch (Vmomi.Fault.DuplicateName)
         {
            // A duplicate name gets its own localized message instead of the generic exception
            // dialog.
            Dialogs.ShowError( Resource.GetString( "vpxClient.CustomAttributesList.Createfield" ), Resource.GetString( "vpxClient.DuplicateName" ) );
         }
         catch (Exception e)
         {
            Dialogs.ShowException( e, Resource.GetString( "Common.Util.Error" ) );
         }
         Cursor.Current = Cursors.Arrow;
         return defs;
      }

      /// <summary>
      /// Exceptions go on to the caller; the finally block still restores the cursor.
      /// </summary>
      public static void RenameCustomField( int key, String newName, Service service )
      {
         Cursor.Current = Cursors.WaitCursor;         
         try
         {
            service.ServiceInstanceContent.CustomFieldsManager.RenameFieldDefinition( key, newName );
         }
         catch (Exception e)
         {
            throw e;        
         }
         finally
         { 
            Cursor.Current = Cursors.Arrow;
         }
      }

      /// <summary>
      /// Returns true only when RemoveFieldDefinition returns without throwing; failures are shown
      /// in a dialog.
      /// </summary>
      public static bool DeleteCustomField( int key, Service service )
      {
         bool deleted = false;

         Cursor.Current = Cursors.WaitCursor;
         try
         {
            service.ServiceInstanceContent.CustomFieldsManager.RemoveFieldDefinition( key );
            deleted = true;
         }
         catch (Exception e)
         {
            Dialogs.ShowException( e, Resource.GetString( "Common.Util.Error" ) );
         }
         Cursor.Current = Cursors.Arrow;
             
         return deleted;
      }
   }
}
