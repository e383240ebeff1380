using System;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;

namespace VpxClient.ImageCustomization
{
   /// <summary>
   /// Encryption of the secrets of a customization specification (such as the administrator
   /// password) for the server, with the public key of the certificate that the server's
   /// specification manager gives as its encryption key.
   /// </summary>
   public class CryptoSupport
   {
      public static class Encrypter
      {
         /// <summary>
         /// The text encrypted with the public key of the certificate (DER bytes), as base64.
         /// </summary>
         public static string Encrypt(byte[] certificate, string plainText)
         {
            X509Certificate2 cert = new X509Certificate2(certificate);
            RSACryptoServiceProvider rsa = (RSACryptoServiceProvider)cert.PublicKey.Key;
            byte[] encrypted = rsa.Encrypt(Encoding.UTF8.GetBytes(plainText), false);
            return Convert.ToBase64String(encrypted);
         }
      }
   }
}
