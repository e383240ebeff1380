/*
 * A process-wide static registry mapping each view to its controller. BindController adds or
 * replaces a view's entry and removes it when the view is disposed. GetController looks up a
 * view's entry and casts it to the requested type.
 */
using System.Collections.Generic;
using EvteTo.SearchControls.Views;
using VpxDebug = VpxClient.VpxDebug;

namespace EvteTo.SearchControls.Controllers {

   public static class ControllerManager {

      static readonly Dictionary<IControlView, object> mControllerRegistry = new Dictionary<IControlView, object>();

      public static T GetController<T>(IControlView view) where T : class {
         
         // The dictionary indexer throws if the view was never bound; a controller of a different
         // type gives null through "as" and then fails the assert.
         var result = mControllerRegistry[view] as T;

         VpxDebug.Assert(result != null, string.Format("Controller cannot be cast to type {0}", typeof(T).Name));
         
         return result;
      }

      public static void BindController<T>(T view, Controller<T> controller) where T : IControlView {
         ((System.ComponentModel.IComponent)view).Disposed += View_Disposed;
         if (!mControllerRegistry.ContainsKey(view)) {
            mControllerRegistry.Add(view, controller);
         } else {
            mControllerRegistry[view] = controller;
         }
      }

      static void View_Disposed(object sender, System.EventArgs e) {
         var view = sender as IControlView;
         mControllerRegistry.Remove(view);
      }

      /// <summary>
      ///   Removes all previously bound views and controllers
      /// </summary>
      public static void UnbindAll() {
         mControllerRegistry.Clear();
      }
   }
}
