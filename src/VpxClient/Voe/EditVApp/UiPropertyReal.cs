/*
 * Models a real-number vApp property with inclusive double bounds, where double.MinValue and
 * double.MaxValue mean unbounded. TryParseReal accepts invariant text with either '.' or ',' as
 * the decimal separator. DoubleToRealString writes values back in round-trip invariant form. The
 * bounded constructor only checks the default, while the unbounded one also rewrites it to the
 * normalized form.
 */
using System;
using System.Globalization;
using VpxClient.Common.Localization;

namespace VpxClient.Voe.EditVApp
{
   public class UiPropertyReal : StaticUiProperty
   {
      /// <summary>
      /// Set to double.MinValue and double.MaxValue when no range applies; HasMinMax relies on
      /// these sentinels.
      /// </summary>
      private double mMinValue;
      private double mMaxValue;

      public double MinValue
      {
         get { return mMinValue; }
      }

      public double MaxValue
      {
         get { return mMaxValue; }
      }

      public UiPropertyReal(int key, string classId, string id, string instanceId, string category,
                            string label, string description,
                            string type, string defaultValue, string value, bool userConfigurable,
                            string minValue, string maxValue)
         : base(key, classId, id, instanceId, category, label, description, type, defaultValue, value, userConfigurable)
      {
         if (!TryParseReal(minValue, out mMinValue))
         {
            throw new InvalidType();
         }

         if (!TryParseReal(maxValue, out mMaxValue))
         {
            throw new InvalidType();
         }

         // Equal bounds are allowed.
         if (mMinValue > mMaxValue)
         {
            throw new InvalidType();
         }

         if (!ValidateDefaultValue())
         {
            throw new InvalidDefaultValue();
         }
      }

      /// <summary>
      /// This constructor makes the property unbounded.
      /// </summary>
      public UiPropertyReal(int key, string classId, string id, string instanceId, string category,
                            string label, string description,
                            string type, string defaultValue, string value, bool userConfigurable)
         : base(key, classId, id, instanceId, category, label, description, type, defaultValue, value, userConfigurable)
      {
         mMinValue = double.MinValue;
         mMaxValue = double.MaxValue;
         string error;
         // Validate writes the normalized text back into mDefaultValue, so a default of "1,5" is
         // stored as "1.5".
         if (this.mDefaultValue != String.Empty && !this.Validate(this.mDefaultValue, out this.mDefaultValue, out error))
         {
            throw new InvalidDefaultValue();
         }
      }

      public static bool TryParseReal(string str, out double value)
      {
         // NumberFormatInfo.InvariantInfo is read-only, so it is cloned before the separator is
         // changed below.
         NumberFormatInfo format = NumberFormatInfo.InvariantInfo.Clone() as NumberFormatInfo;
         if (double.TryParse(str, System.Globalization.NumberStyles.Float, format, out value))
            return true;
         // NumberStyles.Float allows no group separators, so "2,5" fails the first pass and parses
         // here as 2.5.
         format.NumberDecimalSeparator = ",";
         if (double.TryParse(str, System.Globalization.NumberStyles.Float, format, out value))
            return true;
         return false;
      }

      public static string DoubleToRealString(double d)
      {
         // The "r" format round-trips the double, and invariant formatting always writes '.' as
         // the decimal separator.
         return d.ToString("r", NumberFormatInfo.InvariantInfo);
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

      public static string GetVcType(double min, double max)
      {
         // For example, min 0 with max double.MaxValue gives "real(0..1.7976931348623157E+308)".
         if (!HasMinMax(min, max))
         {
            return "real";
         }
         else
         {
            return String.Format("real({0}..{1})", DoubleToRealString(min), DoubleToRealString(max));
         }
      }

      private static bool HasMinMax(double min, double max)
      {
         // A range applies if either bound differs from its sentinel.
         return min != double.MinValue || max != double.MaxValue;
      }

      #region StaticProperty implementation

      public override string GetUiType()
      {
         return UI_NAME_UiPropertyReal;
      }

      #endregion

      public bool Validate(string valueString, out string realString, out string error)
      {
         VpxDebug.Assert(valueString != null);

         double value;
         if (!TryParseReal(valueString, out value))
         {
            realString = String.Empty;
            // When a range applies, the parse error states the range, so the user sees the allowed
            // values.
            if (HasMinMax(mMinValue, mMaxValue))
            {
               error = string.Format(Resource.GetString("vpxClient.StaticProperty.RealRangeError"), this.mMinValue, this.mMaxValue);
            }
            else
            {
               error = Resource.GetString("vpxClient.StaticProperty.RealError");
            }
            return false;
         }

         // Set even when the value is out of range, so callers still get normalized text.
         realString = DoubleToRealString(value);

         // Both bounds are inclusive.
         if (this.mMinValue > value || value > this.mMaxValue)
         {
            error = string.Format(Resource.GetString("vpxClient.StaticProperty.RealRangeError"), this.mMinValue, this.mMaxValue);
            return false;
         }

         error = string.Empty;
         return true;
      }

      protected override bool ValidateDefaultValue()
      {
         string realString;
         string error;
         // The normalized text is discarded here, so this path does not rewrite the default.
         return this.mDefaultValue == String.Empty || this.Validate(this.mDefaultValue, out realString, out error);
      }

      public static bool IsReal(string s)
      {
         double value;
         return TryParseReal(s, out value);
      }
   }
}
