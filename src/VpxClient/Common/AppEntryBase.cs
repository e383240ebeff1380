namespace VpxClient.Common {
   /// <summary>
   /// Entry of a program of the client's family: the program's start calls AppMain, which runs
   /// the program.
   /// </summary>
   public abstract class AppEntryBase {
      public abstract void AppMain();
   }
}
