/*
 * Models a string vApp property whose length bounds come from UiPropertyBasic. Validate trims the
 * text and checks its length against those bounds, choosing one of three localized messages
 * depending on the bounds. The type string is "string", with a length range added only when a
 * bound is not 0 or MAX_STRING_LENGTH.
 */
using System;
using VpxClient.Common.Localization;

namespace VpxClient.Voe.EditVApp {
    /// <summary>
    /// Represents a static string property.
    /// </summary>
    public class UiPropertyString : UiPropertyBasic { 

      public UiPropertyString(int key, string classId, string id, string instanceId, string category,
                              string label, string description,
                              string type, string defaultValue, string value, bool userConfigurable,
                              int minLength, int maxLength) :
         base (key, classId, id, instanceId, category, label, description, type, defaultValue, value, userConfigurable, minLength, maxLength) {
      }

      public override string GetVcType() {
         return GetVcType(this.MinLength, this.MaxLength);
      }


      /// <summary>
      /// Validate the string.
      /// </summary>
      public bool Validate(string text, out string errorMessage)
      {
         VpxDebug.Assert(text != null);
         // Only the local copy is trimmed, so surrounding whitespace does not count toward the
         // length.
         text = text.Trim();

         if (text.Length < mMinLength ||
             text.Length > mMaxLength)
         {
            string stringLengthError;
            // A minimum of 0 uses a message that takes only the maximum.
            if (mMinLength == 0)
            {
               stringLengthError =
                  Resource.GetString("vpxClient.StaticProperty.StringLengthError1");
               errorMessage = String.Format(stringLengthError, mMaxLength);
            }
            else if (mMinLength == 1 && mMaxLength == MAX_STRING_LENGTH)
            {
               stringLengthError =
                  Resource.GetString("vpxClient.StaticProperty.StringLengthError3");
               errorMessage = String.Format(stringLengthError, mMinLength, mMaxLength);
            }
            else
            {
               stringLengthError =
                  Resource.GetString("vpxClient.StaticProperty.StringLengthError2");
               errorMessage = String.Format(stringLengthError, mMinLength, mMaxLength);
            }
            return false;
         }

         errorMessage = null;
         return true;
      }


      /// <summary>
      /// Get the XML schema data type for this property.
      /// </summary>
      public static string GetVcType(int min, int max) {
         // For example, 0 and 20 give "string(..20)", and 3 with MAX_STRING_LENGTH gives
         // "string(3..)".
         if (min == 0) {
            if (max == MAX_STRING_LENGTH) {
               return "string";
            } else {
               return String.Format("string(..{0})", max);
            }
         } else {
            if (max == MAX_STRING_LENGTH) {
               return String.Format("string({0}..)", min);
            } else {
               return String.Format("string({0}..{1})", min, max);
            }
         }
      }

      #region StaticProperty implementation

      public override string GetUiType() {
         return UI_NAME_UiPropertyString;
      }

      #endregion
    }
}
