/*
 * Follows a sparse VMDK image as it streams by in chunks of any size, checking its header and
 * tracking which disk sector the stream has reached, without keeping grain data. ParseBytes queues
 * the bytes in a SectorReader and then steps a state machine. The machine reads the header, skips
 * the overhead sectors after it, then repeats a cycle: read a grain or metadata marker, then skip
 * the sectors it covers. Each state returns true to run the next state at once, or false when it
 * needs more bytes or has rejected the data. A rejection clears FileFormatUnderstood, and after
 * that ParseBytes ignores all input.
 */
using System;

namespace VpxClient.Ovf.Export
{
   public class VmdkParser
   {
      // CONSTANTS:
      // From evteto DiskPrivate.h
      const int SECTOR_SIZE = 512;
      const uint SPARSE_MAGICNUMBER = 1447904331U; // 0x564D444B "VMDK" in hex;

      const uint GRAIN_SIZE_IN_SECTORS = 128;
      const uint GRAIN_SIZE_IN_BYTES = 65536;

      // Versions.
      const uint SPARSE_VERSION_INITIAL = 1U;
      const uint SPARSE_VERSION_SHRINK_REDO = 2U;
      const uint SPARSE_VERSION_INCOMPAT_FLAGS = 3U;
      const uint SPARSE_VERSION_CURRENT = 3U;

      // Marker types.
      const uint GRAIN_MARKER_EOS = 0U;
      const uint GRAIN_MARKER_GRAIN_TABLE = 1U;
      const uint GRAIN_MARKER_GRAIN_DIRECTORY = 2U;
      const uint GRAIN_MARKER_FOOTER = 3U;
      const uint GRAIN_MARKER_PROGRESS = 4U;

      // Feature bits.
      const uint SPARSEFLAG_COMPATIBLE_FLAGS = 0xFFFF;
      const uint SPARSEFLAG_VALID_NEWLINE_DETECTOR = (1 << 0);
      const uint SPARSEFLAG_USE_REDUNDANT = (1 << 1);
      const uint SPARSEFLAG_MAGIC_GTE = (1 << 2);
      const uint SPARSEFLAG_INCOMPATIBLE_FLAGS = 0xFFFF0000;
      const uint SPARSEFLAG_COMPRESSED = (1 << 16);
      const uint SPARSEFLAG_STREAM_OPTIMIZED = (1 << 17);
      const uint SPARSEFLAG_SUPPORTED_FLAGS = (SPARSEFLAG_VALID_NEWLINE_DETECTOR | SPARSEFLAG_USE_REDUNDANT | SPARSEFLAG_MAGIC_GTE | SPARSEFLAG_COMPRESSED | SPARSEFLAG_STREAM_OPTIMIZED);
      /// <summary>
      /// Covers the upper 16 flag bits except compressed and stream-optimized: 0xFFFF0000 &amp;
      /// ~0x30007 = 0xFFFC0000. A header with flags 0x30000 passes, and one with 0x40000 is
      /// rejected.
      /// </summary>
      const uint SPARSEFLAG_UNSUPPORTED_INCOMPAT_FLAGS = SPARSEFLAG_INCOMPATIBLE_FLAGS & ~SPARSEFLAG_SUPPORTED_FLAGS;

      /// <summary>
      /// 512-byte scratch area that ReadHeader fills with a whole sector and ReadGrainHeader with a
      /// 24-byte peek.
      /// </summary>
      private byte[] mBuffer;
      /// <summary>
      /// Disk sector of the last grain or progress marker seen; a smaller value in a later marker
      /// rejects the stream.
      /// </summary>
      private ulong mCurrentSector;
      private long mCapacityInSectors;
      /// <summary>
      /// Number of sectors before the first marker, counting the header sector itself.
      /// </summary>
      private int mOverHead;
      private bool mFileFormatUnderstood;
      private ParserState mState;
      private bool mHeaderParsed;
      private SectorReader mSectorReader;
      /// <summary>
      /// Sectors still to drop before the next marker; the count carries over between ParseBytes
      /// calls.
      /// </summary>
      private int mSectorsToSkip;

      public VmdkParser()
      {
         mCurrentSector = 0;
         mCapacityInSectors = 0;
         mBuffer = new byte[SECTOR_SIZE];
         mState = ParserState.ReadHeader;
         mHeaderParsed = false;
         mFileFormatUnderstood = true;
         mSectorReader = new SectorReader();
         mSectorsToSkip = 0;
      }

      /// <summary>
      /// The loop ends when a state returns false, so one call can parse many markers or none, and
      /// leftover bytes stay queued for the next call. Any state outside the four handled stops
      /// parsing.
      /// </summary>
      public void ParseBytes(byte[] data, int offset, int length)
      {
         if (!mFileFormatUnderstood)
         {
            return;
         }
         mSectorReader.Append(data, offset, length);
         bool keepProcessing = false;
         do
         {
            switch (mState)
            {
               case ParserState.ReadHeader: keepProcessing = ReadHeader(); break;
               case ParserState.ReadOverHead: keepProcessing = ReadOverHead(); break;
               case ParserState.ReadGrainHeader: keepProcessing = ReadGrainHeader(); break;
               case ParserState.SkipSectors: keepProcessing = SkipSectors(); break;
               default: mFileFormatUnderstood = false; return;
            }
         } while (keepProcessing);

      }

      public bool FileFormatUnderstood
      {
         get { return mFileFormatUnderstood; }
      }

      public bool HeaderParsed
      {
         get { return mHeaderParsed; }
      }
      /// <summary>
      /// Byte offset in the virtual disk; for example, sector 128 gives 65536.
      /// </summary>
      public long CurrentPosition
      {
         get { return (long)mCurrentSector * SECTOR_SIZE; }
      }
      public long Capacity
      {
         get { return mCapacityInSectors * SECTOR_SIZE; }
      }


      #region "Parser states"

      /// <summary>
      /// Needs at least one whole sector queued, then skips as many sectors as are both queued and
      /// owed. Example: with 5 owed and 1300 bytes queued, 2 are skipped, 3 stay owed, and it
      /// returns false until more data arrives. When none are owed, control returns to reading
      /// markers.
      /// </summary>
      private bool SkipSectors()
      {
         VpxDebug.Assert(mState == ParserState.SkipSectors);
         if (mSectorReader.Available < SECTOR_SIZE)
         {
            return false;
         }
         int sectorsAvailable = mSectorReader.Available / SECTOR_SIZE;

         int sectorsToSkip = Math.Min(sectorsAvailable, mSectorsToSkip);

         mSectorReader.SkipSectors(sectorsToSkip);
         mSectorsToSkip -= sectorsToSkip;

         if (mSectorsToSkip == 0)
         {
            mState = ParserState.ReadGrainHeader;
            return true;
         }
         return false;
      }

      /// <summary>
      /// Peeks 24 bytes without consuming them, so the marker's own sector is part of the skip
      /// count set below.
      /// </summary>
      private bool ReadGrainHeader()
      {
         VpxDebug.Assert(mState == ParserState.ReadGrainHeader);
         // We need at least ~12 bytes to identify a grain marker.
         if (mSectorReader.Available < 12 + 12)
         {
            return false;
         }

         // From evteto DiskGrain.h we define the grain marker to be:
         // 0x00 uint64 : val
         // 0x08 uint32 : size
         // 0x0C uint32 : type
         // 0x10 uint64 : LBA if this is a progress marker.

         // We will suppose all the headers less than 512-12 = 500 bytes.
         // First we peek to figure out the size.
         mSectorReader.PeekBytes(24, mBuffer);
         ulong val = BitConverter.ToUInt64(mBuffer, 0);
         uint size = BitConverter.ToUInt32(mBuffer, 8);
         // A size of zero marks a metadata marker whose val is the number of metadata sectors
         // after it; adding one covers the marker sector. For a progress marker, the 64-bit value
         // at offset 16 becomes the current sector.
         if (size == GRAIN_MARKER_EOS)
         {
            mSectorsToSkip = 1 + (int)val;
            uint markerType = BitConverter.ToUInt32(mBuffer, 12);
            if (markerType == GRAIN_MARKER_PROGRESS)
            {
               val = BitConverter.ToUInt64(mBuffer, 16);
               if (val < mCurrentSector)
               {
                  mFileFormatUnderstood = false;
                  return false;
               }
               mCurrentSector = val;
            }
            // Else ignore footer marker.
         }
         else
         {

            // For a grain, val is its disk sector. The 12 marker bytes plus size data bytes are
            // rounded up to whole sectors. Example: size 1000 gives 1012 bytes, so 1 + 1 = 2
            // sectors; size 500 gives exactly 512 bytes, so 1 sector.
            if (val < mCurrentSector)
            {
               mFileFormatUnderstood = false;
               return false;
            }
            mCurrentSector = val;
            mSectorsToSkip = (int)((size + 12) / SECTOR_SIZE);
            // If we have some remainder bytes, we need to skip a sector.
            if ((size + 12) % SECTOR_SIZE != 0)
            {
               mSectorsToSkip++;
            }
         }
         mState = ParserState.SkipSectors;
         return true;
      }

      /// <summary>
      /// mOverHead counts the header sector that ReadHeader already consumed, so one fewer is
      /// skipped. Example: 128 waits for 127 × 512 = 65024 queued bytes, then drops them all at
      /// once.
      /// </summary>
      private bool ReadOverHead()
      {
         VpxDebug.Assert(mState == ParserState.ReadOverHead);

         // We skip the overhead we received in the header.
         if (mSectorReader.Available < (mOverHead - 1) * SECTOR_SIZE)   // One we already read.
         {
            return false;
         }
         mSectorReader.SkipSectors(mOverHead - 1);
         mState = ParserState.ReadGrainHeader;
         return true;
      }

      /// <summary>
      /// Consumes the first sector and rejects it on a wrong magic number, a version above 3, an
      /// unsupported incompatible flag, zero capacity, or an overhead value too large for an int.
      /// Capacity is kept in sectors, and the 64-bit value at offset 0x40 becomes mOverHead.
      /// HeaderParsed turns true only after every check passes.
      /// </summary>
      private bool ReadHeader()
      {
         VpxDebug.Assert(mState == ParserState.ReadHeader);
         // We need at least 1 sector in order to parse the header.
         if (mSectorReader.Available < SECTOR_SIZE)
         {
            return false;
         }
         // VM Sparse header stored in the first sector
         //  0x00 uint32 : magic number
         //  0x04 uint32 : version
         //  0x08 uint32 : flags
         //  0x0C uint64 : capacity
         //  0x14 uint64 : grain size
         //  0x1C uint64 : grain table entries
         //  0x24 uint64 : grain directory entries
         //  0x2C uint64 : free sector
         //  0x34 uint64 : redundant grain table offset
         //  0x3C uint64 : grain table offset
         //  0x44 uint64 : total grain entries
         //  0x4C byte[4] : dirty flag
         mSectorReader.GetSector(mBuffer);

         uint magicNumber = BitConverter.ToUInt32(mBuffer, 0);
         uint version = BitConverter.ToUInt32(mBuffer, 0x04);
         uint flags = BitConverter.ToUInt32(mBuffer, 0x08);
         ulong capacity = BitConverter.ToUInt64(mBuffer, 0x0C);
         ulong grainSize = BitConverter.ToUInt64(mBuffer, 0x14);
         ulong totalGrainEntries = BitConverter.ToUInt64(mBuffer, 0x40);
         if (magicNumber != VmdkParser.SPARSE_MAGICNUMBER)
         {
            mFileFormatUnderstood = false;
            return false;
         }
         if (version > VmdkParser.SPARSE_VERSION_CURRENT)
         {
            mFileFormatUnderstood = false;
            return false;
         }
         if ((flags & VmdkParser.SPARSEFLAG_UNSUPPORTED_INCOMPAT_FLAGS) != 0)
         {
            mFileFormatUnderstood = false;
            return false;
         }
         if (capacity == 0)
         {
            mFileFormatUnderstood = false;
            return false;
         }
         mCapacityInSectors = (long)capacity;
         if (totalGrainEntries > int.MaxValue)
         {
            mFileFormatUnderstood = false;
            return false;
         }
         mOverHead = (int)totalGrainEntries;
         mHeaderParsed = true;
         mState = ParserState.ReadOverHead;
         return true;
      }
      #endregion


      #region "Helper class SectorReader"

      /// <summary>
      /// Growable queue of received bytes. mStartIndex marks the first unread byte and mEndIndex
      /// the end of valid data, and Available is the count between them.
      /// </summary>
      private class SectorReader
      {
         private byte[] mBuffer; // the buffer where we add bytes.
         private int mStartIndex; // start index of bytes being parsed.
         private int mEndIndex; // pointer to where we are adding bytes.

         public SectorReader()
         {
            mBuffer = new byte[0];
            mStartIndex = 0;
            mEndIndex = 0;
         }

         public int Available
         {
            get { return mEndIndex - mStartIndex; }
         }

         /// <summary>
         /// Moves the unread bytes to the front and appends the new data, reusing the array when it
         /// is large enough and otherwise allocating exactly the needed length. Example: an array
         /// of 1024 holding 400 unread bytes plus 300 new ones is reused, leaving start at 0 and
         /// end at 700. Array.Copy handles the overlapping move within one array.
         /// </summary>
         public void Append(byte[] data, int offset, int length)
         {
            int currentLenght = mEndIndex - mStartIndex;
            int newlength = currentLenght + length;
            byte[] newBuffer;
            if (newlength <= mBuffer.Length)
            {
               newBuffer = mBuffer;
            }
            else
            {
               newBuffer = new byte[newlength];
            }
            Array.Copy(mBuffer, mStartIndex, newBuffer, 0, currentLenght);
            Array.Copy(data, offset, newBuffer, currentLenght, length);
            mBuffer = newBuffer;
            mStartIndex = 0;
            mEndIndex = currentLenght + length;
         }

         public void SkipSectors(int sectors)
         {
            VpxDebug.Assert(Available >= sectors * SECTOR_SIZE);
            mStartIndex += sectors * SECTOR_SIZE;
         }

         /// <summary>
         /// Copies without advancing mStartIndex, unlike GetSector and SkipSectors.
         /// </summary>
         public void PeekBytes(int amount, byte[] data)
         {
            VpxDebug.Assert(Available >= amount);
            Array.Copy(mBuffer, mStartIndex, data, 0, amount);
         }

         public void GetSector(byte[] sectorData)
         {
            VpxDebug.Assert(sectorData.Length == VmdkParser.SECTOR_SIZE);
            VpxDebug.Assert(Available >= VmdkParser.SECTOR_SIZE);
            Array.Copy(mBuffer, mStartIndex, sectorData, 0, VmdkParser.SECTOR_SIZE);
            mStartIndex += VmdkParser.SECTOR_SIZE;
         }
      }
      #endregion

      #region ParserState Enum
      private enum ParserState
      {
         ReadHeader,
         ReadOverHead,
         ReadGrainHeader,
         SkipSectors,
      }
      #endregion

   }
}
