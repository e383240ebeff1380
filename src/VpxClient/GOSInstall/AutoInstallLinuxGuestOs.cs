using System.Runtime.InteropServices;

namespace VpxClient.GOSInstall
{
   /// <summary>
   /// The native easy-install library that prepares an unattended Linux installation: it
   /// copies the install media, writes the answer file, adds the guest tools and masters the
   /// new ISO image. Where the library is missing a call throws DllNotFoundException, which
   /// the easy-install code catches and shows.
   /// </summary>
   public static class AutoInstallLinuxGuestOs
   {
      private const string cLibrary = "gosinstall";

      [DllImport(cLibrary, CharSet = CharSet.Unicode)]
      [return: MarshalAs(UnmanagedType.Bool)]
      public static extern bool ScanISO(string isoImage, string targetDir, string installerDescriptorFile);

      [DllImport(cLibrary, CharSet = CharSet.Unicode)]
      [return: MarshalAs(UnmanagedType.Bool)]
      public static extern bool PrepareAnswerFileEx(string installerDescriptorFile, string targetDir, string userName,
                                                    string fullName, string password, string rootPassword,
                                                    string productKey);

      [DllImport(cLibrary, CharSet = CharSet.Unicode)]
      [return: MarshalAs(UnmanagedType.Bool)]
      public static extern bool AddEvteToTools(string targetDir, string toolsDir);

      [DllImport(cLibrary, CharSet = CharSet.Unicode)]
      [return: MarshalAs(UnmanagedType.Bool)]
      public static extern bool MasterISO(string sourceDir, string mkisofsLocation, string targetDir);
   }
}
