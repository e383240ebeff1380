namespace VpxClientCommon
{
   /// <summary>
   /// Which entities a task or event collector covers: all (Global), one entity (SingleRoot), an
   /// entity and all below it (Hierarchy), or a datacenter.
   /// </summary>
   public enum CollectionScope
   {
      Global,
      SingleRoot,
      Hierarchy,
      dataCenter,
   }
}
