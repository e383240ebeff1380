/*
 * Reads an OVF package from a URL through CredentialManager. OpenOvfStream must be called first.
 * It follows the response to its final URI after redirects and derives the base directory URI and
 * the descriptor, certificate and manifest names from it. Every other method calls
 * EnsureInitialization and throws if that has not happened. A relative reference resolves against
 * the base URI and is fetched with the descriptor's query string and the extra headers. A
 * certificate or manifest request that fails with WebException gives null.
 */
using System;
using System.Collections.Specialized;
using System.IO;
using System.Net;
using System.Web;
using EvteTo.Vim;

namespace VpxClient.Ovf.Import
{
   public class OvfUrlReader : OvfReader
   {
      #region Private data members

      // URL of the OVF file. After OpenOvfStream is called, mOvfUri
      // is overwritten to reflect the redirection of the 
      // HTTP request, that is, mOvfUri corresponds to the Web 
      // server access, with all other URLs relative to mOvfUri
      private Uri mOvfUri;

      // URI of the parent directory that contains the OVF file.
      // The filenames for certificates, manifests, disks, etc.,
      // are relative to this URI.
      // Initialized in OpenOvfStream.
      private string mUriPart;

      // Other files associated to the OVF's URL.
      private string mCertificateFilename;
      private string mManifestFilename;
      private string mOvfFileName;

      private NameValueCollection mAdditionalHeaders;

      #endregion

      #region Public methods

      /// <summary>
      /// The Uri constructor throws on a malformed URL, and headers must not be null because the
      /// foreach walks it. NameValueCollection.Add joins a repeated key's values instead of
      /// replacing them.
      /// </summary>
      public OvfUrlReader(string ovfUrl, Vmomi.KeyValueArray headers)
         : this(new Uri(ovfUrl))
      {
         mAdditionalHeaders = new NameValueCollection();
         foreach (Vmomi.KeyValue header in headers) {
            mAdditionalHeaders.Add(header.Key,
                                   header.Value);
         }
      }

      /// <summary>
      /// This constructor leaves mAdditionalHeaders null, so requests carry no extra headers.
      /// </summary>
      public OvfUrlReader(Uri ovfUri)
      {
         mOvfUri   = ovfUri;
         mUriPart  = null;
         mOvfFileName = null;
         mCertificateFilename = null;
         mManifestFilename = null;
      }

      public override Stream OpenOvfStream()
      {
         WebResponse response = CredentialManager.GetResponse(mOvfUri, mAdditionalHeaders);
         // After the next line, mOvfUri and mUriPart will reflect
         // the final result of access the Web server.
         mOvfUri = response.ResponseUri;

         // GetLeftPart drops the query and fragment. If the path ends in "/files/pkg.ovf",
         // mUriPart keeps everything through the last '/', mOvfFileName becomes "pkg.ovf" and the
         // prefix becomes "pkg".
         string uriPath = mOvfUri.GetLeftPart(UriPartial.Path);
         int lastPathSeparator = uriPath.LastIndexOf('/');
         mUriPart  = uriPath.Substring(0, lastPathSeparator + 1);
         mOvfFileName = uriPath.Substring(lastPathSeparator + 1);
         int index = mOvfFileName.LastIndexOf(".");
         String prefix = index == -1 ? mOvfFileName : mOvfFileName.Substring(0, index);
         mCertificateFilename = prefix + EXT_CERT;
         mManifestFilename = prefix + EXT_MF;
         return response.GetResponseStream();
      }

      public override Stream OpenCertificateStream()
      {
         // Before OpenOvfStream, mUriPart is null and this yields just the file name, but OpenUrl
         // checks initialization first and throws before parsing it.
         return OpenUrl(mUriPart + mCertificateFilename);
      }

      public override Stream OpenManifestStream()
      {
         return OpenUrl(mUriPart + mManifestFilename);
      }

      private Stream OpenUrl(string uriString)
      {
         EnsureInitialization();
         Uri uri = new Uri(uriString);
         WebResponse response;
         try {
            // Only WebException, which covers failed HTTP statuses and network errors, is turned
            // into null; other exceptions propagate.
            response = CredentialManager.GetResponse(uri, mAdditionalHeaders);
         } catch (WebException) {
            return null;
         }
         return response.GetResponseStream();
      }

      public override Sha1Stream OpenFile(string path, 
                                            long? size,
                                            long? chunkSize,
                                            string compressionMethod, 
                                            out long length)
      {
         if (IsPathAbsolute(path)) {
            // Absolute references get no query string and no extra headers, unlike relative ones,
            // which get both.
            return OpenAbsoluteWebFile(path, string.Empty, null, size, chunkSize, compressionMethod, out length);
         }
         return OpenRelativeFile(path, size, chunkSize, compressionMethod, out length);
      }

      private Sha1Stream OpenRelativeFile(string path, 
                                            long? size,
                                            long? chunkSize,
                                            string compressionMethod, 
                                            out long length)
      {
         EnsureInitialization();
         // Turn reference into absolute path using the directory name of the URL of the OVF descriptor.
         string absolutePath = mUriPart + path;
         return OpenAbsoluteWebFile(absolutePath, mOvfUri.Query, mAdditionalHeaders, size, chunkSize, compressionMethod, out length);
      }
    
      public override string GetFullPath(string path)
      {
         EnsureInitialization();
         if (IsPathAbsolute(path)) {
            return path;
         }
         // Going through Uri gives its canonical string form rather than the raw concatenation.
         Uri absolutePath = new Uri(mUriPart + path);
         return absolutePath.ToString();
      }

      /*
       * The OVF file name might be URL Encoded, so decode it to 
       * make sure we're always working with a human-readable version.  This 
       * is necessary for REST-based providers where random characters are in 
       * the URL
       */
      public override string GetOvfFilename()
      {
         EnsureInitialization();
         // UrlDecode also turns '+' into a space.
         return HttpUtility.UrlDecode(mOvfFileName);
      }

      private void EnsureInitialization()
      {
         // OpenOvfStream sets all four fields together, so any null means it has not run yet.
         if (mUriPart == null || mOvfFileName == null ||
            mManifestFilename == null || mCertificateFilename == null) {
            throw new Exception("OpenOvfStream should have been called");
         }
      }

      #endregion
   }
}
