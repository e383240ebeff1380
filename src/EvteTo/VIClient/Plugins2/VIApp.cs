using System;
using System.Collections.Generic;

namespace EvteTo.VIClient.Plugins2
{
   public delegate void VIAppEvent( Object args ); 

      /// <summary>
      /// Host-side entry point handed to Plugin.Load.
      /// </summary>
      public interface VIApp
   {
      // UI-noted: Must be called like: AddExtension( ExtensionPoints.* or ExtensionPoints.*.*, IExtension ); 
      Extension NewExtension();
      /// <summary>
      /// parentId should be one of the ExtensionPoints ids, and the extension should come from
      /// NewExtension.
      /// </summary>
      void AddExtension( String parentId, Extension extension );

      Inventory Inventory { get; }
     
      // Servers are Added/Removed via login/logoff only.
      List<ServerInfo> ServerList { get; }
      /// <summary>
      /// The argument is Object; a handler must cast it, probably to ServerEventArgs.
      /// </summary>
      event VIAppEvent ServerAddRemoveEvent;

      PermissionsManager Permissions { get; }
      /// <summary>
      /// Takes the list of servers to unload for, rather than unloading everything.
      /// </summary>
      void Unload( List<ServerInfo> serverList );
   }
}
