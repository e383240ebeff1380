using System;
using System.IO;
using System.Runtime.InteropServices;
using QuabeVia.Utils;

namespace VpxClient.Common.Util {
   /// <summary>
   /// The physical memory free on this machine, read when the object is made: from the Windows
   /// memory status, or where that library is missing from /proc/meminfo. When neither can be
   /// read the amount is unknown and counted as enough.
   /// </summary>
   public class SystemMemory {
      [StructLayout(LayoutKind.Sequential)]
      private class MEMORYSTATUSEX {
         public uint dwLength = (uint)Marshal.SizeOf(typeof(MEMORYSTATUSEX));
         public uint dwMemoryLoad;
         public ulong ullTotalPhys;
         public ulong ullAvailPhys;
         public ulong ullTotalPageFile;
         public ulong ullAvailPageFile;
         public ulong ullTotalVirtual;
         public ulong ullAvailVirtual;
         public ulong ullAvailExtendedVirtual;
      }

      [DllImport("kernel32.dll", SetLastError = true)]
      [return: MarshalAs(UnmanagedType.Bool)]
      private static extern bool GlobalMemoryStatusEx([In, Out] MEMORYSTATUSEX buffer);

      private readonly ulong? mAvailPhys;

      public SystemMemory() {
         try {
            MEMORYSTATUSEX status = new MEMORYSTATUSEX();
            if (GlobalMemoryStatusEx(status)) {
               mAvailPhys = status.ullAvailPhys;
            }
         } catch (Exception e) {
            Log.Trace(e);
            mAvailPhys = ReadMemInfoAvailable();
         }
      }

      public bool IsAvailMemoryMoreThan(ulong bytes) {
         return !mAvailPhys.HasValue || mAvailPhys.Value > bytes;
      }

      private static ulong? ReadMemInfoAvailable() {
         try {
            foreach (string line in File.ReadAllLines("/proc/meminfo")) {
               if (line.StartsWith("MemAvailable:")) {
                  string[] parts = line.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                  return ulong.Parse(parts[1]) * 1024;
               }
            }
         } catch (Exception e) {
            Log.Trace(e);
         }
         return null;
      }
   }
}
