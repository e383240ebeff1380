namespace VpxClient {
   /// <summary>
   /// A view whose content has a selection of its own, which the main menus act on.
   /// </summary>
   public interface ContentSelectableView {
      /// <summary>
      /// The objects selected in the view's content; null when it cannot tell.
      /// </summary>
      object[] SelectedObjects { get; }
   }
}
