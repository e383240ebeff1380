/*
 * Pairs a display string with an arbitrary value for list controls; ToString returns the display
 * name, and CompareTo orders items by it.
 */
using System;

namespace VpxClient.HostConfig.DVS
{
   public class ComboItem : IComparable<ComboItem>
   {
      /// <summary>
      /// These constants spell out the names of the DisplayName and Value properties below.
      /// </summary>
      public static String DISPLAY_NAME = "DisplayName";
      public static String VALUE = "Value";

      private string mDisplayName;
      private object mValue;

      #region Property Constracture
      #region Items
      public string DisplayName
      {
         get { return mDisplayName; }
      }
      public object Value
      {
         get { return mValue; }
      }
      #endregion

      #endregion
      
      #region Constracture
      public ComboItem(String displayName, object value)
      {
         mDisplayName = displayName;
         mValue = value;
      }
      #endregion

      #region Public Methods
      public int CompareTo(ComboItem other)
      {
         // A null item sorts before any item. Display names are compared with culture-sensitive
         // String.Compare, which sorts a null name first.
         if(other == null)
            return 1;
         else
            return String.Compare(this.DisplayName, other.DisplayName);
      }
      public override string ToString()
      {
         return DisplayName;
      }

      #endregion
   }
}
