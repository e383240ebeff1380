/*
 * Parses schedule times typed by the user and turns week day lists into display text.
 * ParseDateTime tries every date and time pattern of the current culture. ValidateDateTime calls
 * it and, when parsing fails, shows an error from ShowSampleTimeError and returns the parsed
 * localized sample time instead. WeekDaysStringFormatted joins day names with commas, or with a
 * localized connector when there are exactly two, and turns a seven-entry list into one localized
 * all-days string.
 */
using System;
using System.Collections;
using System.Text;

namespace VpxClient.StoragePod.EditStoragePodWizard.ScheduleTasks
{
   /// <summary>
   /// Helper methods for schedule task time parsing and week day formatting.
   /// </summary>
   class Util
   {
      /// <summary>
      /// Returns true only when sText matches one of the current culture's patterns, and then dt
      /// holds the parsed value; otherwise dt keeps DateTime.Now. Any exception other than
      /// FormatException is traced and also yields false.
      /// </summary>
      public static bool ParseDateTime(string sText, out DateTime dt)
      {
         bool bParsed = false;
         dt = DateTime.Now;
         
         try
         {
            // GetAllDateTimePatterns includes the time-only patterns, so input such as a short
            // time is accepted. AllowWhiteSpaces also lets extra spaces around and inside the text
            // match.
            dt = DateTime.ParseExact(sText, System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.GetAllDateTimePatterns(), System.Globalization.CultureInfo.CurrentCulture,
                                                        System.Globalization.DateTimeStyles.AllowWhiteSpaces);
            bParsed = true;
         }
         catch (System.FormatException)
         {
            // normal failure
         }
         catch (Exception ex)
         {
            QuabeVia.Utils.Log.Trace(ex);
         }

         return bParsed;
      }


      /// <summary>
      /// Parses the localized sample time and formats it with the culture's short time pattern "t",
      /// so the example in the error matches how the user's culture writes times. If the sample
      /// fails to parse, the message shows the current time, because ParseDateTime leaves it at
      /// DateTime.Now.
      /// </summary>
      public static void ShowSampleTimeError()
      {
         string formatError = Common.Localization.Resource.GetString("SDRS.ScheduleTask.Time");
         string sampleTime = Common.Localization.Resource.GetString("SDRS.ScheduleTask.SampleTime");

         DateTime sampleDateTime;
         ParseDateTime(sampleTime, out sampleDateTime);
         VpxClientCommon.Util.Dialogs.ShowError(string.Format(formatError, sampleDateTime.ToString("t", System.Globalization.CultureInfo.CurrentCulture)));
      }

      /// <summary>
      /// Trims the input before parsing, so dateTimeStr must not be null. On failure it shows the
      /// error dialog first and then returns the parsed sample time. The returned value does not
      /// show which of the two cases happened.
      /// </summary>
      public static DateTime ValidateDateTime(string dateTimeStr)
      {
         DateTime dt;

         if (!ParseDateTime(dateTimeStr.Trim(), out dt))
         {
            ShowSampleTimeError();
            string defTime = Common.Localization.Resource.GetString("SDRS.ScheduleTask.SampleTime");
            ParseDateTime(defTime, out dt);
         }

         return dt;
      }



      /// <summary>
      /// Converts selected week days enumeration to a informative string.
      /// </summary>
      /// <param name="weekDays"/>
      /// <param name="shortFormat">Is set to true retrieves short week day names.</param>
      /// <returns>string</returns>
      public static string WeekDaysStringFormatted(ArrayList weekDays, bool shortFormat)
      {
         int WeekDaysCount = weekDays.Count;

         // A list with seven entries returns the single all-days string without checking which
         // days it holds.
         if (WeekDaysCount == 7)
            return Common.Localization.Resource.GetString("vpxClient.WeekDays.All");

         StringBuilder weekDaysString = new StringBuilder(WeekDaysCount);
         int index = 0;
         
         foreach (DayOfWeek weekDay in weekDays)
         {      
            string weekDayName = shortFormat ? GetWeekDayShortName(weekDay) : EvteTo.Vim.Client.Common.Localization.I18N.GetDayName(weekDay);
            weekDaysString.Append(weekDayName);

            // The separator goes only between names, never after the last one. For example, two
            // days give the first name, the localized connector and the second name; three days
            // give "Monday, Tuesday, Wednesday". An empty list returns an empty string.
            if(++index < WeekDaysCount)
            {
               if(WeekDaysCount == 2)
                  weekDaysString.Append(Common.Localization.Resource.GetString("SDRS.ScheduleTask.Time.And"));
               else
                  weekDaysString.Append(", ");               
            }
         }

         return weekDaysString.ToString();
      }


      /// <summary>
      /// Maps each of the seven DayOfWeek values to its localized short name; any other value gives
      /// an empty string.
      /// </summary>
      public static string GetWeekDayShortName(DayOfWeek day)
      {
         switch (day)
         {
            case DayOfWeek.Monday:
               return Common.Localization.Resource.GetString("vpxClient.WeekDays.Monday.Short");
            case DayOfWeek.Tuesday:
               return Common.Localization.Resource.GetString("vpxClient.WeekDays.Tuesday.Short");
            case DayOfWeek.Wednesday:
               return Common.Localization.Resource.GetString("vpxClient.WeekDays.Wednesday.Short");
            case DayOfWeek.Thursday:
               return Common.Localization.Resource.GetString("vpxClient.WeekDays.Thursday.Short");
            case DayOfWeek.Friday:
               return Common.Localization.Resource.GetString("vpxClient.WeekDays.Friday.Short");
            case DayOfWeek.Saturday:
               return Common.Localization.Resource.GetString("vpxClient.WeekDays.Saturday.Short");
            case DayOfWeek.Sunday:
               return Common.Localization.Resource.GetString("vpxClient.WeekDays.Sunday.Short");
            default:
                return string.Empty;
         }
      }
   }
}
