using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Resources;
using System.Text;
using System.Threading;
using System.Xml;
using QuabeVia.Utils;

namespace QuabeVia.Utils
{
    /// <summary>
    /// This class is a wrapper around the ResourceManager class for string lookups.
    /// </summary>
    public class StringResourceRepository
    {
        private ResourceManager mResources;

        public StringResourceRepository(string baseName, Assembly assembly)
        {
            mResources = new ResourceManager(baseName, assembly);
        }

        public string GetString(string name)
        {

            CultureInfo culture = Thread.CurrentThread.CurrentUICulture;
            string result = mResources.GetString(name, culture);
            if (result == null)
            {
                Log.Trace("Resource GetString: No string found for key " + name + " CultureInfo: " + culture.Name, Log.TraceType.Warning);
                // A missing key yields a visible placeholder text instead of null, so callers
                // never receive null.
                result = "XXX " + name + " not found XXX";
            }
            else
            {
                // Turns literal backslash escapes stored in resource text into real line breaks;
                // "\r\n" is replaced first so it does not become "\r" plus a newline.
                result = result.Replace(@"\r\n", Environment.NewLine);
                result = result.Replace(@"\n", Environment.NewLine);
            }
            return result;
        }
    }

    /// <summary>
    /// This class is a wrapper around the ResourceManager class for usefulness associated with
    /// caching resource lookups.
    /// </summary>
    public class ImageResourceRepository
    {
        private ResourceManager mResources;
        private Map<string, Image> mImageCache = new Map<string, Image>(64);

        public ImageResourceRepository(string baseName, Assembly assembly)
        {
            mResources = new ResourceManager(baseName, assembly);
        }
        public Image GetImage(string name)
        {
            // A missing image is cached as a 1x1 bitmap, so the lookup and the warning-free
            // fallback happen once per name; cached images are shared among all callers.
            Image image = mImageCache[name];
            if (image == null)
            {
                image = (Image)mResources.GetObject(name);
                // if we couldn't find it, create one dummy pixel as a result.
                if (image == null)
                    image = new Bitmap(1, 1);
                mImageCache[name] = image;
            }

            return image;
        }

        public Icon GetIcon(string name)
        {
            return (Icon)mResources.GetObject(name);
        }
    }

    /// <summary>
    /// More general resource handling methods.
    /// </summary>
    public class ResourceUtils
    {
        /// <summary>
        /// Return an XmlDocument which must be named namespace.xml and included in the same assembly
        /// as the caller.
        /// </summary>
        /// <param name="resourceNamespace"></param>
        /// <param name="resourceFileName"></param>
        /// <returns></returns>
        public static XmlDocument LoadXmlResource(string resourceNamespace, string resourceFileName)
        {
            // GetCallingAssembly picks the assembly of the direct caller, so wrapping this in
            // another helper changes which assembly is searched.
            Assembly assembly = Assembly.GetCallingAssembly();
            string resourceId = string.Format("{0}.{1}.xml", resourceNamespace, resourceFileName);
            Stream s = assembly.GetManifestResourceStream(resourceId);
            XmlDocument document = new XmlDocument();
            // A null resolver stops the document from fetching external entities or DTDs while
            // loading.
            document.XmlResolver = null;
            document.Load(s);
            return document;
        }

        /// <summary>
        /// Return a string from an assembly's embedded resource stream.
        /// </summary>
        /// <param name="assembly"></param>
        /// <param name="resourceId"></param>
        /// <returns></returns>
        public static string LoadTextResource(Assembly assembly, string resourceId)
        {
            Stream s = assembly.GetManifestResourceStream(resourceId);
            StreamReader sr = new StreamReader(s);
            string result = sr.ReadToEnd();
            sr.Close();
            return result;
        }

        public static string LoadTextResource(string resourceId)
        {
            // Must call the assembly overload directly from here so GetCallingAssembly reports the
            // caller of this method.
            return LoadTextResource(Assembly.GetCallingAssembly(), resourceId);
        }

    }
}
