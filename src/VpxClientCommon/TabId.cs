namespace VpxClientCommon
{
   /// <summary>
   /// The tab a view with tabs of its own opens with, as the property views give it to
   /// Helper.InitMultiViewConstructorArgs: ShowAll is the number the views of a machine and of a
   /// network give there for the same tabs (performance, tasks and events, alarms).
   /// </summary>
   public static class TabId
   {
      public const int ShowAll = 3;
   }
}
