using System;
using Vmomi.Vm;

namespace VpxClient.VMConfig
{
   #region GosItem

   /// <summary> 
   /// This class provides a data structure representing a GOS
   /// that is to be used as items in a combo box. An operator
   /// is provided to ensure that only the name is displayed in
   /// the combo box rather than the table description.
   /// </summary> 
   class GosItem
   {
     readonly GuestOsDescriptor mGOS;

      public GuestOsDescriptor GOS
      {
         get { return mGOS; }
      }

      /// <summary>
      /// Text shown in the combo. A null descriptor shows as empty. Experimental, legacy and
      /// terminated levels append a localized hint, as in "FullName (hint)"; any other level shows
      /// the full name alone.
      /// </summary>
      public override string ToString()
      {
         if (mGOS == null)
            return string.Empty;

         string exp = ConfigHelpers.StringifyEnum(GuestOsDescriptor.SupportLevel.experimental);
         string legacy = ConfigHelpers.StringifyEnum(GuestOsDescriptor.SupportLevel.legacy);
         string term = ConfigHelpers.StringifyEnum(GuestOsDescriptor.SupportLevel.terminated);

         string SupLvlNote = String.Empty;
         // SupportLevel_ is compared as a string against each enum's string form, and only the
         // first matching level adds a hint.
         if (exp.Equals(mGOS.SupportLevel_))
            SupLvlNote = VpxClient.Common.Localization.Resource.GetString("GosItem.SupportLevel.Hint.Experimental");
         else if (legacy.Equals(mGOS.SupportLevel_))
            SupLvlNote = VpxClient.Common.Localization.Resource.GetString("GosItem.SupportLevel.Hint.Legacy");
         else if (term.Equals(mGOS.SupportLevel_))
            SupLvlNote = VpxClient.Common.Localization.Resource.GetString("GosItem.SupportLevel.Hint.Terminated");

         if (!string.IsNullOrEmpty(SupLvlNote))
            return string.Format("{0} ({1})", mGOS.FullName, SupLvlNote);

         return mGOS.FullName;
      }

      public GosItem(GuestOsDescriptor gos)
      {
         mGOS = gos;
      }
   }
   #endregion

}
