using EvteTo.SearchControls.Views;

namespace EvteTo.SearchControls.Controllers {
   /// <summary>
   /// Base for controllers: keeps the view given to the constructor and exposes it read-only.
   /// </summary>
   public abstract class Controller<T> where T : IControlView{
      public Controller(T view) { mView = view; }
      readonly T mView;
      public T View {
         get { return mView; }
      }
   }
}
