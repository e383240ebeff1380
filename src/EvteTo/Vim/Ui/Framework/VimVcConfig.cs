/*
 * Declares a configuration component with Load, a BeginSave that takes a bool-typed completion
 * handler, and Help. It also exposes titles, modification flags, and a validity flag with its
 * change event.
 */
using System;
using QuabeVia;

namespace EvteTo.Vim.Ui.Framework {

   public interface VimVcConfig : ManagedVimComponent {

      void Load ();
      void BeginSave (NotifyHandler<bool> OnSaveFinished);
      void Help ();

      event EventHandler PageChanged;

      string Title { get; }
      string SubTitle { get; }
      Boolean LicenseModified { get; }
      Boolean VcNameModified { get; }
      Boolean DataValid { get; }

      event EventHandler DataValidChanged;
     }
}
