namespace EvteTo.SearchControls.Views {
   /// <summary>
   /// The container of the advanced search rows: one ISearchPropertyView per criterion.
   /// </summary>
   public interface ISearchPropertyContainerView : ICompositeView, IFlatView {
   }
}
