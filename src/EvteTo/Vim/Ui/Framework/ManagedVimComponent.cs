/*
 * Extends VimComponent with settable content, context and owner by hiding the read-only versions
 * with new. It also adds adding and removing children with customizations, a BeforeAdded hook and
 * the customization spec it expects from children.
 */
using System;

namespace EvteTo.Vim.Ui.Framework {
   public interface ManagedVimComponent : VimComponent {

      new Object Content{
         get;
         set;
      }

      new VimContext VimContext {
         get;
         set;
      }

      new VimComponent Owner { 
         get;
         set;
      }

      void AddComponent (ManagedVimComponent child, DynamicPropertySet customizations);
      bool RemoveComponent (ManagedVimComponent child);

      void BeforeAdded (ManagedVimComponent parent);
      DynamicPropertySpec ExpectedChildCustomizations {
         get;
      }
   }
}
