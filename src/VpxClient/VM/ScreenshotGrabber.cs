using System.Drawing;
using QuabeVia;

namespace VpxClient.VM
{
   /// <summary>
   /// Called with the screenshot of the machine mo; bm is null when none could be taken.
   /// </summary>
   public delegate void ScreenshotHandler(Bitmap bm, ManagedObject mo);

   /// <summary>
   /// Takes pictures of a virtual machine's console for the summary's console preview. The
   /// client has no console image source of its own (the remote console control is not embedded
   /// here), so every request is answered with no picture.
   /// </summary>
   public class ScreenshotGrabber
   {
      public event ScreenshotHandler OnScreenshot;

      /// <summary>
      /// Asks for a picture of vm's console of at most width x height; the answer comes through
      /// OnScreenshot.
      /// </summary>
      public void GetScreenshot(Vmomi.VirtualMachine vm, int width, int height)
      {
         if (OnScreenshot != null)
         {
            OnScreenshot(null, vm);
         }
      }
   }
}
