/*
 * Display constraints raise DisplayStatusChanged and report their current result through Evaluate.
 * The three sub-interfaces add a condition each: inventory styles, privilege id strings, or
 * key-value attributes.
 */
using System;
using System.Collections.Generic;

namespace EvteTo.VIClient.Plugins2
{
   public interface DisplayConstraint
   {
      event EventHandler DisplayStatusChanged;
      Boolean Evaluate{ get; }
      void CleanUp();
   }

   public interface InventoryDisplayConstraint : DisplayConstraint
   {
      List< InventoryStyles > DisplayStyles{ get; }
   }

   public interface PrivilegeDisplayConstraint : DisplayConstraint
   {
      List< String > PrivilegeId { get; set; }
   }

   public interface CustomAttributeDisplayConstraint : DisplayConstraint
   {
      List< KeyValuePair< String, String > >  Attributes { get; set; }
   }
}
