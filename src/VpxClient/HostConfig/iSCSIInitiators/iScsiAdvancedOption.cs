using System;
using QuabeVia;

namespace VpxClient.HostConfig.iSCSIInitiators
{
   /// <summary>
   /// One iSCSI advanced setting as the advanced settings dialog lists it: its name and
   /// description, value type, range (for a number), the values it may take (for a choice),
   /// whether it is read only and whether its value is inherited (null where it cannot be).
   /// </summary>
   public class iScsiAdvancedOption
   {
      public string Name;
      public string Description;
      public Type Type;
      public long Min;
      public long Max = -1L;
      public StringArray Choices = new StringArray();
      public bool Readonly;
      public bool? IsInherited;
   }
}
