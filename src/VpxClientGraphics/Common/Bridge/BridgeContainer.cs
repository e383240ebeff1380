namespace VpxClientGraphics.Common.Bridge {
   /// <summary>
   /// Where the hosting client registers its resource bridges for the graphics library.
   /// </summary>
   public static class BridgeContainer {
      public static IResourceBridge Resource { get; set; }

      public static IDvsResourceBridge DvsResource { get; set; }
   }
}
