namespace QuabeVia {
   /// <summary>
   /// Told the new value of one property of an inventory node when it changes.
   /// </summary>
   public delegate void PropertyChangeListener<TNode, TValue>(TNode node, TValue value);
}
