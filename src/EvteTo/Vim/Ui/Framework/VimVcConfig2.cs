/*
 * Adds a settable current page name to the configuration component.
 */
using System;

namespace EvteTo.Vim.Ui.Framework {
   public interface VimVcConfig2 : VimVcConfig {
      String CurrentPageName {
         get;
         set;
      }
   }
}
