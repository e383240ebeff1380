using System.Windows.Forms;

using VpxClient.Common.Host;

namespace VpxClient.DnDHost {
#region Main
/// <summary>This AppEntry class is actually hosting various services, which are shared among all plugins</summary>
public class AppEntry: VpxClient.Common.AppEntryBase {
   public AppEntry()
   {}

   #region AppEntryBase override

   /// <summary>Start the service host to host remote services</summary>
   public override void AppMain() {
      // The host is disposed only after Application.Run returns, so remote services stay available
      // for as long as the main form is open.
      using (ServerHost host = new ServerHost()) {
         host.Init(); // init and start listening
         Application.Run(new MainForm());
      }
   }

   #endregion AppEntryBase override
}
#endregion Main

}
