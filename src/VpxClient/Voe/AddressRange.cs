/*
 * Represents runs of consecutive IP addresses, each given by a start address and a count, and
 * reads them from comma-separated "start#count" text. ParseRanges splits the text and reads each
 * item with TryParseRange. It can also check order and bounds, and it folds an item into the
 * previous range when the item starts exactly at that range's end. The resulting ordered list
 * feeds IsWithin for membership tests and GetAddressesFromRanges for expansion into single
 * addresses.
 */
using System;
using System.Collections.Generic;
using System.Net;

namespace VpxClient.Voe
{
   public class AddressRange
   {
      protected IPAddress mStart;
      protected IPAddress mEnd;
      /// <summary>
      /// Count of addresses including the start; End is derived from it once, in the constructor.
      /// </summary>
      protected uint mLength;

      public AddressRange(IPAddress start, uint length)
      {
         mStart = start;
         mLength = length;
         mEnd = IpHelper.Add(start, length-1);
      }

      public IPAddress Start
      {
         get { return mStart; }
      }

      public IPAddress End
      {
         get { return mEnd; }
      }

      public uint Length
      {
         get { return mLength; }
      }

      public override string ToString()
      {
         // Writes the same start#length form that TryParseRange reads back.
         return String.Format("{0}#{1}", mStart, mLength);
      }

      /// <summary>
      /// Expands ranges in order until maxCount addresses are collected; count is at least 1 when
      /// compared, so a maxCount of zero or less never matches and every address is returned.
      /// </summary>
      public static List<IPAddress> GetAddressesFromRanges(List<AddressRange> ranges, int maxCount)
      {
         List<IPAddress> addresses = new List<IPAddress>();
         int count = 0;
         foreach (AddressRange range in ranges)
         {
            for (uint i = 0; i < range.Length; i++)
            {
               IPAddress ip = IpHelper.Add(range.Start, i);
               addresses.Add(ip);
               count++;
               if (count == maxCount)
                  return addresses;
            }
         }
         return addresses;
      }

      public static bool IsWithin(List<AddressRange> ranges, IPAddress ip)
      {
         if (ranges == null || ranges.Count == 0)
            return false;

         // This early exit compares only against the first start and the last end, so it relies on
         // the list being in ascending order, as validated parsing produces.
         if (IpHelper.LessThan(ip, ranges[0].Start)
            || IpHelper.LessThan(ranges[ranges.Count-1].End, ip))
            return false;

         foreach (AddressRange range in ranges)
         {
            if (!IpHelper.LessThan(ip, range.Start) && !IpHelper.LessThan(range.End, ip))
               return true;
         }
         return false;
      }

      public static List<AddressRange> ParseRanges(string rangeString, IPAddress firstAddress)
      {
         return ParseRanges(rangeString, firstAddress, 0, false);
      }

      public static List<AddressRange> ParseRanges(string rangeString, IPAddress firstAddress, int networkBits)
      {
         return ParseRanges(rangeString, firstAddress, networkBits, true);
      }

      private static List<AddressRange> ParseRanges(string rangeString, IPAddress firstAddress, 
                                                    int networkBits, bool validate)
      {
         List<AddressRange> ranges = new List<AddressRange>();

         string[] rangeStrings = rangeString.Split(",".ToCharArray());
         IPAddress prevEndAddress = firstAddress;
         IPAddress maxAddress = IpHelper.MaxAddress(prevEndAddress, networkBits);
         foreach (string s in rangeStrings)
         {
            IPAddress startAddress;
            uint length;
            if (false == TryParseRange(s, out startAddress, out length))
               return null;
            // Only the overload taking networkBits validates: an item may not start before the
            // previous end, and its end address must be computable and not exceed maxAddress.
            if (validate)
            {
               if (IpHelper.LessThan(startAddress, prevEndAddress))
                  return null;
               IPAddress endAddress;
               if (false == IpHelper.TryAdd(startAddress, length-1, out endAddress))
                  return null;
               if (IpHelper.LessThan(maxAddress, endAddress))
                  return null;
            }
            AddressRange range;
            // An item that begins on the previous range's last address is folded into it, counting
            // the shared address once: a range of length 4 ending at E followed by "E#3" becomes
            // one range of length 4 + 3 - 1 = 6. The Count check keeps a first item starting at
            // firstAddress from merging with nothing.
            if (startAddress.Equals(prevEndAddress) && ranges.Count > 0)
            {
               AddressRange prevRange = ranges[ranges.Count-1];
               range = new AddressRange(prevRange.Start, prevRange.Length+length-1);
               ranges[ranges.Count-1] = range;
            }
            else
            {
               range = new AddressRange(startAddress, length);
               ranges.Add(range);
            }
            prevEndAddress = range.End;
         }

         return ranges;
      }

      private static bool TryParseRange(string range, out IPAddress start, out uint length)
      {
         start = null;
         length = 0;
         // A blank item, such as one left by a trailing comma, fails the whole parse, as do more
         // than one '#' and a zero length.
         if (range.Trim().Length == 0)
            return false;
         string[] r = range.Split("#".ToCharArray());
         switch (r.Length)
         {
         case 1:
            if (false == IPAddress.TryParse(r[0].Trim(), out start))
               return false;
            length = 1;
            break;
         case 2:
            if (false == IPAddress.TryParse(r[0].Trim(), out start)
               || false == uint.TryParse(r[1].Trim(), out length))
               return false;
            if (length == 0)
               return false;
            break;
         default:
            return false;
         }
         return true;
      }
   }
}
