/*
 * Models a password vApp property whose length bounds come from UiPropertyBasic. Its type string
 * adds a length range only for bounds other than 0 and MAX_STRING_LENGTH. Validate takes two
 * entries, both trimmed: it reports a mismatch first and a length problem second, returning the
 * localized message through an out parameter.
 */
using System;
using VpxClient.Common.Localization;

namespace VpxClient.Voe.EditVApp {
    /// <summary>
    /// Represents a static password property.
    /// </summary>
    public class UiPropertyPassword : UiPropertyBasic { 

      public UiPropertyPassword(int key, string classId, string id, string instanceId, string category,
                                string label, string description, 
                                string type, string defaultValue, string value, bool userConfigurable,
                                int minLength, int maxLength) :
         base(key, classId, id, instanceId, category, label, description, type, defaultValue, value, userConfigurable, minLength, maxLength ) {
      }

      /// <summary>
      /// Uses the length bounds held by the UiPropertyBasic base.
      /// </summary>
      public override string GetVcType() {
         return GetVcType(this.MinLength, this.MaxLength) ;
      }

      /// <summary>
      /// Get the XML schema data type for this property.
      /// </summary>
      public static string GetVcType(int min, int max) {
         // For example, 0 and 8 give "password(..8)", 6 and MAX_STRING_LENGTH give
         // "password(6..)", and 6 and 8 give "password(6..8)".
         if (min == 0) {
            if (max == MAX_STRING_LENGTH) {
               return "password";
            } else {
               return String.Format("password(..{0})", max);
            }
         } else {
            if (max == MAX_STRING_LENGTH) {
               return String.Format("password({0}..)", min);
            } else {
               return String.Format("password({0}..{1})", min, max);
            }
         }
      }

      /// <summary>
      /// Length is measured on the text exactly as passed in. The message chosen depends on the
      /// bounds: a minimum of 0 uses a one-argument message with the maximum; a minimum of 1 with
      /// an unlimited maximum uses message 3; any other pair uses message 2 with both bounds.
      /// </summary>
      private bool ValidateLength(string text, out string errorMessage)
      {
         if (text.Length < mMinLength ||
             text.Length > mMaxLength)
         {
            string stringLengthError;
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
      /// Validate the entered password strings.
      /// </summary>
      public bool Validate(string text1, string text2, out string errorMessage)
      {
         VpxDebug.Assert(text1 != null);
         VpxDebug.Assert(text2 != null);

         // Leading and trailing spaces are ignored both in the comparison and in the length check.
         text1 = text1.Trim();
         text2 = text2.Trim();
         if (text1 != text2)
         {
            string error = Resource.GetString("vpxClient.StaticProperty.PasswordError1");
            errorMessage = String.Format(error);
            return false;
         };

         // The length is checked on the trimmed text.
         if (!ValidateLength(text1, out errorMessage))
         {
            return false;
         }

         if (!ValidateLength(text2, out errorMessage))
         {
            return false;
         }

         errorMessage = null;
         return true;
      }

      #region StaticProperty implementation

      public override string GetUiType() {
         return UI_NAME_UiPropertyPassword;
      }

      #endregion
    }
}
