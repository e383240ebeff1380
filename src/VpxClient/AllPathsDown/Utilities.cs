/*
 * Wraps the property collector so that callers fetch one property path of one type from a set of
 * managed objects in a single asynchronous request, with the reply sent to the supplied handler.
 */
using System;
using Vmomi;
using QuabeVia;
using Vmomi.Core;
using VpxClient.Common;
using static Vmomi.Core.PropertyCollector;

namespace VpxClient.AllPathsDown
{
   public static class Utilities
   {
      public static void RetrieveContents( UpdatesManager manager, Type type, PropertyPath path, Array entities, MethodInvocationReturnHandler handler )
      {
         bool success = ( entities != null ) && ( entities.Length > 0 );

         VpxDebug.Assert( success, "Invalid object set detected!" );

         // A null or empty set sends nothing and the handler is never called, so callers must
         // settle those cases themselves.
         if ( !success )
         {
            return;
         }

         PropertySpec propSpec = PropertySpec.NewInstance();
         propSpec.Type = type;
         propSpec.PathSet.Append( path );

         FilterSpec filter = FilterSpec.NewInstance();
         filter.PropSet.Append( propSpec );

         foreach ( ManagedEntity entity in entities )
         {
            ObjectSpec oSpec = ObjectSpec.NewInstance();
            oSpec.Skip = false;
            oSpec.Obj = entity;
            filter.ObjectSet.Append( oSpec );
         }

         FilterSpecArray filter2 = new FilterSpecArray();
         filter2.Append( filter );

         manager.PropertyCollector.RetrieveContents( filter2, handler );
      }

      public static void RetrieveContents( UpdatesManager manager, Type type, PropertyPath path, ManagedEntity entity, MethodInvocationReturnHandler handler )
      {
         // Puts the single entity into a one-element array of its runtime type so that the array
         // overload can be reused.
         Array array = Array.CreateInstance( entity.GetType(), 1 );
         array.SetValue( entity, 0 );
         RetrieveContents( manager, type, path, array, handler );
      }
   }
}
