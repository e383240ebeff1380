/*
 * Deletes entries from the WinINet URL cache through the ANSI wininet functions: either the one
 * entry for a single URL, or every entry whose URL contains a substring. Both public methods first
 * call the API with an empty buffer. This fails with ERROR_INSUFFICIENT_BUFFER and reports the
 * size needed, so the methods allocate unmanaged memory with AllocHGlobal and call again.
 * ReadEntry turns the filled buffer into an INTERNET_CACHE_ENTRY_INFOA. The string pointers inside
 * it are handed straight to DeleteUrlCacheEntry, so they are only used while the buffer is alive,
 * and the buffer is freed in a finally block.
 */
using System;
using System.Runtime.InteropServices;

namespace QuabeVia.Utils.Net
{
    /// <summary>
    /// From MSDN: "The WebBrowser control is a wrapper for the WebOC."
    /// </summary>
    public class WebBrowserHelper
    {
        /// <summary>
        /// Layout of the 32-bit ANSI cache entry with fixed 4-byte pointers; in a 64-bit process
        /// ReadEntry takes the two string pointers from their 64-bit offsets.
        /// </summary>
        [StructLayout(LayoutKind.Explicit, Size = 80)]
        struct INTERNET_CACHE_ENTRY_INFOA
        {
            [FieldOffset(0)]
            public uint dwStructSize;
            [FieldOffset(4)]
            public System.IntPtr lpszSourceUrlName;
            [FieldOffset(8)]
            public System.IntPtr lpszLocalFileName;
            [FieldOffset(12)]
            public uint CacheEntryType;
            [FieldOffset(16)]
            public uint dwUseCount;
            [FieldOffset(20)]
            public uint dwHitRate;
            [FieldOffset(24)]
            public uint dwSizeLow;
            [FieldOffset(28)]
            public uint dwSizeHigh;
            [FieldOffset(32)]
            public System.Runtime.InteropServices.ComTypes.FILETIME LastModifiedTime;
            [FieldOffset(40)]
            public System.Runtime.InteropServices.ComTypes.FILETIME ExpireTime;
            [FieldOffset(48)]
            public System.Runtime.InteropServices.ComTypes.FILETIME LastAccessTime;
            [FieldOffset(56)]
            public System.Runtime.InteropServices.ComTypes.FILETIME LastSyncTime;
            [FieldOffset(64)]
            public System.IntPtr lpHeaderInfo;
            [FieldOffset(68)]
            public uint dwHeaderInfoSize;
            [FieldOffset(72)]
            public System.IntPtr lpszFileExtension;
            [FieldOffset(76)]
            public uint dwReserved;
            [FieldOffset(76)]
            public uint dwExemptDelta;
        }

        /// <summary>
        /// All imports use the A entry points with SetLastError = true. That is what lets callers
        /// read the failure reason with Marshal.GetLastWin32Error right after a call returns.
        /// </summary>
        [DllImport(@"wininet",
            SetLastError = true,
            CharSet = CharSet.Ansi,
            EntryPoint = "FindFirstUrlCacheEntryA",
            CallingConvention = CallingConvention.StdCall)]
        private static extern System.IntPtr FindFirstUrlCacheEntry(
            [MarshalAs(UnmanagedType.LPTStr)] string lpszUrlSearchPattern, 
            System.IntPtr lpFirstCacheEntryInfo, 
            ref int lpdwFirstCacheEntryInfoBufferSize);

        [DllImport(@"wininet",
            SetLastError = true,
            CharSet = CharSet.Ansi,
            EntryPoint = "FindNextUrlCacheEntryA",
            CallingConvention = CallingConvention.StdCall)]
        private static extern bool FindNextUrlCacheEntry(
            System.IntPtr hFind, 
            System.IntPtr lpNextCacheEntryInfo, 
            ref int lpdwNextCacheEntryInfoBufferSize);

        /// <summary>
        /// Takes a raw pointer, so callers can pass the ANSI string pointer read from a cache entry
        /// buffer directly; that pointer is valid only while the buffer is still allocated.
        /// </summary>
        [DllImport("wininet",
            SetLastError = true,
            CharSet = CharSet.Ansi,
            EntryPoint = "DeleteUrlCacheEntryA",
            CallingConvention = CallingConvention.StdCall)]
        private static extern bool DeleteUrlCacheEntry(
            System.IntPtr lpszUrlName);

        [DllImport(@"wininet",
            SetLastError = true,
            CharSet = CharSet.Ansi,
            EntryPoint = "GetUrlCacheEntryInfoA",
            CallingConvention = CallingConvention.StdCall)]
        private static extern bool GetUrlCacheEntryInfo(
            [MarshalAs(UnmanagedType.LPStr)] string lpszUrlName,
            System.IntPtr lpCacheEntryInfo,
            ref int lpdwNextCacheEntryInfoBufferSize);

        [DllImport(@"wininet",
            SetLastError = true,
            CharSet = CharSet.Ansi,
            EntryPoint = "FindCloseUrlCache",
            CallingConvention = CallingConvention.StdCall)]
        private static extern bool FindCloseUrlCache(
            System.IntPtr enumHandle);

        /// <summary>
        /// These are Win32 codes compared with Marshal.GetLastWin32Error: 259 ends enumeration, and
        /// 122 means the buffer was too small and the size argument now holds the byte count
        /// required.
        /// </summary>
        private const int ERROR_NO_MORE_ITEMS = 259;
        private const int ERROR_INSUFFICIENT_BUFFER = 122;
        private const int ERROR_FILE_NOT_FOUND = 2;

        /// <summary>
        /// In a 64-bit process the native struct pads the 4-byte dwStructSize to 8 bytes. The URL
        /// pointer therefore sits at offset 8 and the local file pointer at 16, so these two are
        /// reread. They are the only fields the callers use.
        /// </summary>
        private static INTERNET_CACHE_ENTRY_INFOA ReadEntry(IntPtr buffer)
        {
            INTERNET_CACHE_ENTRY_INFOA info = (INTERNET_CACHE_ENTRY_INFOA)Marshal.PtrToStructure(buffer, typeof(INTERNET_CACHE_ENTRY_INFOA));
            if (IntPtr.Size == 8)
            {
                info.lpszSourceUrlName = Marshal.ReadIntPtr(buffer, 8);
                info.lpszLocalFileName = Marshal.ReadIntPtr(buffer, 16);
            }
            return info;
        }

        /// <summary>
        /// Clears the wininet cache by exact match
        /// </summary>
        /// <param name="url">url to remove form the cache.</param>
        public static void ClearUrlCacheByExactMatch(string url)
        {
            // buffSize stays 0 until memory is allocated, which tells the finally block whether
            // there is anything to free; gaoSize is the in/out size argument passed to WinINet.
            int buffSize = 0;
            int gaoSize = 0;
            IntPtr buffer = System.IntPtr.Zero;

            try
            {
                // Probe call with a null buffer and size 0: for a cached URL it fails with
                // ERROR_INSUFFICIENT_BUFFER and writes the needed size into gaoSize, e.g. 600, and
                // then 600 bytes are allocated and the call is repeated. Any other error leaves
                // suc false, and nothing is deleted.
                bool suc = GetUrlCacheEntryInfo(url, buffer, ref gaoSize);
                if (suc == false)
                {
                    int dwErr = Marshal.GetLastWin32Error();
                    
                    if (ERROR_INSUFFICIENT_BUFFER == dwErr)
                    {
                        buffSize = gaoSize;
                        buffer = Marshal.AllocHGlobal(buffSize);
                        suc = GetUrlCacheEntryInfo(url, buffer, ref gaoSize);
                    }
                }
                if (suc)
                {
                    INTERNET_CACHE_ENTRY_INFOA info = ReadEntry(buffer);

                    // Deletion is keyed by the source URL pointer from the buffer; if that fails,
                    // DeleteUrlCacheEntry is called again with the local file name pointer and its
                    // result is ignored.
                    bool succ = DeleteUrlCacheEntry(info.lpszSourceUrlName);
                    if (!succ)
                    {
                        DeleteUrlCacheEntry(info.lpszLocalFileName);
                    }
                }
            }
            finally
            {
                if (buffSize > 0)
                {
                    Marshal.FreeHGlobal(buffer);
                }
            }
        }

        /// <summary>
        /// Clears wininet cache by pattern
        /// </summary>
        /// <param name="urlSearchPattern">null for all urls, non-null otherwise</param>
        public static void ClearUrlCacheByPattern(string urlSearchPattern)
        {
            // Uses the same size probing as the exact-match method, but one buffer is reused for
            // every entry and grown with ReAllocHGlobal, so buffSize tracks the latest allocation
            // that the outer finally frees.
            int buffSize = 0;
            int gaoSize = 0;
            IntPtr buffer = System.IntPtr.Zero;
            try
            {

                // The search pattern is never given to WinINet: enumeration starts with a null
                // pattern over all cache entries, and filtering happens in the loop.
                IntPtr findEntryHandle = IntPtr.Zero;

                //Find
                findEntryHandle = FindFirstUrlCacheEntry(null, buffer, ref gaoSize);
                if (findEntryHandle == IntPtr.Zero)
                {
                    int dwErr = Marshal.GetLastWin32Error();
                    if (ERROR_INSUFFICIENT_BUFFER == dwErr)
                    {
                        buffSize = gaoSize;
                        buffer = Marshal.AllocHGlobal(buffSize);
                        findEntryHandle = FindFirstUrlCacheEntry(null, buffer, ref gaoSize);
                    }

                }
                if (findEntryHandle != IntPtr.Zero)
                {
                    bool more = true;
                    try
                    {
                        // A do-while is needed because a successful FindFirstUrlCacheEntry has
                        // already put the first entry in the buffer, and that entry must be
                        // handled before FindNextUrlCacheEntry overwrites it.
                        do
                        {
                            INTERNET_CACHE_ENTRY_INFOA info = ReadEntry(buffer);
                            string urlEntry = Marshal.PtrToStringAnsi(info.lpszSourceUrlName);
                            bool succ;
                            // Matching is an ordinal, case-sensitive substring test: a pattern of
                            // "images" matches any entry whose URL contains that text anywhere,
                            // and null matches every entry.
                            if ((urlSearchPattern == null) || (urlEntry.Contains(urlSearchPattern)))
                            {
                                succ = DeleteUrlCacheEntry(info.lpszSourceUrlName);
                                if (!succ)
                                {
                                    DeleteUrlCacheEntry(info.lpszLocalFileName);
                                }
                            }
                            // The buffer is refilled in place with the next entry. On
                            // ERROR_INSUFFICIENT_BUFFER, gaoSize holds the new size, so the buffer
                            // is reallocated to it and the call is retried once.
                            succ = FindNextUrlCacheEntry(findEntryHandle, buffer, ref gaoSize);
                            if (!succ)
                            {
                                int dwErr = Marshal.GetLastWin32Error();
                                if (ERROR_INSUFFICIENT_BUFFER == dwErr)
                                {
                                    buffSize = gaoSize;
                                    buffer = Marshal.ReAllocHGlobal(buffer, (IntPtr)buffSize);
                                    succ = FindNextUrlCacheEntry(findEntryHandle, buffer, ref gaoSize);
                                }
                            }
                            // more is cleared only when the last error is ERROR_NO_MORE_ITEMS, so
                            // that code is what ends the loop.
                            if (!succ)
                            {
                                int dwErr = Marshal.GetLastWin32Error();
                                if (ERROR_NO_MORE_ITEMS == dwErr)
                                {
                                    more = false;
                                }
                            }
                        } while (more);
                    }
                    finally
                    {
                        FindCloseUrlCache(findEntryHandle);
                    }
                }
            }
            finally
            {
                if (buffSize > 0)
                {
                    Marshal.FreeHGlobal(buffer);
                }
            }
        }
    }
}
