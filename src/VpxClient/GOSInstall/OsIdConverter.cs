namespace VpxClient.GOSInstall
{
   /// <summary>
   /// Names the installer descriptor that the easy-install library reads for a guest system:
   /// the descriptor file is named after the guest system's id, such as "rhel5Guest.xml".
   /// Empty for no guest system.
   /// </summary>
   public class OsIdConverter
   {
      private const string cDescriptorExtension = ".xml";

      public string ToGosInstall(Vmomi.Vm.GuestOsDescriptor os)
      {
         if (os == null || string.IsNullOrEmpty(os.Id))
         {
            return string.Empty;
         }
         return os.Id + cDescriptorExtension;
      }
   }
}
