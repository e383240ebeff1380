/*
 * Declares the context a component works in: a service, the component manager and a settable
 * property set.
 */
using VmomiSupport;

namespace EvteTo.Vim.Ui.Framework {
   public interface VimContext {

      Service Service { get; }
      
      VimComponentManager Manager {get;}

      DynamicPropertySet Data { get; set; }
   }
}
