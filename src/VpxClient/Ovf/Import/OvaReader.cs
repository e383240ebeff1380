/*
 * Reads an OVA archive (a tar archive in ustar layout) from a local file or a web response, and
 * exposes its OVF descriptor, optional certificate, manifest and disk entries as streams.
 * OvfReader.GuessReader examines the first 512 bytes to choose between a plain OVF reader and
 * OvaReader. OvaReader then walks the archive forward only: OvaHeaderBlock parses and checksums
 * each 512-byte header, and the reader tracks how many payload and padding bytes remain in the
 * current entry. Every entry stream pulls data through SubStreamRead on the one shared underlying
 * stream, so entries must be consumed in archive order. For URL sources, OvaResumeInfo counts and
 * hashes every consumed byte so that a dropped connection can be reopened and its prefix verified.
 */
using System;
using System.IO;
using System.Net;
using System.Text;
using VpxClient.Common.Localization;
using QuabeVia.Utils;

namespace VpxClient.Ovf.Import
{
   /// <summary>
   /// Utility functions for dealing with OVA archive files.
   /// 
   /// The format of an OVA file is based on the UStar (unix standard tar) format, with:
   /// - The first entry being an OVF monofile (i.e. the OVF descriptor)
   /// - Optionally followed by a certificate file
   /// - Followed by other entries
   /// </summary>
   public class OvaHeaderBlock
   {
      /// <summary>
      /// Every tar header is one block, and every entry's payload is padded up to a multiple of
      /// this size.
      /// </summary>
      public const int BlockSize = 512;

      // Filename fields
      private const int NameField = 0;          // name [100] +NUL
      private const int NameFieldWidth = 100;

      private const int ModeField = 100;        // mode [8]
      private const int ModeFieldWidth = 8;

      private const int UidField = 108;         // uid [8]
      private const int UidFieldWidth = 8;

      private const int GidField = 116;         // gid  [8]
      private const int GidFieldWidth = 8;

      private const int SizeField = 124;        // size [12]
      private const int SizeFieldWidth = 12;

      private const int MtimeField = 136;       // mtime [12]
      private const int MtimeFieldWidth = 12;

      private const int ChksumField = 148;      // chksum [8]
      private const int ChksumFieldWidth = 8;

      private const int TypeflagField = 156;    // typeflag [1]
      private const int TypeflagFieldWidth = 1;

      private const int LinknameField = 157;   // Specifies the name of the file targeted by a link
      private const int LinknameFieldWidth = 100;

      private const int MagicField = 257;         // 257+NUL = UStar format
      private const int MagicFieldWidth = 6;

      private const int VersionField = 263;      // 263+2 = version "00"
      private const int VersionFieldWidth = 2;

      private const int UnameField = 265;        // user name
      private const int UnameFieldWidth = 32;

      private const int GnameField = 297;        // group name
      private const int GnameFieldWidth = 32;

      private const int DevmajorField = 329;     // device major number [8]
      private const int DevmajorFieldWidth = 8;

      private const int DevminorField = 337;     // device minor number [8] USTAR
      private const int DevminorFieldWidth = 8;

      private const int PrefixField = 345;      // additional file name path [155]
      private const int PrefixFieldWidth = 155;

      /// <summary>
      /// Raw header bytes that all accessors read and write at the fixed offsets above; TryValidate
      /// assigns the caller's array here by reference.
      /// </summary>
      private byte[] mBlock;

      /// <summary>
      /// In ustar headers the full path is the prefix field followed directly by the name field,
      /// with no separator inserted; other headers use the name field alone.
      /// </summary>
      public string Name
      {
         get
         {
            string prefix = String.Empty;
            if( IsUsTar )
            {
               prefix = ReadStringField( PrefixField, PrefixFieldWidth );
            }
            return ( prefix + ReadStringField( NameField, NameFieldWidth ) );
         }
      }

      public long Size
      {
         get
         {
            return ReadNumericField( OvaHeaderBlock.SizeField, OvaHeaderBlock.SizeFieldWidth );
         }
      }

      public OvaHeaderBlock()
      {
         mBlock = new byte[BlockSize];
      }

      /// <summary>
      /// Builds a regular-file header (typeflag '0') stamped with the current UTC time; names of up
      /// to 99 characters fit in the name field, and longer ones are split across prefix and name.
      /// </summary>
      public OvaHeaderBlock( string name, long size )
      {
         mBlock = new byte[BlockSize];

         string prefix = String.Empty;

         // The limit is 198, that is two fields of 99 usable characters each.
         if( name.Length > ( NameFieldWidth * 2 ) - 2 )
         {
            throw ( new InvalidDataException( "Name too long" ) );
         }
         else if( name.Length > NameFieldWidth - 1 )
         {
            // For a 150-character name, prefix takes the first 150 - 100 + 1 = 51 characters and
            // name keeps the last 99.
            prefix = name.Substring( 0, ( name.Length - NameFieldWidth ) + 1 );
            name = name.Substring( ( name.Length - NameFieldWidth ) + 1 );
         }

         DateTime epoch1970 = new System.DateTime( 1970, 1, 1 );
         // Seconds since the Unix epoch; Convert.ToInt64 rounds the fractional seconds to the
         // nearest whole second.
         long epoch = System.Convert.ToInt64( ( System.DateTime.UtcNow.Subtract( epoch1970 ) ).TotalSeconds );

         WriteStringField( NameField, name );
         WriteStringField( ModeField, "0000644" );
         WriteStringField( UidField, "0000100" );
         WriteStringField( GidField, "0000100" );
         WriteNumericField( SizeField, SizeFieldWidth, size );
         WriteNumericField( MtimeField, MtimeFieldWidth, epoch );
         // The tar checksum is defined over the header with its checksum field set to eight
         // spaces, so the spaces must be in place before summing.
         WriteStringField( ChksumField, "        " );
         WriteStringField( TypeflagField, "0" );
         WriteStringField( LinknameField, String.Empty );
         WriteStringField( MagicField, "ustar" );
         WriteStringField( VersionField, " " ); // Version is implied by magic
         WriteStringField( UnameField, "Fabrikam" );
         WriteStringField( GnameField, "Fabrikam" );
         WriteStringField( DevmajorField, String.Empty );
         WriteStringField( DevminorField, String.Empty );
         WriteStringField( PrefixField, prefix );

         long sum = 0;
         int i;
         for( i = 0; i < mBlock.Length; ++i )
         {
            sum += mBlock[i];
         }

         // The field is zeroed after summing so that, once WriteNumericField writes seven octal
         // digits, the eighth byte is a NUL rather than a leftover space.
         for( i = ChksumField; i < TypeflagField; ++i )
         {
            mBlock[i] = 0;
         }

         WriteNumericField( ChksumField, ChksumFieldWidth, sum );
      }

      /// <summary>
      /// Reports through its return value, without throwing, whether a buffer is exactly one block
      /// with a consistent checksum; a block with checksum 0 and an empty name also passes, as the
      /// end-of-archive case in Validate.
      /// </summary>
      public static bool TryValidate( byte[] bytes )
      {
         if( bytes.Length != OvaHeaderBlock.BlockSize )
         {
            return false;
         }

         OvaHeaderBlock instance = new OvaHeaderBlock();
         instance.mBlock = bytes;

         try
         {
            instance.Validate();
         }
         catch
         {
            return false;
         }

         return true;
      }

      /// <summary>
      /// Returns null only when the stream ends cleanly before the block; a checksum mismatch
      /// throws from Validate.
      /// </summary>
      public byte[] Read( Stream stream )
      {
         int bytesRead = ReadBlockPrimitive( stream );
         if( -1 == bytesRead )
         {
            return null;
         }

         // The copy is taken before Validate, which overwrites the checksum field with spaces, so
         // the returned bytes match what was on the stream and resume hashing stays correct.
         byte[] data = new byte[bytesRead];
         Array.Copy( mBlock, data, bytesRead );

         Validate();

         return data;
      }
      public void Write( Stream stream )
      {
         stream.Write( mBlock, 0, mBlock.Length );
      }

      /// <summary>
      /// Only the prefix "ustar" is compared, without regard to case, so both "ustar\0" and "ustar
      /// " magic values qualify.
      /// </summary>
      private bool IsUsTar
      {
         get
         {
            string magic = ReadStringField( MagicField, MagicFieldWidth );
            return ( magic.ToLower().StartsWith( "ustar" ) ); // ustar<NUL> or ustar<space><space>
         }
      }

      /// <summary>
      /// Stream.Read may return fewer bytes than asked, hence the loop; -1 means the stream ended
      /// before any byte of the block, and a partially read block throws.
      /// </summary>
      private int ReadBlockPrimitive( Stream stream )
      {
         int bytesRead = 0;
         while( bytesRead < BlockSize )
         {
            int read = stream.Read( mBlock, bytesRead, BlockSize - bytesRead );
            if( 0 == read )
            {
               if( 0 == bytesRead )
               {
                  // EOF
                  return -1;
               }
               throw ( new InvalidDataException( "End of file reached" ) );
            }
            bytesRead += read;
         }
         return bytesRead;
      }

      // Size is encoded in binary, big-endian format (used for very large files)
      private long ReadEncoded( int offset, int length )
      {
         // Bytes accumulate big-endian; for example, bytes 01 00 yield 1 * 256 + 0 = 256.
         long result = 0;
         for( int i = 0; i < length; i++ )
         {
            result = ( result << 8 ) + mBlock[offset + i];
         }
         return result;
      }

      private long ReadNumericField( int offset, int length )
      {
         VpxDebug.Assert( offset >= 0 && !( offset + length > mBlock.Length ) );

         // A set high bit in the first byte marks base-256 encoding; that marker byte is skipped,
         // and only the remaining length - 1 bytes form the value.
         bool binary = ( 0 != ( mBlock[offset] & 0x80 ) );
         if( binary )
         {
            // Only the 12-byte fields (size, mtime) may use binary encoding; an 8-byte field such
            // as the checksum throws here.
            if( length <= 8 )
            {
               throw ( new InvalidDataException( "Unexpected binary encoding of small numeric field" ) );
            }

            long bytes = ReadEncoded( offset + 1, length - 1 );
            return bytes;
         }
         else
         {
            // The string stops at the first NUL, and Trim removes padding spaces; an empty result,
            // such as an unwritten devmajor field, reads as 0.
            string value = ReadStringField( offset, length ).Trim();
            if( value == String.Empty )
            {
               return 0;
            }

            // NOTE: Convert assumes base-10, not base-8 for qwords; we need to force base-8
            long result = Convert.ToInt64( value, 8 );
            // Convert.ToInt64 with base 8 throws FormatException on any non-octal character, which
            // Validate turns into InvalidDataException.
            return result;
         }
      }

      /// <summary>
      /// Each byte maps directly to a char; reading stops at the first NUL or at the field width,
      /// so a field that fills its width without a terminator is read in full.
      /// </summary>
      private string ReadStringField( int offset, int length )
      {
         VpxDebug.Assert( offset >= 0 && !( offset + length > mBlock.Length ) );

         StringBuilder s = new StringBuilder( length );
         for( int i = 0; i < length; i++ )
         {
            byte b = mBlock[offset + i];
            if( 0 == b )
            {
               break;
            }

            s.Append( (char)b );
         }
         return ( s.ToString() );
      }

      /// <summary>
      /// Validate throws InvalidDataException when the stored checksum cannot be parsed or matches
      /// neither way of summing the block.
      /// </summary>
      private void Validate()
      {
         long checksum;
         try
         {
            checksum = ReadNumericField( ChksumField, ChksumFieldWidth );
         }
         catch
         {
            throw ( new InvalidDataException( "OVA has invalid header block (checksum error)" ) );
         }

         // A zero checksum with an empty name (prefix plus name) is taken as an end-of-archive
         // zero block and accepted without summing.
         if( 0 == checksum && 0 == Name.Length )
         {
            // Reached end of OVA
            return;
         }

         // Let's verify the checksum from both the unsigned and signed byte perspective
         WriteStringField( ChksumField, "        " );

         // Both sums use the block with spaces in the checksum field, and this leaves mBlock
         // changed after validation. The sums differ only for bytes of 0x80 or more: byte 0xE9
         // adds 233 unsigned but -23 signed.
         long unsignedSum = 0;
         long signedSum = 0;
         for( int i = 0; i < mBlock.Length; ++i )
         {
            byte b = mBlock[i];
            unsignedSum += (byte)b;
            signedSum += (sbyte)b;
         }

         if( checksum != unsignedSum && checksum != signedSum )
         {
            throw ( new InvalidDataException( "OVA has invalid header block (checksum error)" ) );
         }
      }

      /// <summary>
      /// Writes the 0x80 marker, then the value big-endian into the remaining fieldWidth - 1 bytes,
      /// filling from the last byte backwards; 11 bytes hold any long.
      /// </summary>
      private void WriteEncoded( int offset, int fieldWidth, long value )
      {
         VpxDebug.Assert( fieldWidth > 8, "Not enough space to store a long value" );

         mBlock[offset] = 0x80;

         for( int i = fieldWidth - 1; 0 < i; i-- )
         {
            mBlock[offset + i] = (byte)( value & 0xff );
            value >>= 8;
         }
      }

      /// <summary>
      /// Writes fieldWidth - 1 zero-padded octal digits and relies on the final byte already being
      /// zero as the terminator.
      /// </summary>
      private void WriteNumericField( int offset, int fieldWidth, long value )
      {
         VpxDebug.Assert( offset >= 0 && !( offset + fieldWidth > mBlock.Length ) );

         // area minus null terminator
         int maxLength = fieldWidth - 1;

         // Check to see if we have enough space: octal as fieldWidth  - 1
         long maxValue = ( (long)Math.Pow( 8, ( maxLength ) ) ) - 1;

         bool binary = value > maxValue;
         if( binary )
         {
            WriteEncoded( offset, fieldWidth, value );
            return;
         }

         string s = Convert.ToString( value, 8 );
         VpxDebug.Assert( s.Length <= maxLength,
                          "String length greater than length: " + s + " " + maxLength );
         // A size of 1024 becomes "2000", then "00000002000".
         s = s.PadLeft( maxLength, '0' );
         WriteStringField( offset, s );
      }

      /// <summary>
      /// Copies each char's low byte and writes no terminator; a null or empty value leaves the
      /// field untouched, which is zeros in a new block.
      /// </summary>
      private void WriteStringField( int offset, string value )
      {
         VpxDebug.Assert( offset >= 0 );

         // Could be a sparse file (empty link name, etc.)
         if( String.IsNullOrEmpty( value ) )
         {
            return;
         }

         char[] values = value.ToCharArray();
         VpxDebug.Assert( offset + values.Length <= mBlock.Length );
         for( int i = 0; i < values.Length; ++i )
         {
            mBlock[offset + i] = (byte)values[i];
         }
      }
   }

   /// <summary>
   /// General OVF reader.
   /// </summary>
   public abstract class OvfReader : IDisposable
   {
      /// <summary>
      /// OvaReader matches these extensions against entry names without regard to case.
      /// </summary>
      protected const string EXT_CERT = ".cert";
      protected const string EXT_MF = ".mf";

      public abstract Stream OpenOvfStream();
      public abstract string GetOvfFilename();

      public abstract Stream OpenCertificateStream();
      public abstract Stream OpenManifestStream();
      public abstract Sha1Stream OpenFile( string path, long? size, long? chunkSize,
                                           string compressionMethod, out long length );
      public abstract string GetFullPath( string relativePath );

      public virtual string GetProgressDescription( int currentDisk, int totalDisks, string path )
      {
         string progress = Resource.GetString( "vpxClient.ImportBackgroundWork.Progress" );
         return ( String.Format( progress, currentDisk, totalDisks, path ) );
      }

      /// <summary>
      /// The stream opened here is disposed by GuessFileType; the returned reader opens the path
      /// again itself, and an unrecognised file yields null.
      /// </summary>
      static public OvfReader GuessReader( string path )
      {
         FileStream stream = File.Open( path, FileMode.Open, FileAccess.Read, FileShare.Read );
         FileType type = GuessFileType( stream );
         if( type == FileType.Ovf )
         {
            return new OvfFileReader( path );
         }
         else if( type == FileType.Ova )
         {
            return new OvaReader( path );
         }

         return ( null );
      }

      /// <summary>
      /// The request made here serves only to examine the content; the chosen reader issues its own
      /// request.
      /// </summary>
      static public OvfReader GuessReader( Uri uri )
      {
         WebResponse response = CredentialManager.GetResponse( uri, null );

         Stream stream = response.GetResponseStream();
         FileType type = GuessFileType( stream );
         if( type == FileType.Ovf )
         {
            return new OvfUrlReader( uri );
         }
         else if( type == FileType.Ova )
         {
            return new OvaReader( uri );
         }

         return ( null );
      }

      public virtual void Dispose()
      {
      }

      protected bool IsPathAbsolute( string path )
      {
         Uri uri = new Uri( path, UriKind.RelativeOrAbsolute );
         return ( uri.IsAbsoluteUri );
      }

      /// <summary>
      /// Returns a hashing stream over a web file, either chunked or as one response; a length of
      /// -1 means the length is unknown.
      /// </summary>
      protected Sha1Stream OpenAbsoluteWebFile
         ( string path, string query, System.Collections.Specialized.NameValueCollection additionalHeaders,
           long? size, long? chunkSize, string compressionMethod, out long length )
      {
         Sha1Stream stream;
         if( chunkSize.HasValue )
         {
            stream = new ChunkingUrlStream( path, query, additionalHeaders, size, chunkSize.Value );
            // With chunking, the length comes from the caller's size, or -1 when no size is given;
            // otherwise it comes from the response's content length.
            length = size ?? -1;
         }
         else
         {
            Uri uri = new Uri( path + query );
            WebResponse response = CredentialManager.GetResponse( uri, additionalHeaders );
            Stream webStream = response.GetResponseStream();
            stream = new BaseSha1Stream( webStream );
            length = WebAnswer.GetContentLenght( response );
         }

         stream = StreamUtils.CheckCompression( stream, compressionMethod );
         if( stream is ZlibStream )
         {
            // Compressed size is unknown until the end of the data
            length = -1;
         }
         return ( stream );
      }

      private enum FileType
      {
         Ovf,
         Ova,
         Unknown
      }

      /// <summary>
      /// Reads up to 512 bytes, looping because one Read may return less, and disposes the stream.
      /// The OVF test runs first, and an empty stream (read = 0) classifies as OVF.
      /// </summary>
      static private FileType GuessFileType( Stream stream )
      {
         byte[] buffer = new byte[512];
         int read;

         // A single Read may return less than 512 bytes, so reads continue until the buffer is
         // full or the stream ends.
         using( stream )
         {
            read = 0;
            int n;
            while( read < buffer.Length && ( n = stream.Read( buffer, read, buffer.Length - read ) ) > 0 )
            {
               read += n;
            }
         }

         if( LooksLikeOvf( buffer, read ) )
         {
            return FileType.Ovf;
         }

         if( LooksLikeOva( buffer, read ) )
         {
            return FileType.Ova;
         }

         return FileType.Unknown;
      }

      static private bool LooksLikeOva( byte[] buffer, int read )
      {
         // A partial first block cannot be a tar header.
         if( read != 512 )
         {
            return false;
         }
         return OvaHeaderBlock.TryValidate( buffer );
      }

      /// <summary>
      /// Bytes at index 0 to 3 may be anything, so a three-byte UTF-8 byte order mark before '&lt;'
      /// still returns true. From index 4 on, only whitespace may precede '&lt;'; a tar header
      /// fails there because its name is followed by NULs or other non-whitespace.
      /// </summary>
      static private bool LooksLikeOvf( byte[] buffer, int read )
      {
         for( int i = 0; i < read; i++ )
         {
            byte b = buffer[i];
            if( b == '<' )
            {
               return true;
            }
            if( b != ' ' && b != '\t' && b != '\r' && b != '\n' && i > 3 )
            {
               return false;
            }
         }
         return true;
      }
   }

   /// <summary>
   /// OVA reader.
   /// </summary>
   public class OvaReader : OvfReader
   {
      private Stream mStream;
      private OvaHeaderBlock mHeaderBlock;
      /// <summary>
      /// Unread payload plus padding to the next block boundary; for example, a 1000-byte entry
      /// starts with 1024 here and 1000 in mBytesLeftInFile.
      /// </summary>
      private long mBytesLeftInEntry;
      private long mBytesLeftInFile;
      /// <summary>
      /// Set only by OpenOvfStream; Init clears it.
      /// </summary>
      private string mOvfFileName;
      /// <summary>
      /// The directory that holds the archive for files, or the response URL up to its last '/' for
      /// web sources.
      /// </summary>
      private string mPathPrefix;
      private bool mIsFile;
      /// <summary>
      /// Non-null only for URL sources, and cleared after the first resume attempt.
      /// </summary>
      private OvaResumeInfo mOvaResumeInfo;
      /// <summary>
      /// True when no stream has been opened on the current entry (as after Init), or when an entry
      /// stream has read past its end; the certificate and manifest openers then advance to the
      /// next entry.
      /// </summary>
      private bool mEofReached;

      public OvaReader( string absoluteOvaPath )
      {
         // The separator is normalised only to find the parent directory; the file itself is
         // opened with the path as given.
         string absolutePath = absoluteOvaPath.Replace( '/', Path.DirectorySeparatorChar );

         DirectoryInfo directoryInfo = Directory.GetParent( absolutePath );
         mPathPrefix = directoryInfo.FullName;
         mIsFile = true;

         mStream = File.Open( absoluteOvaPath, FileMode.Open, FileAccess.Read, FileShare.Read );
         Init();
      }

      public OvaReader( Uri absoluteUri )
      {
         mIsFile = false;
         mOvaResumeInfo = new OvaResumeInfo( absoluteUri );

         WebResponse response = CredentialManager.GetResponse( absoluteUri, null );
         mStream = response.GetResponseStream();

         // Uses ResponseUri, so the prefix follows redirects, and GetLeftPart drops any query;
         // resuming uses the URI passed in.
         string absolutePath = response.ResponseUri.GetLeftPart( UriPartial.Path );
         int separator = absolutePath.LastIndexOf( '/' );
         mPathPrefix = absolutePath.Substring( 0, separator + 1 );

         Init();
      }

      /// <summary>
      /// Calling this again does nothing; Close calls it when GetNextEntry reaches the end of the
      /// stream.
      /// </summary>
      public override void Dispose()
      {
         if( mStream == null )
         {
            return;
         }

         mStream.Close();
         mStream = null;
      }

      /// <summary>
      /// Init leaves the reader on the first entry, so this must be called before any other open;
      /// it does not advance and requires the entry name to end in ".ovf".
      /// </summary>
      public override Stream OpenOvfStream()
      {
         string name = mHeaderBlock.Name;
         if( !name.ToLower().EndsWith( ".ovf" ) )
         {
            throw ( new InvalidDataException( "Did not find OVF file at beginning of OVA archive" ) );
         }
         mOvfFileName = name;

         Stream ovf = new OvaEntryStream( SubStreamRead );
         return ( ovf );
      }

      public override string GetOvfFilename()
      {
         return ( mOvfFileName );
      }

      public override Stream OpenCertificateStream()
      {
         // If we haven't opened the OVF stream as part of the OVA import,
         // let's make sure we are onto the next entry
         if( mEofReached )
         {
            GetNextEntry();
         }

         // If the current entry is not a certificate, null is returned without changing the state,
         // so a following OpenManifestStream checks this same entry.
         if( !mHeaderBlock.Name.ToLower().EndsWith( EXT_CERT ) )
         {
            return ( null );
         }

         Stream cert = new OvaEntryStream( SubStreamRead );
         return ( cert );
      }

      public override Stream OpenManifestStream()
      {
         // If we haven't opened the OVF or cert stream as part of the OVA import,
         // let's make sure we are onto the next entry
         if( mEofReached )
         {
            GetNextEntry();
         }

         // The OVF or certificate stream must have been read until it returned 0 for mEofReached
         // to be set; otherwise the reader stays on that entry and this returns null.
         if( !mHeaderBlock.Name.ToLower().EndsWith( EXT_MF ) )
         {
            return ( null );
         }

         Stream manifest = new OvaEntryStream( SubStreamRead );
         return ( manifest );
      }

      /// <summary>
      /// Skips forward until an entry's name equals the expected name exactly, with case counting;
      /// skipped entries cannot be reread, so files must be requested in archive order.
      /// </summary>
      public override Sha1Stream OpenFile( string path, long? size, long? chunkSize,
                                           string compressionMethod, out long length )
      {
         string expectedName = path;
         if( chunkSize.HasValue )
         {
            // Name changes for chunked files
            expectedName += ".000000000";
         }

         while( mHeaderBlock.Name != expectedName )
         {
            if( !GetNextEntry() )
            {
               throw ( new InvalidDataException( "End of OVA file reached while looking for: " + expectedName ) );
            }
         }

         Sha1Stream stream;
         if( chunkSize.HasValue )
         {
            // CheckEntry lets the chunking stream move on to the following chunk entries as each
            // one is used up.
            stream = new ChunkingOvaStream( SubStreamRead, CheckEntry, path, size, chunkSize.Value );
            length = size ?? -1;
         }
         else
         {
            stream = new OvaEntryStream( SubStreamRead );
            // The uncompressed payload size from the tar header.
            length = mHeaderBlock.Size;
         }

         stream = StreamUtils.CheckCompression( stream, compressionMethod );
         if( stream is ZlibStream )
         {
            // Compressed size is unknown until the end of the data
            length = -1;
         }
         return stream;
      }

      /// <summary>
      /// Resolves a path relative to the archive's directory, or to the archive URL up to its last
      /// '/'.
      /// </summary>
      public override string GetFullPath( string path )
      {
         if( mIsFile )
         {
            return Path.Combine( mPathPrefix, path );
         }
         else
         {
            Uri uri = new Uri( mPathPrefix + path );
            return uri.ToString();
         }
      }

      public override string GetProgressDescription( int currentDisk, int totalDisks, string path )
      {
         string progress = Resource.GetString( "vpxClient.ImportBackgroundWork.OvaProgress" );
         // OVA progress text is formatted without the entry path.
         return ( String.Format( progress, currentDisk, totalDisks ) );
      }

      private void Close()
      {
         Dispose();
      }

      /// <summary>
      /// The first header must exist; mEofReached is set so that certificate or manifest opens skip
      /// the OVF entry if it is never opened.
      /// </summary>
      private void Init()
      {
         mHeaderBlock = new OvaHeaderBlock();

         if( !GetNextEntry() )
         {
            throw ( new InvalidDataException( "Unable to get first file header from OVA file" ) );
         }
         mOvfFileName = null;
         mEofReached = true;
      }

      /// <summary>
      /// First discards what remains of the current entry, padding included, then reads headers
      /// until one has a non-empty name, which steps over end-of-archive zero blocks. When the
      /// stream ends, the reader closes and false is returned.
      /// </summary>
      private bool GetNextEntry()
      {
         if( null == mStream )
         {
            return false;
         }

         SkipEntry();

         byte[] headerBytes;
         do
         {
            headerBytes = mHeaderBlock.Read( mStream );
            if( null == headerBytes )
            {
               Close();
               return false;
            }

            if( mOvaResumeInfo != null )
            {
               // Each header's raw bytes are hashed so that the resume byte count stays equal to
               // the stream position.
               mOvaResumeInfo.Update( headerBytes );
            }
         } while( mHeaderBlock.Name.Length == 0 );

         long fileSize = mHeaderBlock.Size;
         // Rounds up to whole blocks: size 1000 gives (1000 + 511) / 512 = 2 blocks, or 1024
         // bytes, and size 0 gives none.
         long numBlocks = ( fileSize + OvaHeaderBlock.BlockSize - 1 ) / OvaHeaderBlock.BlockSize;
         mBytesLeftInEntry = numBlocks * OvaHeaderBlock.BlockSize;
         mBytesLeftInFile = fileSize;
         mEofReached = false;

         return true;
      }

      private void SkipEntry()
      {
         while( 0 < mBytesLeftInEntry )
         {
            // Reads in pieces of at most 512 KiB; bytes that are skipped are still hashed for
            // resume.
            int bytesToRead = (int)Math.Min( mBytesLeftInEntry, 512 * 1024 );
            byte[] buffer = new byte[bytesToRead];

            int bytesRead = mStream.Read( buffer, 0, bytesToRead );
            if( 0 == bytesRead )
            {
               throw ( new InvalidDataException( "End of OVA file reached while skipping entry" ) );
            }

            if( mOvaResumeInfo != null )
            {
               if( bytesRead < bytesToRead )
               {
                  // Trimmed so that Update, which hashes the whole array, counts only the bytes
                  // actually read.
                  Array.Resize( ref buffer, bytesRead );
               }
               mOvaResumeInfo.Update( buffer );
            }

            mBytesLeftInEntry -= bytesRead;
         }
      }

      /// <summary>
      /// The read delegate behind every entry stream. It caps reads at the remaining payload, so
      /// readers never see padding or the next header, and it decrements both counters so that
      /// SkipEntry later discards only the padding.
      /// </summary>
      private int SubStreamRead( byte[] buffer, int offset, int count )
      {
         if( 0 == mBytesLeftInFile )
         {
            mEofReached = true;
            return 0;
         }

         if( count > mBytesLeftInFile )
         {
            count = (int)mBytesLeftInFile;
         }

         int bytesRead = mStream.Read( buffer, offset, count );

         // If we didn't get any data but we still have data left in this file,
         // this is an exceptional case and we need to try resuming (http or https)
         if( bytesRead == 0 && mBytesLeftInFile > 0 && mOvaResumeInfo != null )
         {
            // Drops the failed stream; the archive is then requested again from its start.
            Close();

            Uri absoluteUri = mOvaResumeInfo.AbsoluteUri;
            WebResponse response = CredentialManager.GetResponse( absoluteUri, null );

            mStream = response.GetResponseStream();

            bool resumed = mOvaResumeInfo.TryResume( mStream );
            // Cleared whatever the outcome, so at most one resume is attempted and no further
            // hashing is done.
            mOvaResumeInfo = null;
            if( !resumed )
            {
               // The resume is unsuccessful; the only thing we can do is
               // signal the caller that reading failed
               return 0;
            }

            // After a successful resume the new stream is positioned exactly where the old one
            // stopped, so the same read is retried.
            bytesRead = mStream.Read( buffer, offset, count );
         }

         if( bytesRead > 0 )
         {
            mBytesLeftInFile -= bytesRead;
            mBytesLeftInEntry -= bytesRead;

            if( mOvaResumeInfo != null )
            {
               byte[] update = new byte[bytesRead];
               Array.Copy( buffer, offset, update, 0, bytesRead );

               mOvaResumeInfo.Update( update );
            }
         }

         return ( bytesRead );
      }

      /// <summary>
      /// Advances only once the current entry's payload has been fully consumed; returns false at
      /// the end of the archive, otherwise whether the current entry carries the expected name.
      /// </summary>
      private bool CheckEntry( string expectedName )
      {
         if( mBytesLeftInFile == 0 && !GetNextEntry() )
         {
            return ( false );
         }

         return ( expectedName == mHeaderBlock.Name );
      }
   }

   /// <summary>
   /// Remembers information about the OVA file entry currently being read, to
   /// reopen the file if required
   /// </summary>
   public class OvaResumeInfo
   {
      /// <summary>
      /// Total bytes consumed from the start of the archive, counting headers, payloads and
      /// padding, fed in by OvaReader.
      /// </summary>
      private int mBytesRead;
      private Sha1Hasher mHasher;
      private Uri mAbsoluteUri;

      public OvaResumeInfo( Uri absoluteUri )
      {
         mAbsoluteUri = absoluteUri;
         mHasher = new Sha1Hasher();
      }
      public Uri AbsoluteUri
      {
         get
         {
            return mAbsoluteUri;
         }
      }

      /// <summary>
      /// Resumes reading data from the stream.
      /// The implementation is naive and simply skips bytes which are read from the stream.
      /// </summary>
      public bool TryResume( Stream stream )
      {
         Sha1Hasher hasher = new Sha1Hasher();
         byte[] dummy = new byte[16 * 1024];
         int readTotal = 0;
         while( readTotal < mBytesRead )
         {
            int readSize = Math.Min( mBytesRead - readTotal, dummy.Length );
            int read = stream.Read( dummy, 0, readSize );
            if( read == 0 )
            {
               return false;
            }
            hasher.Update( dummy, read );
            readTotal += read;
         }

         if( readTotal != mBytesRead )
         {
            return false;
         }

         string hashA = mHasher.GetHash();
         string hashB = hasher.GetHash();
         bool resumed = Sha1Utils.CheckHash( hashA, hashB );
         return ( resumed );
      }

      /// <summary>
      /// The whole array is counted and hashed, so callers pass arrays trimmed to the exact number
      /// of bytes read.
      /// </summary>
      public void Update( byte[] bytes )
      {
         int length = bytes.Length;

         mBytesRead += length;
         mHasher.Update( bytes, length );
      }
   }
}
