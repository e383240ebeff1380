using System;
using System.Collections.Generic;

namespace EvteTo.Vim.Ui.Framework {
   public interface VimComponent {
      string Id { get; }

      Object Content {
         get;
      }

      VimContext VimContext{
         get;
      }

      /// <summary>
      /// Provides the semantics of eligible customizations for a
      /// subcomponent.  This may be null, if the specific
      /// component needs no customizations.
      /// </summary>
      DynamicPropertySpec VimContextSpec { get; }

      /// <summary>
      /// Parent of this component; read-only here and set through ManagedVimComponent.
      /// </summary>
      VimComponent Owner {
         get;
      }

      /// <summary>
      /// Tells whether children may be added; SubComponents holds the current children.
      /// </summary>
      Boolean AdmitsSubComponents { get; }

      List<VimComponent> SubComponents { get; }
   }
   
   /// <summary>
   /// Event signature carrying only the component that raised it.
   /// </summary>
   public delegate void VimComponentEvent(VimComponent sender);
}
