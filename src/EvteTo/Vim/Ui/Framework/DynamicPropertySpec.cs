/*
 * Declares a list of property ids, each pairing a Type with a string name.
 */
using System;
using System.Collections.Generic;

namespace EvteTo.Vim.Ui.Framework {

   public interface DynamicPropertySpec {
      IList<KeyValuePair<Type, string>> PropertyIds { get; }
   }
}
