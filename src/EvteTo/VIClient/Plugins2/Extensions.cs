/*
 * Declares the extension contract: id, name, two images, a read-only context, key-value
 * customizations and content. Display constraints are added either by type or as built objects,
 * and removal reports success as a Boolean. ExtensionEvent passes handlers the extension that
 * raised the event.
 */
using System;
using System.Collections.Generic;
using System.Drawing;


namespace EvteTo.VIClient.Plugins2
{
   public delegate void ExtensionEvent( Extension sender );

   public interface Extension
   {
      String Id{ get; set; }
      String Name{ get; set; }
      Image Image{ get; set; }
      Image SmallImage { get; set; } 
      ExtensionContext Context { get; }
      List< KeyValuePair< String, Object > > Customizations{ get; set; }

      ConstraintType AddNewDisplayConstraint< ConstraintType >() where ConstraintType : DisplayConstraint;
      void AddCustomDisplayConstraint( DisplayConstraint constraint );
      Boolean RemoveDisplayConstraint( DisplayConstraint constraint );

      Object Content { get; set; }

      event ExtensionEvent ContextChanged;
      event ExtensionEvent Activated;
   }

   public interface ExtensionContext
   {
      Object Object{ get; }
   }
}
