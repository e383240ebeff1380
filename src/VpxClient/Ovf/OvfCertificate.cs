/*
 * Parses an OVF certificate file: a first line of the form label=hex digest, followed by an X.509
 * certificate in the rest of the text. The constructor reads both parts in that order from one
 * StreamReader and throws InvalidDataException with a localized message if either part fails.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using VpxClient.Common.Localization;

namespace VpxClient.Ovf
{
   public class OvfCertificate
   {
      private X509Certificate2 mX509;
      private byte[] mDigest;

      public X509Certificate2 X509
      {
         get
         {
            return mX509; // null if invalid
         }
      }

      public byte[] Digest
      {
         get
         {
            return mDigest; // null if invalid
         }
      }

      /// <summary>
      /// The digest must be read first, because it consumes the first line; ReadX509 takes what
      /// follows.
      /// </summary>
      public OvfCertificate( Stream stream )
      {
         // Converting stream to Text this loads the whole stream into memory! (see debugger)
         using( StreamReader reader = new StreamReader( stream ) )
         {
            if( !ReadDigest( reader ) )
            {
               string message = Resource.GetString( "vpxClient.OvfCertificate.InvalidFormat" );
               throw ( new InvalidDataException( message ) );
            }

            if( !ReadX509( reader ) )
            {
               string message = Resource.GetString( "vpxClient.OvfCertificate.InvalidFormat" );
               throw ( new InvalidDataException( message ) );
            }
         }
      }

      /// <summary>
      /// For a first line such as "x= 0a1b", splitting on '=' gives two fields, and the trimmed
      /// "0a1b" becomes {0x0A, 0x1B}. More than one '=', an odd digit count or any non-hex
      /// character returns false; a null line (empty stream) throws inside the try and also returns
      /// false.
      /// </summary>
      private bool ReadDigest( StreamReader reader )
      {
         try
         {
            string line = reader.ReadLine();

            // Fingerprint=NN:NN:...
            string[] fields = line.Split( new char[] { '=' } );

            if( fields.Length != 2 )
            {
               return ( false );
            }

            // Remove whitespace
            line = fields[1].Trim();

            if( line.Length % 2 != 0 )
            {
               // Odd number of characters
               return ( false );
            }

            mDigest = new byte[line.Length >> 1];
            for( int i = 0; i < mDigest.Length; i++ )
            {
               string field = line.Substring( i << 1, 2 );
               mDigest[i] = Convert.ToByte( field, 16 );
            }
         }
         catch
         {
            return ( false );
         }

         return ( true );
      }

      /// <summary>
      /// Reads at most 1048576 more characters, converts them to ASCII bytes and imports them; any
      /// exception leaves false returned.
      /// </summary>
      private bool ReadX509( StreamReader reader )
      {
         try
         {
            char[] buffer = new char[1048576];
            int size = reader.ReadBlock( buffer, 0, buffer.Length );

            byte[] bytes = System.Text.Encoding.ASCII.GetBytes( buffer, 0, size );

            mX509 = new X509Certificate2();
            mX509.Import( bytes );
         }
         catch
         {
            return ( false );
         }

         return ( true );
      }
   }
}
