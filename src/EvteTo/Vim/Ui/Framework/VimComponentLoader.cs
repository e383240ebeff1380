/*
 * Declares a loader that resolves a component by id for a managed object, returning either an
 * instance or its Type, and that can invoke a method by id or check that one exists.
 */
using System;
using QuabeVia;
using System.Windows.Forms;

namespace EvteTo.Vim.Ui.Framework {
   public interface VimComponentLoader {
      T GetComponent<T> (string componentId, ManagedObject mo);
      Type GetComponentType (string componentId, ManagedObject mo);
      void InvokeMethod (string componentId, VimContext vimContext);
      bool VerifyIfMethodExists (string componentId);
   }
}
