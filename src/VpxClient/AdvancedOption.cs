using System;
using QuabeVia;

namespace VpxClient
{
   /// <summary>
   /// One advanced option of a host as the advanced settings dialog lists it: its dotted name,
   /// description, value type (int, long, string or bool), range for the numeric types, the
   /// keys of a choice option and whether the host lets it be changed.
   /// </summary>
   public class AdvancedOption
   {
      public string Name;
      public string Description;
      public Type Type;
      public long Min;
      public long Max = -1;
      public StringArray Choices;
      public bool Readonly;
   }
}
