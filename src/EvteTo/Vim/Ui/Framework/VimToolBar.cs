using System;

namespace EvteTo.Vim.Ui.Framework {
   /// <summary>
   /// A toolbar the framework shows for the selected inventory objects: a component that gets
   /// their context, keeps the display preference the toolbars share, and is told when its view
   /// becomes active.
   /// </summary>
   public interface VimToolBar : ManagedVimComponent {
      /// <summary>
      /// The toolbars' display preference, handed from one toolbar to the next.
      /// </summary>
      string ToolbarProp { get; set; }

      void ViewActivated();
   }
}
