namespace QuabeVia {
   /// <summary>
   /// A provider whose objects come in the order its ordering criteria give.
   /// </summary>
   public interface OrderedObjectListProvider<TElement> {
      OrderingCriteria OrderingCriteria { get; }
   }
}
