using System;
using System.Collections.Generic;
using System.Net;
using System.Security.Cryptography.X509Certificates;
using System.Net.Security;
using System.Text;

namespace VpxClient.Ovf
{
   /// <summary>
   /// This class provides a simple way for ovf http nfc service
   /// errors to be specifically accepted.
   /// </summary>
   public static class HttpNfcAccepter
   {
      /// <summary>
      /// Container class for accepting http nfc service
      /// errors.  
      /// Expected Url and Thumbprint must match.
      /// </summary>
      public class ConnectionInfo : IDisposable
      {
         private Uri mUrl;

         /// <summary>
         /// Accessor for the url
         /// </summary>
         public Uri Url
         {
            get { return mUrl; }
         }

         private String mExpectedSslThumbprint;

         /// <summary>
         /// Accessor for the SSL thumbprint
         /// </summary>
         public String ExpectedSslThumbprint
         {
            get { return mExpectedSslThumbprint; }
         }

         private String mTargetId;

         /// <summary>
         /// Accessor for the target/host id
         /// </summary>
         public String TargetId
         {
            get { return mTargetId; }
         }

         private String mDatastoreKey;

         /// <summary>
         /// Accessor for the datastore key
         /// </summary>
         public String DatastoreKey
         {
            get { return mDatastoreKey; }
         }
         
         /// <summary>
         /// Construct a targeted http nfc service error accepter for
         /// import / export
         /// </summary>
         /// <param name="url">The url of the http nfc service access</param>
         /// <param name="expectedSslThumbprint">
         /// The ssl thumbprint associated with the url.
         /// </param>
         /// <param name="targetId">The target / host id</param>
         /// <param name="datastoreKey">The datastore key</param>
         public ConnectionInfo(string url, string expectedSslThumbprint, string targetId, string datastoreKey)
         {
            // The Uri constructor throws on a null or malformed url, in which case nothing is
            // registered.
            this.mUrl = new Uri(url);
            this.mExpectedSslThumbprint = expectedSslThumbprint;
            this.mTargetId = targetId;
            this.mDatastoreKey = datastoreKey;
            // Construction registers the instance immediately; it stays accepted until Dispose
            // removes it, so callers should wrap it in using.
            AddAcceptedConnection(this);
         }

         /// <summary>
         /// Check to see if this object is equal to another object
         /// </summary>
         /// <param name="obj">The object to compare with this.</param>
         /// <returns>true, if this matches the specified object; otherwise, false.</returns>
         public override bool Equals(object obj)
         {
            ConnectionInfo otherObject = obj as ConnectionInfo;
            if (null == otherObject)
            {
               return false;
            }
            else
            {
               // Target id and datastore key are ignored, so two infos with the same url and
               // thumbprint are equal.
               return this.Url.Equals(otherObject.Url) && this.ExpectedSslThumbprint.Equals(otherObject.ExpectedSslThumbprint);
            }
         }

         /// <summary>
         /// Calculate the hash code
         /// </summary>
         /// <returns>An integer representatoin of the object</returns>
         public override int GetHashCode()
         {
            // Built from the same two fields as Equals so equal objects hash alike.
            return mUrl.GetHashCode() + mExpectedSslThumbprint.GetHashCode();
         }

         /// <summary>
         /// Convert the object to a descriptive string
         /// </summary>
         /// <returns>Generated string for this object</returns>
         public override String ToString()
         {
            return String.Format("Url: '{0}' SslThumbprint: {1}", this.mUrl, this.mExpectedSslThumbprint);
         }

         /// <summary>
         /// Dispose remove this item from the accepted array
         /// and release resources
         /// </summary>
         public void Dispose()
         {
            // List.Remove uses Equals, so this removes the first registered entry with the same
            // url and thumbprint, not necessarily this exact instance.
            RemoveAcceptedConnection(this);
         }
      }

      static private List<ConnectionInfo> acceptedConnections = new List<ConnectionInfo>();

      /// <summary>
      /// Captured during static initialization before the constructor installs the new handler, so
      /// other validation is chained instead of replaced.
      /// </summary>
      static private RemoteCertificateValidationCallback previousCallback = ServicePointManager.ServerCertificateValidationCallback;

      static HttpNfcAccepter()
      {
         // This replaces the process-wide callback, affecting every HTTPS request made through
         // ServicePointManager.
         ServicePointManager.ServerCertificateValidationCallback = new RemoteCertificateValidationCallback(ValidateRemoteCertificate);
      }

      static bool ValidateRemoteCertificate(Object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors policyErrors)
      {
         // see if the certificate matches one of the accepted exceptions
         if (IsAcceptedConnection(sender, certificate))
         {
            return true;
         }

         // if we don't have an exception for this certificate use the previous handler, or the default policy result when there is none
         return (null != previousCallback) ? previousCallback(sender, certificate, chain, policyErrors) : (SslPolicyErrors.None == policyErrors);
      }

      static private Boolean IsAcceptedConnection(Object sender, X509Certificate certificate)
      {
         HttpWebRequest webRequest = sender as HttpWebRequest;
         // Only web requests with a certificate can match, since the url comes from the request.
         if (null == webRequest || null == certificate)
         {
            return false;
         }

         String certHashString = ByteArrayToThumbprint(certificate.GetCertHash());

         lock (acceptedConnections)
         {
            foreach (ConnectionInfo info in acceptedConnections)
            {
               // Both the url and the thumbprint must match exactly; the comparison is
               // case-sensitive and uppercase with colons, so expected thumbprints must use that
               // form.
               if (info.Url == webRequest.RequestUri && info.ExpectedSslThumbprint == certHashString)
               {
                  return true;
               }
            }
         }

         return false;
      }

      static String ByteArrayToThumbprint(byte[] bytes)
      {
         if (null == bytes)
         {
            return String.Empty;
         }

         StringBuilder sb = new StringBuilder();

         for (int i = 0; i < bytes.Length; ++i)
         {
            // Each byte becomes two uppercase hex digits with colons between them; bytes 0x0A,
            // 0xFF give "0A:FF".
            sb.AppendFormat("{0:X2}", bytes[i]);
            if (i != bytes.Length - 1)
            {
               sb.Append(':');
            }
         }
         return sb.ToString();
      }

      static void AddAcceptedConnection(ConnectionInfo info)
      {
         lock (acceptedConnections)
         {
            acceptedConnections.Add(info);
         }
      }

      static void RemoveAcceptedConnection(ConnectionInfo info)
      {
         lock (acceptedConnections)
         {
            acceptedConnections.Remove(info);
         }
      }
   }
}
