using System.Collections.Generic;

namespace VpxClient.ImageLibrary
{
   /// <summary>
   /// A type of media a library takes, by its urn (iso, flp, vmdk, ovf, cstpf, other), with the
   /// description the library gives it. The descriptions met are remembered, so a type can be
   /// named from its urn alone; a type no library has described is named by its urn.
   /// </summary>
   public class MediaType
   {
      private static readonly Dictionary<string, string> sDescriptions = new Dictionary<string, string>();

      private string mUrn;
      private string mDescription;

      public string Urn
      {
         get { return mUrn; }
         set { mUrn = value; }
      }

      public string Description
      {
         get { return mDescription ?? GetDescription(mUrn); }
         set
         {
            mDescription = value;
            if (mUrn != null && !string.IsNullOrEmpty(value))
            {
               lock (sDescriptions)
               {
                  sDescriptions[mUrn.ToLowerInvariant()] = value;
               }
            }
         }
      }

      public static string GetDescription(string urn)
      {
         if (urn == null)
         {
            return string.Empty;
         }
         string description;
         lock (sDescriptions)
         {
            if (sDescriptions.TryGetValue(urn.ToLowerInvariant(), out description))
            {
               return description;
            }
         }
         return urn.ToUpperInvariant();
      }

      public override string ToString()
      {
         return Description;
      }
   }
}
