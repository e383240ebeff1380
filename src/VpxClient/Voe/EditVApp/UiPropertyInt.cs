/*
 * Models an integer vApp property whose bounds are kept as decimal strings and compared digit by
 * digit, so no numeric parsing or overflow is involved. The constructor checks the bounds' text
 * form, then requires min <= max, stores them, and only then checks the default, because Validate
 * reads the stored bounds. The type string is plain "int" only for the exact Int32 range;
 * otherwise it is "int(min..max)".
 */
using System;
using System.Text.RegularExpressions;
using VpxClient.Ovf;
using VpxClient.Common.Localization;

namespace VpxClient.Voe.EditVApp
{
   public class UiPropertyInt : StaticUiProperty
   {
      /// <summary>
      /// Canonical decimal text checked by IsInteger; ordered by GreaterThan rather than by
      /// parsing.
      /// </summary>
      private string mMinValue;
      private string mMaxValue;

      /// <summary>
      /// Strings longer than this, sign included, fail IsInteger before the regex runs.
      /// </summary>
      private const int MAX_DIGITS = 100;

      public string MinValue
      {
         get { return mMinValue; }
      }

      public string MaxValue
      {
         get { return mMaxValue; }
      }

      public UiPropertyInt(int key, string classId, string id, string instanceId, string category,
                           string label, string description,
                           string type, string defaultValue, string value, bool userConfigurable,
                           string minValue, string maxValue)
         : base(key, classId, id, instanceId, category, label, description, type, defaultValue, value, userConfigurable)
      {
         // Bounds such as "007", "+5", " 5" or "" fail the regex and are rejected.
         if (!IsInteger(minValue) || !IsInteger(maxValue))
         {
            throw new InvalidType();
         }

         // Equal bounds pass, because GreaterThan returns false for equal strings.
         if (GreaterThan(minValue, maxValue))
         {
            throw new InvalidType();
         }

         mMinValue = minValue;
         mMaxValue = maxValue;

         // Must follow the assignments above, since Validate compares against mMinValue and
         // mMaxValue.
         if (!ValidateDefaultValue())
         {
            throw new InvalidDefaultValue();
         }
      }

      public override Vmomi.VApp.PropertyInfo ToProperty()
      {
         Vmomi.VApp.PropertyInfo prop = base.ToProperty();
         prop.Type = GetVcType();
         return prop;
      }

      public override string ToString()
      {
         return GetVcType();
      }

      public override string GetVcType()
      {
         return GetVcType(mMinValue, mMaxValue);
      }

      public static string GetVcType(string min, string max)
      {
         // This is an exact text match, so min "0" with max "2147483647" gives
         // "int(0..2147483647)".
         if (min == Int32.MinValue.ToString() &&
             max == Int32.MaxValue.ToString())
         {
            return "int";
         }
         else
         {
            return String.Format("int({0}..{1})", min, max);
         }
      }

      #region StaticProperty implementation

      public override string GetUiType()
      {
         return UI_NAME_UiPropertyInt;
      }

      #endregion

      /// <summary>
      /// Validate an integer string value defined for this UiPropertyInt.
      /// </summary>
      /// <param name="valueString">must be non-null</param>
      /// <returns>whether or not it is a valid integer for this property</returns>
      public bool Validate(string valueString)
      {
         VpxDebug.Assert(valueString != null);

         // The format check comes first, because GreaterThan expects canonical integers.
         if (!IsInteger(valueString))
         {
            return false;
         }

         if (GreaterThan(this.mMinValue, valueString))
         {
            return false;
         }

         if (GreaterThan(valueString, mMaxValue))
         {
            return false;
         }

         return true;
      }

      protected override bool ValidateDefaultValue()
      {
          // An empty default means none is set and skips the range check.
          return this.mDefaultValue == String.Empty || this.Validate(this.mDefaultValue);
      }

      /// <summary>
      /// Determines whether one number string is greater than another.
      /// </summary>
      public static bool GreaterThan(string intA, string intB)
      {
         VpxDebug.Assert(intA != null && intB != null);

         // remove any white space
         intA = intA.Trim();
         intB = intB.Trim();

         VpxDebug.Assert(IsInteger(intA) && IsInteger(intB));

         // A sign difference decides at once; "0" has no sign, so it counts as non-negative.
         bool negativeA = intA[0] == '-';
         bool negativeB = intB[0] == '-';
         if (negativeA && !negativeB)
         {
            return false;
         }
         else if (!negativeA && negativeB)
         {
            return true;
         }
         VpxDebug.Assert(negativeA == negativeB);

         // Canonical strings have no leading zeros, so with equal signs the longer one has the
         // larger magnitude. For negatives that makes it smaller: "-100" vs "-99" returns false.
         if (intA.Length > intB.Length)
         {
            return !negativeA;
         }

         if (intA.Length < intB.Length)
         {
            return negativeA;
         }

         // Equal lengths are compared by the first differing character. The '-' signs match, and
         // the digit characters sort in numeric order. For example, "-15" vs "-12" sees '5' > '2'
         // and returns !negativeA, which is false.
         for (int i = 0; i < intA.Length; ++i)
         {
            char c = intA[i];
            char c2 = intB[i];
            if (c > c2)
            {
               return !negativeA;
            }
            else if (c < c2)
            {
               return negativeA;
            }
         }
         // Equal values are not greater, so a value equal to either bound counts as in range.
         return false; // equal actually

      }

      public static bool IsInteger(string s)
      {
         if (s == null)
         {
            return false;
         }
         if (s.Length > MAX_DIGITS)
         {
            return false;
         }

         // Accepts "0", or an optional minus followed by a non-zero digit and more digits; "-0"
         // and leading zeros fail.
         Regex r = new Regex("^([0]|-?[1-9][0-9]*)$");
         Match m = r.Match(s);
         return m.Success;
      }
   }
}
