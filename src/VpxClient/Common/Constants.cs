namespace VpxClient.Common
{
	public class Constants
	{
		public Constants()
		{
		}		

		/// <summary>
		/// The tab a view with tabs of its own opens with: DataProcess is the one the views of a
		/// machine and of a network give as 3 for the same tabs (VpxClientCommon.TabId.ShowAll).
		/// </summary>
		public static class ViewMode
		{
			public const int DataProcess = VpxClientCommon.TabId.ShowAll;
		}
		
       	public static string HELP_FILE_NAME = "index.html";
		public static string DRS_HELP_FILE_NAME = "index.html";
		public static string DRS_HELP_CONTEXT = "drs_troubleshooting";
		public static string DRS_HELP_PATH = "drs_troubleshooting";

		/// <summary>
		/// Binary multiples: 1024^4 = 1,099,511,627,776. The long literals keep the product from
		/// overflowing int.
		/// </summary>
		public static long Terabyte
		{
			get
			{
				return 1024L/*KB*/*1024L/*MB*/*1024L/*GB*/*1024L/*TB*/;
			}
		}

		public static long Gigabyte
		{
			get
			{
				return 1024L*1024L*1024L/*GB*/;
			}
		}

		public static long Megabyte
		{
			get
			{
				return 1024L * 1024L /*MB*/;
			}
		}

		public static long Kilobyte
		{
			get
			{
				return 1024/*KB*/;
			}
		}

	}
}
