/*
 * Wraps the Win32 network management functions in netapi32.dll so the client can list the domain
 * controllers seen from the local machine and the user accounts of a given server, each as a
 * string array. Each public method makes one native call that fills a buffer with a packed run of
 * fixed-size records. It walks that buffer by moving a pointer one record size per entry, copies
 * out the name field, and then releases the buffer with NetApiBufferFree. Exceptions are shown in
 * a localized error dialog, and the method then returns null.
 */
using System;
using System.Runtime.InteropServices;
using EvteTo.Vim.Ui.Framework;
using VpxClientCommon.Util;
using QuabeVia;
using EvteTo.CustomControls;
using VmomiSupport;

namespace VpxClient
{
	/// <summary>
	/// PInvoke for NetServerEnum
	/// </summary>
	internal class Netapi32 {
		/// <summary>
		/// Status codes compared with the int the native calls return; NERR_Success is the only one
		/// tested in this file.
		/// </summary>
		public enum NERR {
			NERR_Success                      = 0,
			ERROR_MORE_DATA                   = 234,
			ERROR_NO_BROWSER_SERVERS_FOUND    = 6118,
			ERROR_INVALID_LEVEL               = 124,
			ERROR_ACCESS_DENIED               = 5,
			ERROR_INVALID_PARAMETER           = 87,
			ERROR_NOT_ENOUGH_MEMORY           = 8,
			ERROR_NETWORK_BUSY                = 54,
			ERROR_BAD_NETPATH                 = 53,
			ERROR_NO_NETWORK                  = 1222,
			ERROR_INVALID_HANDLE_STATE        = 1609,
			ERROR_EXTENDED_ERROR              = 1208
		};
		
		/// <summary>
		/// Bit flags used both as the servertype filter and in sv101_type, so values can be OR-ed;
		/// SV_TYPE_SERVER_UNIX is an alias of the Xenix bit and SV_TYPE_ALL sets every bit.
		/// </summary>
		public enum SV_101_TYPES : uint  {
			SV_TYPE_WORKSTATION     = 0x00000001,
			SV_TYPE_SERVER          = 0x00000002,
			SV_TYPE_SQLSERVER       = 0x00000004,
			SV_TYPE_DOMAIN_CTRL     = 0x00000008,
			SV_TYPE_DOMAIN_BAKCTRL  = 0x00000010,
			SV_TYPE_TIME_SOURCE     = 0x00000020,
			SV_TYPE_AFP             = 0x00000040,
			SV_TYPE_NOVELL          = 0x00000080,
			SV_TYPE_DOMAIN_MEMBER   = 0x00000100,
			SV_TYPE_PRINTQ_SERVER   = 0x00000200,
			SV_TYPE_DIALIN_SERVER   = 0x00000400,
			SV_TYPE_XENIX_SERVER    = 0x00000800,
			SV_TYPE_SERVER_UNIX     = SV_TYPE_XENIX_SERVER,
			SV_TYPE_NT              = 0x00001000,
			SV_TYPE_WFW             = 0x00002000,
			SV_TYPE_SERVER_MFPN     = 0x00004000,
			SV_TYPE_SERVER_NT       = 0x00008000,
			SV_TYPE_POTENTIAL_BROWSER    = 0x00010000,
			SV_TYPE_BACKUP_BROWSER       = 0x00020000,
			SV_TYPE_MASTER_BROWSER       = 0x00040000,
			SV_TYPE_DOMAIN_MASTER        = 0x00080000,
			SV_TYPE_SERVER_OSF           = 0x00100000,
			SV_TYPE_SERVER_VMS           = 0x00200000,
			SV_TYPE_WINDOWS         = 0x00400000,
			SV_TYPE_DFS             = 0x00800000,
			SV_TYPE_CLUSTER_NT      = 0x01000000,
			SV_TYPE_TERMINALSERVER  = 0x02000000,
			SV_TYPE_CLUSTER_VS_NT   = 0x04000000,
			SV_TYPE_DCE             = 0x10000000,
			SV_TYPE_ALTERNATE_XPORT = 0x20000000,
			SV_TYPE_LOCAL_LIST_ONLY = 0x40000000,
			SV_TYPE_DOMAIN_ENUM     = 0x80000000,
			SV_TYPE_ALL             = 0xFFFFFFFF
		}

		/// <summary>
		/// Values that can appear in sv101_platform_id.
		/// </summary>
		public enum PLATFORM_ID {
			PLATFORM_ID_DOS         = 300,
			PLATFORM_ID_OS2         = 400,
			PLATFORM_ID_NT          = 500,
			PLATFORM_ID_OSF         = 600,
			PLATFORM_ID_VMS         = 700
		}

		/// <summary>
		/// Level-0 user record: one pointer to a Unicode user name, so each entry in the buffer is
		/// one pointer wide.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, CharSet=CharSet.Unicode)]
		public struct USER_INFO_0 {
			public string Username;
		}


		/// <summary>
		/// Level-101 server record; field order and widths must match the native layout, because
		/// entries are read straight out of the returned buffer.
		/// </summary>
		[StructLayout(LayoutKind.Sequential)]
		public struct SERVER_INFO_101 {
			[MarshalAs(UnmanagedType.U4)] public uint   sv101_platform_id;
			[MarshalAs(UnmanagedType.LPWStr)] public string sv101_name;
			[MarshalAs(UnmanagedType.U4)] public uint  sv101_version_major;
			[MarshalAs(UnmanagedType.U4)] public uint  sv101_version_minor;
			[MarshalAs(UnmanagedType.U4)] public uint  sv101_type;
			[MarshalAs(UnmanagedType.LPWStr)] public string   sv101_comment;
		}

		/// <summary>
		/// The level argument picks the record layout written to bufptr; 101 matches
		/// SERVER_INFO_101 below.
		/// </summary>
		[DllImport("netapi32.dll")]
		public static extern int NetServerEnum(
			[MarshalAs(UnmanagedType.LPWStr)]string servername, 
			int level,
			out IntPtr bufptr,
			int prefmaxlen,
			ref int entriesread,
			ref int totalentries,
			SV_101_TYPES servertype,
			[MarshalAs(UnmanagedType.LPWStr)]string domain,
			int resume_handle);

		/// <summary>
		/// Level 0 yields USER_INFO_0 records; counts and the buffer pointer come back as out
		/// parameters.
		/// </summary>
		[DllImport("netapi32.dll")]
		public static extern int NetUserEnum(
			[MarshalAs(UnmanagedType.LPWStr)] string servername, 
			int level,
			int filter,
			out IntPtr bufptr,
			int prefmaxlen,
			out int entriesread,
			out int totalentries,
			out int resume_handle);
		
		/// <summary>
		/// Releases a buffer that either enumeration call allocated.
		/// </summary>
		[DllImport("netapi32.dll")]
		public static extern int NetApiBufferFree(IntPtr buffer);
	}
	
	/// <summary>
	/// Networking Enumeration
	/// </summary>
	public class NetEnum
	{
		/// <summary>
		/// Creates a list of the domain controller names on the current network
		/// </summary>
		public static string[] NetServerEnum() {
			Netapi32.SERVER_INFO_101 ct;
			IntPtr                   buffer;
			int                      dwEntriesRead;
			int                      dwTotalEntries;
			string[]                server = null;
			
			buffer         = IntPtr.Zero;
			dwEntriesRead  = 0;
			dwTotalEntries = 0;

			try {
				// A null server and null domain query the local machine and its primary domain,
				// prefmaxlen -1 lets the API allocate room for every match in one call, and only
				// domain controllers are requested.
				if ( Netapi32.NetServerEnum(null, 101, out buffer, -1,
					ref dwEntriesRead, ref dwTotalEntries,
					Netapi32.SV_101_TYPES.SV_TYPE_DOMAIN_CTRL, null, 0) == (int) Netapi32.NERR.NERR_Success) {
					// The address is held as a 32-bit integer and moved on by one record each
					// pass; if Marshal.SizeOf reports 24 bytes, entry 2 is read 48 bytes past the
					// start.
					int Ptr = buffer.ToInt32();
					// Sized from the entries actually returned, which can be fewer than
					// dwTotalEntries.
					server = new string[dwEntriesRead];
					
					for (int cnt = 0; cnt < dwEntriesRead; cnt++) {
						// We have to perform the Marshal on every pass since the UI component needs an Array and not an IntPtr
						ct = (Netapi32.SERVER_INFO_101) Marshal.PtrToStructure(new IntPtr(Ptr), typeof(Netapi32.SERVER_INFO_101));
						server[cnt] = ct.sv101_name;
						Ptr += Marshal.SizeOf (ct);
					}
				}
				// Runs after the loop because PtrToStructure has already copied each name into a
				// managed string.
				Netapi32.NetApiBufferFree(buffer);
			} catch (Exception) {
				// Any exception from the call or the walk ends up here; server keeps whatever it
				// held, which is null if the array was never created.
				Dialogs.ShowError(Common.Localization.Resource.GetString("vpxClient.NetEnum.ErrorGettingServers"), Common.Localization.Resource.GetString("Common.Util.Error"));
			}
			return server;
		}

		/// <summary>
		/// Returns the account names on servername, or null when no entries were read or an
		/// exception occurred.
		/// </summary>
		public static string[] NetUserEnum(string servername) {
			int dwEntriesread,dwTotalEntries,resume_handle;
			IntPtr localbuffer;
			string[] users = null;

			try {
				// Whether the buffer is walked depends only on dwEntriesread, not on the returned
				// status code.
				Netapi32.NetUserEnum(servername,0,2,out localbuffer,-1, out dwEntriesread, out dwTotalEntries, out resume_handle);
				if(dwEntriesread > 0) {
					Netapi32.USER_INFO_0 strLocalGroups;
					IntPtr pLocalGroups = localbuffer;
					users = new string[dwEntriesread];
					for(int i=0;i<dwEntriesread;i++) {
							strLocalGroups = (Netapi32.USER_INFO_0)Marshal.PtrToStructure(pLocalGroups,typeof(Netapi32.USER_INFO_0));
							users[i] = strLocalGroups.Username;
							// Moves on by one USER_INFO_0, one pointer wide: 4 bytes in a 32-bit
							// process, so entry 3 starts 12 bytes in.
							pLocalGroups = (IntPtr)((int)pLocalGroups + Marshal.SizeOf(typeof(Netapi32.USER_INFO_0)));
						}	
					// Freed only after every name has been copied into a managed string.
					Netapi32.NetApiBufferFree(localbuffer);
				}
			}catch(Exception ){
				Dialogs.ShowError(Common.Localization.Resource.GetString("vpxClient.NetEnum.ErrorGettingUsers"),Common.Localization.Resource.GetString("Common.Util.Error"));
			}
			return users;
		}
	}
}
