/*
 * Reads the localized message bundles that an OVF descriptor references and merges their Msg
 * entries into one id-to-text dictionary. InternalizeMessageBundles walks the root's Strings
 * elements and resolves each fileRef to a References/File element through OvfParser. It loads only
 * the bundles whose xml:lang fits the locale. LoadBytes pulls each bundle through OvfReader with a
 * size cap and passes the hashes gathered by its Sha1Stream to the shared ManifestChecker, so a
 * bundle is verified as soon as the manifest allows. Finally, every referenced File element must
 * sit among the first References children, one position per Strings reference.
 */
namespace VpxClient.Ovf.Import {
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Xml;
    using Common;
    using Common.Localization;
    using Ovf;

   /// <summary>
   ///    Deals with message bundles. Loads them and internalizes the message strings.
   /// </summary>
   /// <remarks>
   ///    If 'lang' is not defined for the message bundle, then it's taken to be applicable.
   ///    'locale' is expected to have the format '{language}[-{country}]'.
   /// </remarks>
   public class MessageBundleLoader {
      OvfReader mOvfReader;
      ManifestChecker mManifestChecker;
      string mLocale;   // something like "en" or "ja-JP"

      /// <summary>
      /// Prefix match against the locale: with locale "ja-JP", lang "ja" or "ja-JP" matches and
      /// "en" does not; a missing lang applies to every locale and an empty one to none.
      /// </summary>
      private bool LocaleMatches(string lang) {
         if (lang == null) { return true; }
         if (lang == string.Empty) { return false; }
         return mLocale.StartsWith(lang);
      }

      /// <summary>
      ///    Get the byte array for the specified file given the info that we have.
      /// </summary>
      /// <returns>
      ///    Byte array representing the file that has been read already. This way
      ///    we do not need to know anything about caching or storage.
      /// </returns>
      private byte[] LoadBytes(string filename,
                               string sizeStr,
                               string chunkSizeStr,
                               string compressionMethod) {
         // Filled by OpenFile with the file's size, which is checked against the cap before any
         // bytes are read.
         long fileSize;
         long? size = null;
         long? chunkSize = null;

         long tmp;
         // A missing or unparsable size attribute leaves size or chunkSize null instead of
         // failing, so OpenFile receives null for it.
         if (long.TryParse(sizeStr, out tmp)) {
            size = tmp;
         }

         if (long.TryParse(chunkSizeStr, out tmp)) {
            chunkSize = tmp;
         }

         // Bundles are read fully into memory, so anything above 64 megabytes is rejected.
         long maxBundleSize = Constants.Megabyte * 64;
         byte[] bytes = null;

         using (Sha1Stream stream = mOvfReader.OpenFile(filename,
                                                        size,
                                                        chunkSize,
                                                        compressionMethod,
                                                        out fileSize)) {
            // ReSharper disable UseIndexedProperty
            if (fileSize > maxBundleSize) {
               string msg = Resource.GetString("vpxClient.MessageBundleLoader.BundleTooLarge");
               throw new InvalidDataException(string.Format(msg, filename));
            }
            // ReSharper restore UseIndexedProperty

            bytes = StreamUtils.GetBytes(stream, maxBundleSize);

            // A null from GetBytes means the stream produced more than the cap even though the
            // reported size was within it.
            if (bytes == null) {
               string msg = Resource.GetString("vpxClient.MessageBundleLoader.BundleTooLarge");
               throw new InvalidDataException(string.Format(msg, filename));
            }

            // The hashes are taken only after the whole bundle has been read through the
            // Sha1Stream; the manifest checker verifies them now or queues them until the manifest
            // is available.
            Dictionary<string, string> mfs = stream.GetMfHashes(filename);
            mManifestChecker.VerifyHashAsap(mfs);
         }

         return bytes;
      }

      private List<XmlElement> ReadMessages(Stream bundleStream) {
         // StreamReader decodes as UTF-8 unless a byte order mark names another encoding.
         StreamReader r = new StreamReader(bundleStream);
         string xml = r.ReadToEnd();
         OvfParser bundleParser = new OvfParser(xml);
         XmlNode root = bundleParser.GetRootElement();

         List<XmlElement> messages = new List<XmlElement>();
         // Only Msg elements directly under the bundle's root are taken, and each is cast to
         // XmlElement.
         List<XmlNode> nodes = bundleParser.SelectChildren("Msg", root);
         foreach (XmlNode node in nodes) {
            messages.Add((XmlElement) node);
         }

         return messages;
      }

      private int GetChildIndex(XmlNode node) {
         XmlNode parent = node.ParentNode;
         VpxDebug.Assert(parent != null);

         // Position among the parent's children, skipping the whitespace nodes the parser keeps
         // because PreserveWhitespace is on; comments and other non-whitespace nodes still count.
         // Example: in "<References> <File/> <File/></References>" the second File gets index 1.
         int index = 0;
         foreach (XmlNode childNode in parent.ChildNodes) {
            if (childNode is XmlWhitespace) { continue; }

            if (childNode == node) { return index; }

            index++;
         }

         VpxDebug.Assert(false);
         return -1;
      }

      public MessageBundleLoader(OvfReader ovfReader, ManifestChecker manifestChecker, string locale) {
         mOvfReader = ovfReader;
         mManifestChecker = manifestChecker;
         mLocale = locale;
      }

      public Dictionary<string, string> InternalizeMessageBundles(
         string ovfDescriptor) {
         OvfParser ovfParser = new OvfParser(ovfDescriptor);

         // Messages will be stored here
         Dictionary<string, string> stringsBundle = new Dictionary<string, string>();

         // Will contain the Strings elements for message bundles
         List<XmlNode> stringsNodes = ovfParser.SelectChildren("Strings", ovfParser.GetRootElement());

         // Have a list of referenced File nodes to be able to check if all of them are within
         // the first N nodes
         List<XmlNode> fileNodes = new List<XmlNode>();

         foreach (XmlNode node in stringsNodes) {
            // xml:lang comes from the XML namespace; fileRef and the File attributes below are
            // read in OVF_NS.
            string lang = OvfParser.GetAttr(OvfParser.XML_NS, "lang", node);
            string fileRef = OvfParser.GetAttr(OvfParser.OVF_NS, "fileRef", node);

            // Continue if no file is referenced
            if (fileRef == null) { continue; }

            // Get the referenced file
            XmlElement fileElement = ovfParser.GetReferencedFile(fileRef);
            // A Strings element whose fileRef names no File in References fails the whole call.
            if (fileElement == null) {
               string msg = Resource.GetString("vpxClient.MessageBundleLoader.FileNotFound");
               throw new InvalidDataException(string.Format(msg, fileRef));
            }

            // Recorded before the locale test, so bundles for other languages still count in the
            // placement check at the end.
            fileNodes.Add(fileElement);

            if (!LocaleMatches(lang)) { continue; }

            // Get the filename and size for the File node
            string filename = OvfParser.GetAttr(OvfParser.OVF_NS, "href", fileElement);
            string sizeStr = OvfParser.GetAttr(OvfParser.OVF_NS, "size", fileElement);
            string chunkSizeStr = OvfParser.GetAttr(OvfParser.OVF_NS, "chunkSize", fileElement);
            string compressionMethod = OvfParser.GetAttr(OvfParser.OVF_NS, "compression", fileElement);

            // Load the bundle and the internalize all the Msg nodes
            byte[] bundle = LoadBytes(filename, sizeStr, chunkSizeStr, compressionMethod);
            // bundle cannot be null here, because LoadBytes throws instead of returning null.
            List<XmlElement> messages = ReadMessages(new MemoryStream(bundle));
            foreach (XmlElement msg in messages) {
               string id = msg.GetAttribute("msgid", OvfParser.OVF_NS);
               XmlAttribute msgAttr = msg.Attributes["msgid", OvfParser.OVF_NS];
               // GetAttribute returns an empty string when msgid is absent, so the explicit
               // attribute lookup is what detects a Msg without an id.
               if (msgAttr == null) {
                  string error = Resource.GetString("VpxClient.OvfParser.InvalidMsg");
                  throw new Exception(string.Format(error, msg.OuterXml));
               }

               // Internalize the message node
               string value = msg.InnerText;
               // Add throws on a repeated msgid, so ids must be unique across all bundles that
               // match the locale, including within a single bundle.
               stringsBundle.Add(id, value);
            }
         }

         // Check that all referenced file nodes are within the first nodes of their parent
         int lastIndex = fileNodes.Count - 1;
         // Example: two Strings references give lastIndex 1, so both File elements must be the
         // first or second non-whitespace children of References; a File at position 2 throws.
         foreach (XmlNode fileNode in fileNodes) {
            if (GetChildIndex(fileNode) > lastIndex) {
               string message = Resource.GetString("vpxClient.MessageBundleLoader" + ".FileReferencesMisplaced");
               throw new InvalidDataException(message);
            }
         }

         // Holds only messages from bundles that matched the locale; it is empty when no bundle
         // matched or none is referenced.
         return stringsBundle;
      }
   }
}
