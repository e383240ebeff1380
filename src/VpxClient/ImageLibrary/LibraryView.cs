using EvteTo.Vim.Ui.Framework;
using VmomiSupport;
using VpxClientCommon;

namespace VpxClient.ImageLibrary
{
   /// <summary>
   /// The media libraries' page of the home area: the property views of the libraries
   /// (PropViewContainer, given by whoever builds the page) over the server of its context.
   /// While it is in front (StartPolling … EndPolling) the server's library list is refreshed
   /// every Poller.PollInterval.
   /// </summary>
   public class LibraryView : ViewData
   {
      private readonly VimPropView mPropViewContainer;
      private Poller mPoller;

      public LibraryView(VimPropView propViewContainer)
      {
         mPropViewContainer = propViewContainer;
      }

      public VimPropView PropViewContainer
      {
         get { return mPropViewContainer; }
      }

      public void StartPolling()
      {
         VcService service = VimContext == null ? null : VimContext.Service as VcService;
         if (service == null)
         {
            return;
         }
         EndPolling();
         mPoller = Poller.GetInstance(service);
         mPoller.Start();
      }

      public void EndPolling()
      {
         if (mPoller != null)
         {
            mPoller.Stop();
            mPoller = null;
         }
      }

      protected override void Dispose(bool disposing)
      {
         if (disposing)
         {
            EndPolling();
         }
         base.Dispose(disposing);
      }
   }
}
