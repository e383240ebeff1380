using System;
using EvteTo.CustomControls;
using EvteTo.Vim.Ui.Framework;

namespace VpxClientCommon {
   /// <summary>
   /// A managed component that shows a view and can be activated.
   /// </summary>
   public interface ExtensionVimComponent : ManagedVimComponent
   {
      VimViewData View { get; set; }

     void Activate();

      /// <summary>
      /// Readable and writable flag consulted around display evaluation.
      /// </summary>
      bool ForceEvaluateExtensionDisplay { set; get; }

      /// <summary>
      /// Will be true if no enabled menu option is found and menu is closed. In that case, VIClient framework
      /// unloads the assembly and closes the navigation tree
      /// </summary>
      bool UnloadExtension { get; }

      /// <summary>
      /// Typed as object; callers cast it to the extension type they expect.
      /// </summary>
      object AssociatedExtension { get; }

      /// <summary>
      /// This will be used to create/format strings for the context-menu option based in the context
      /// </summary>
      void SetExtensionContext(object obj);

      /// <summary>
      /// Will be called from VIClient Framework project to check if the plugin menu option will be shown on the 
      /// inventory or vm context menu being shown
      /// </summary>
      void EvaluateExtensionDisplay(Object sender, EventArgs e);
   }
}
