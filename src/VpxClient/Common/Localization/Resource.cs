using System;
using System.Drawing;
using System.Reflection;
using System.Resources;
using QuabeVia.Utils;

namespace VpxClient.Common.Localization {
   public class Resource {
      static StringResourceRepository sStringResources = new StringResourceRepository(
         "VpxClient.vpxClientStrings",
         Assembly.GetExecutingAssembly());

      static ResourceManager sInternalResources = new ResourceManager(
         "VpxClient.vpxClientInternalStrings",
         Assembly.GetExecutingAssembly());

      public static string GetString(string name) {
         return sStringResources.GetString(name);
      }

      public static string GetInternalString(string name) {
         // Looks up with the current thread's UI culture, so the same name can return different
         // text on different threads.
         return sInternalResources.GetString(name, System.Threading.Thread.CurrentThread.CurrentUICulture);
      }

      private static string m_htmldll = "VpxClientHtmlResources.dll";

      private static ImageResourceRepository sImageResources = new ImageResourceRepository(
         "VpxClient.images",
         Assembly.GetExecutingAssembly());

      public static Image GetImage(string name) {
         return sImageResources.GetImage(name);
      }

      public static Icon GetIcon(string name) {
         return sImageResources.GetIcon(name);
      }

      /// <summary>
      /// Replaces each repository with a new instance over the same resource names; later lookups
      /// go through the new instances.
      /// </summary>
      public static void ClearAllResources() {
         sImageResources = new ImageResourceRepository(
         "VpxClient.images",
         Assembly.GetExecutingAssembly());

         sInternalResources = new ResourceManager(
            "VpxClient.vpxClientInternalStrings",
            Assembly.GetExecutingAssembly());

         sStringResources = new StringResourceRepository(
            "VpxClient.vpxClientStrings",
            Assembly.GetExecutingAssembly());
      }


      /// <summary>
      /// Returns a string representing a URL to an embedded HTML file
      /// that still "works" when deployed.  More specifically, the file
      /// is compiled into a DLL in the format <laguage>/<html>.
      /// </summary>

      public static string GetEmbeddedHtmlResourceUrl(string htmlFile) {
            if (!HTMLModuleLoaded) {
                try {
                    string filePath = typeof(Resource).Assembly.Location;
                    // Keeps only the directory part of this assembly's path.
                    filePath = filePath.Substring(0, filePath.LastIndexOf(System.IO.Path.DirectorySeparatorChar));
                    filePath = EvteTo.Vim.Client.Common.Localization.I18N.FindLocalizedDir(m_htmldll, filePath);
                    // The directory is set only for the LoadLibrary call and reset with null
                    // afterwards, which restores the default DLL search order.
                    EvteTo.CustomControls.Win32.WinUserCall.SetDllDirectory(filePath);
                    IntPtr handle = EvteTo.CustomControls.Win32.WinUserCall.LoadLibrary(m_htmldll);
                    EvteTo.CustomControls.Win32.WinUserCall.SetDllDirectory(null);
                    HTMLModuleLoaded = handle != IntPtr.Zero;
                    // A failed load, shown by a zero handle, only asserts; the URL is still built
                    // and returned.
                    VpxClient.VpxDebug.Assert(HTMLModuleLoaded,
                        "Warning, could not load the HTML resources dll (" + m_htmldll + ")");
                } catch (Exception e) {
                    QuabeVia.Utils.Log.Trace(e);
                    // Load errors are traced and then rethrown to the caller.
                    throw;
                }
            }

         string culture = htmlFile.Substring(htmlFile.LastIndexOf('.') + 1);
         if (culture.Equals("html",
             StringComparison.OrdinalIgnoreCase)) {
            return "res://" + m_htmldll + "/" + htmlFile;
         } else {
            return "res://" + m_htmldll + "/" + culture + "/" + htmlFile;
         }
      }

      private static bool HTMLModuleLoaded {
         get 
         {
            // Once the value is true, it is returned without another module scan; while it is
            // false, every read scans the process modules.
            if (!staticHTMLModuleLoaded)
            {
               System.Diagnostics.ProcessModuleCollection modules =
                            System.Diagnostics.Process.GetCurrentProcess().Modules;

               foreach(System.Diagnostics.ProcessModule module in modules)
               {
                  if(String.Equals(m_htmldll, module.ModuleName, StringComparison.InvariantCultureIgnoreCase))
                  {
                     staticHTMLModuleLoaded = true;
                     break;
                  }
               }   
            }
            return staticHTMLModuleLoaded;
         }
         set { staticHTMLModuleLoaded = value; }
      }
      static bool staticHTMLModuleLoaded = false;
   }

}
