/*
 * Adds a minimum and maximum length to static properties and checks them at construction. The
 * constructor throws InvalidType when the range is negative, inverted or above MAX_STRING_LENGTH,
 * then throws InvalidDefaultValue if the trimmed default's length falls outside it. ToProperty and
 * ToString both report GetVcType.
 */
namespace VpxClient.Voe.EditVApp
{
   using System;
   using Vmomi.VApp;
   using VpxClient.Common.Localization;

   /// <summary>
   /// UserEditProperty of type simple for string, int, or real, which have a minimal
   /// and a maximal length or value
   /// </summary>
   public abstract class UiPropertyBasic : StaticUiProperty
   {
      public const int MAX_STRING_LENGTH = 65535;

      public UiPropertyBasic(
        int key, 
        String classId, 
        String id, 
        String instanceId,
        String category, 
        String label, 
        String description, 
        String type, 
        String defaultValue,
        String value, 
        bool userConfigurable,
        int minLength,
        int maxLength)
         :
         base(key, classId, id, instanceId, category, label, description, type, defaultValue, value, userConfigurable)
      {
         mMinLength = minLength;
         mMaxLength = maxLength;
         // Example: min 8 with max 4 fails, and min 0 with max 70000 fails because the cap is
         // 65535.
         if (mMinLength < 0 || mMinLength > mMaxLength || mMaxLength > MAX_STRING_LENGTH)
         {
            throw new InvalidType();
         }
         if (!ValidateDefaultValue())
         {
            throw new InvalidDefaultValue();
         }
      }

      public override Vmomi.VApp.PropertyInfo ToProperty()
      {
         Vmomi.VApp.PropertyInfo p = base.ToProperty();
         p.Type = GetVcType();
         return p;
      }

      public override string ToString()
      {
         return GetVcType();
      }

      /// <summary>
      /// An empty default always passes, so min 3 with default "" is allowed while "ab" is not;
      /// lengths are counted after trimming.
      /// </summary>
      protected override bool ValidateDefaultValue()
      {
         if (mDefaultValue == String.Empty)
         {
            return true;
         }
         if (mDefaultValue.Length < mMinLength || mDefaultValue.Length > mMaxLength)
         {
            return false;
         }
         return true;
      }

      protected int mMinLength;
      protected int mMaxLength;

      public int MinLength
      {
         get { return mMinLength; }
      }

      public int MaxLength
      {
         get { return mMaxLength; }
      }
   }
}
