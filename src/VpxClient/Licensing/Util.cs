/*
 * Static helpers for the licensing screens. They show evaluation-exit dialogs and fetch purchase
 * links from an XML file served by the connected host. They turn remaining hours or expiration
 * dates into localized text and colors, read feature, add-on and diagnostic entries out of license
 * property lists, and format downgrade and fault messages. Most feature lookups first go through
 * GetSpecificLicenseDataVersion, which picks the license variant matching a DLF file version
 * before any property is scanned. The only shared state is the static constants and property-key
 * strings at the end of the class; nothing is cached between calls.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using VpxClient.Common.Localization;
using VpxClient.Common.Util;
using Helper = VpxClient.Common.Util.Helper;
using QuabeVia;
using QuabeVia.Utils;
using VpxClientCommon.Util;
using EvteTo.Vim.Ui.Framework;
using System.Net;
using System.Collections;
using VpxClient.Licensing.InMemoryModel;
using VpxClient.Licensing.InMemoryModel.Impl;
using VpxClient.Licensing.HostConnection;


namespace VpxClient.Licensing
{
   #region util

   /// <summary>
   /// Licensing utility class.
   /// </summary>
   internal static class Util
   {
      /// <summary>
      /// Indent placed before each bulleted feature line in the expired-license dialog and before
      /// each fault line built by FormatLicenseFaultErrorMessage.
      /// </summary>
      private const string PADDING = "   ";

      #region captions

      /// <summary>
      /// Show dialog for ESX license expired.
      /// </summary>
      public static void ShowEsxLicenseExpired(Uri host, string[] featureList)
      {
         // Any exception raised while the dialog is built or shown goes to Helper.ConsumeException
         // and does not reach the caller. That includes a null featureList, which fails at the
         // Length check.
         try
         {
            // The using block disposes the dialog once the modal ShowDialog call returns.
            using (EvalExitDebrief dlg = new EvalExitDebrief())
            {
               dlg.Text = Resource.GetString("Licensing.ExitEvalDebrief.Esx40Caption");

               // An empty feature list selects a separate resource text that takes no argument, so
               // the dialog never shows an empty bullet block.
               if (featureList.Length > 0)
               {
                  string featureStr = "";
                  foreach (string feature in featureList)
                  {
                     // A newline goes only between entries. For example, ["A","B"] builds "   *
                     // A\n   * B", with no trailing newline after the last bullet.
                     if (featureStr != "")
                     {
                        featureStr += "\n";
                     }
                     featureStr += PADDING + "* " + feature;
                  }

                  // The joined bullet list is the single format argument passed to the
                  // expired-features resource text.
                  dlg.EvalDebrief = string.Format(Resource.GetString("Licensing.ExitEvalDebrief.Esx40EvalExpired"),
                     featureStr);
               }
               else
               {
                  dlg.EvalDebrief = Resource.GetString("Licensing.ExitEvalDebrief.Esx40EvalExpiredNoFeatures");
               }

               dlg.PurchaseInfoText = Resource.GetString("Licensing.ExitEvalDebrief.PurchaseInfoTextEsx40");

               // The purchase link is built for the single-host case with zero remaining days,
               // whatever the real evaluation state.
               dlg.PurchaseInfoUrl = GetEvalUrl(0, true, host);

               dlg.ShowDialog();
            }
         }
         catch (Exception e)
         {
            Helper.ConsumeException(e);
         }
      }


      /// <summary>
      /// Shows the exit-evaluation dialog and returns true only when the user closes it with OK.
      /// Every other close result, and any exception (which is consumed), gives false. The host
      /// flag picks the caption, body and purchase texts.
      /// </summary>
      public static bool ShowEvalExit(Boolean bIsHost, Uri host, long remainingHours, long remainingDays)
      {
         try
         {
            using (EvalExitDebrief dlg = new EvalExitDebrief())
            {
               if (bIsHost)
               {
                  dlg.Text = Resource.GetString("Licensing.ExitEvalDebrief.EsxCaption");

                  // Only the host branch reads remainingHours. Any positive value, such as 5,
                  // selects the exiting text; 0 or a negative value selects the expired text.
                  if (remainingHours > 0)
                  {
                     dlg.EvalDebrief = Resource.GetString("Licensing.ExitEvalDebrief.EsxExitingEval");
                  }
                  else
                  {
                     dlg.EvalDebrief = Resource.GetString("Licensing.ExitEvalDebrief.EsxEvalExpired");
                  }

                  dlg.PurchaseInfoText = Resource.GetString("Licensing.ExitEvalDebrief.PurchaseInfoTextEsx");
               }
               else
               {
                  dlg.Text = Resource.GetString("Licensing.ExitEvalDebrief.VcCaption");

                  dlg.EvalDebrief = Resource.GetString("Licensing.ExitEvalDebrief.VcExitingEval");

                  dlg.PurchaseInfoText = Resource.GetString("Licensing.ExitEvalDebrief.PurchaseInfoText");
               }

               // remainingDays becomes the second format argument of the purchase link, and the
               // host flag chooses the type token for the first.
               dlg.PurchaseInfoUrl = GetEvalUrl(remainingDays, bIsHost, host);

               if (DialogResult.OK == dlg.ShowDialog())
               {
                  return true;
               }
            }
         }
         catch (Exception e)
         {
            Helper.ConsumeException(e);
         }
         return false;
      }



      #endregion


      #region date

      /// <summary>
      /// Get the expiration date of an evaluation license as a long date string.
      /// </summary>
      /// <param name="eval"></param>
      /// <returns>Expiration date string, or an empty string.</returns>
      public static string GetExpirationDate(Vmomi.LicenseManager.EvaluationLicense eval)
      {
         // A null evaluation yields the empty string rather than a date.
         string expirationDate = "";
         if (eval != null)
         {
            DateTime expDateTime = DateTime.Now;
            // The remaining hours are added to the local current time, and only the date part is
            // kept. For example, 50 hours from Monday 10:00 lands on Wednesday 12:00 and prints as
            // Wednesday's long date.
            expDateTime = expDateTime.AddHours((double)eval.RemainingHours.Value);
            expirationDate = expDateTime.ToLongDateString();
         }
         return expirationDate;
      }

      /// <summary>
      /// Calculate the expiration date based on hours/minutes from now on.
      /// </summary>
      /// <param name="expirationHours"></param>
      /// <param name="expirationMinutes"></param>
      /// <returns>Expiration date.</returns>
      public static DateTime? CalculateExpirationDate(int expirationHours, int expirationMinutes)
      {
         DateTime expDateTime;
         DateTime now = DateTime.Now;
         // The hours and minutes are added to the local current time. For example, 2 hours and 30
         // minutes at 09:00:00 gives 11:30:00.
         expDateTime = now.AddHours((double)expirationHours).AddMinutes((double)expirationMinutes);
         // EXPIRATION_CALCULATION_EPSILON_SECONDS (5) seconds are taken off, so 11:30:00 becomes
         // 11:29:55. The method always returns a value despite its nullable return type.
         return expDateTime.AddSeconds(-EXPIRATION_CALCULATION_EPSILON_SECONDS);
      }

      #endregion


      #region website information

      /// <summary>
      /// Get a URL to purchase the appropriate license
      /// </summary>
      /// <param name="nRemainingDays">Days Remaining (retrieved from the VC Server Product License)</param>
      /// <param name="isSingleHost">We are connected to VC (false) or ESX (true)</param>
      /// <param name="server"></param>
      /// <returns>Website url</returns>
      public static string GetEvalUrl(long nRemainingDays, bool isSingleHost, Uri server)
      {
         // Step 1:  Get the URL for the eval website
         string type = isSingleHost ? "ESX" : "VC";
         // This localized default link is kept when the download or XML lookup fails, and it still
         // goes through the format step below.
         string evalURL = Resource.GetString("Licensing.LinkToEvalWebsite");

         MemoryStream stream = null;
         try
         {
            // Download the full oem.xml file
            string oemFileLocation = GetOEMFileLocation(server);
            // The whole link file is fetched as bytes from the path that GetOEMFileLocation builds
            // on the connected server.
            byte[] bytes = WebQuery.RequestBytes(oemFileLocation, 10);

            // Read the eval website URL from the oem.xml file
            stream = new MemoryStream(bytes);
            // The reader descends in order to the oem element, then licensing, then evalUrl. If
            // one of them is absent, the content read fails and the catch keeps the localized
            // default link.
            using (XmlReader reader = XmlReader.Create(stream))
            {
               reader.ReadToDescendant(OEM_TAG);
               reader.ReadToDescendant(LICENSING_TAG);
               reader.ReadToDescendant("evalUrl");
               evalURL = reader.ReadElementContentAsString();
            }
         }
         catch (Exception ex)
         {
            Helper.ConsumeException(ex);
         }
         finally
         {
            // The memory stream is closed in finally, whether parsing succeeded or threw.
            if (stream != null)
            {
               stream.Close();
            }
         }

         // Step 2:  Replace the {ESX|VC} type, number of days passed in
         try
         {
            // The type token fills {0} and the day count fills {1}. For example, a template ending
            // "days={1}" with 12 remaining days ends "days=12". A template that String.Format
            // rejects is consumed, and the link is returned unformatted.
            evalURL = String.Format(evalURL, type, nRemainingDays);
         }
         catch (Exception ex)
         {
            Helper.ConsumeException(ex);
         }

         //OK, now we're done:
         return evalURL;
      }


      /// <summary>
      /// Get a URL for another tab or Panel for purchasing
      /// </summary>
      /// <param name="otherURLString">A String from OEM.xml indicating Other URL</param>
      /// <returns></returns>
      public static string GetOtherURL(string otherURLString, Uri host)
      {
         // Unlike GetEvalUrl, there is no localized fallback and no formatting step: a failed
         // download or a missing element returns the empty string.
         string otherURL = "";

         MemoryStream stream = null;
         try
         {
            // Download the full oem.xml file
            string oemFileLocation = GetOEMFileLocation(host);
            byte[] bytes = WebQuery.RequestBytes(oemFileLocation, 10);

            stream = new MemoryStream(bytes);
            using (XmlReader reader = XmlReader.Create(stream))
            {
               reader.ReadToDescendant(OEM_TAG);
               reader.ReadToDescendant(LICENSING_TAG);
               // The caller-supplied element name is looked up as the third level, below oem and
               // licensing.
               reader.ReadToDescendant(otherURLString);
               otherURL = reader.ReadElementContentAsString();
            }
         }
         catch (Exception ex)
         {
            Helper.ConsumeException(ex);
         }
         finally
         {
            if (stream != null)
            {
               stream.Close();
            }
         }

         return otherURL;
      }

      private static string GetOEMFileLocation(Uri server)
      {
         // Keeps only the scheme, host and port of the server URI and replaces its path with
         // CUSTOM_OEM_NAME. The original path and query are dropped, so a server URI ending in
         // /sdk still yields a link file path of /client/customLinks.xml.
         UriBuilder oemFileLocation = new UriBuilder(server.Scheme, server.Host, server.Port, Util.CUSTOM_OEM_NAME);
         return oemFileLocation.ToString();
      }
      #endregion

      #region eval

      /// <summary>
      /// Get remaining days left in eval.
      /// </summary>
      /// <param name="eval"></param>
      /// <returns></returns>
      public static long GetRemainingDays(Vmomi.LicenseManager.EvaluationLicense eval)
      {
         long remainingHours;
         remainingHours = (long)eval.RemainingHours;

         // Zero or negative hours count as 0 days, so an expired evaluation never reports a
         // negative day count.
         if (remainingHours <= 0)
         {
            return 0;
         }
         else if (remainingHours >= 24)
         {
            // Whole days come from integer division, and any leftover hours round up. For example,
            // 24 hours gives 1, 25 gives 2 and 48 gives 2.
            long RemainingDays = remainingHours / 24;
            if (0 != (remainingHours % 24))
               RemainingDays++;
            return RemainingDays;
         }
         else
         {
            // Any positive count below 24 hours, from 1 to 23, reports a single day.
            return 1;
         }
      }


      /// <summary>
      /// Get evaluation string.
      /// </summary>
      /// <param name="eval"></param>
      /// <returns></returns>
      public static string GetEvalString(Vmomi.LicenseManager.EvaluationLicense eval)
      {
         long remainingHours;
         remainingHours = (long)eval.RemainingHours;
         // The hour count is cast to int and turned into a TimeSpan. For example, 30 hours is 1.25
         // days, which TranslateHoursToString rounds up to the two-days text.
         return TranslateHoursToString(new TimeSpan((int)remainingHours, 0, 0));
      }


      /// <summary>
      /// Get evaluation string.
      /// </summary>
      /// <param name="licenseData"></param>
      /// <returns></returns>
      public static string GetEvalString(LicenseData licenseData)
      {
         // The text is computed against the current local time, so repeated calls show less time
         // remaining. A license with no expiration date gives null, not a message.
         DateTime? expirationDate = licenseData.ExpirationDate;
         if (expirationDate != null)
         {
            return TranslateHoursToString(expirationDate.Value.Subtract(DateTime.Now));
         }

         return null;
      }


      /// <summary>
      /// Get license remaining time
      /// </summary>
      /// <param name="licenseData"></param>
      /// <returns></returns>
      public static TimeSpan GetLicenseRemainingTime(LicenseData licenseData)
      {
         DateTime? expirationDate = licenseData.ExpirationDate;
         if (expirationDate != null)
         {
            // A past expiration date gives a negative span.
            return expirationDate.Value.Subtract(DateTime.Now);
         }

         // A license with no expiration date also gives a zero span, so the result alone cannot
         // tell a never-expiring license from one expiring now.
         return new TimeSpan(0);
      }


      /// <summary>
      /// Picks the largest unit that fits, and every unit is rounded up. Anything at or below zero
      /// minutes is expired, one day or more is shown in days, one hour or more in hours, and the
      /// rest in minutes.
      /// </summary>
      public static string TranslateHoursToString(TimeSpan remainingTime)
      {
         if (remainingTime.TotalMinutes <= 0)
         {
            return Resource.GetString("vpxClient.EvaluationLicense.ExpiredHost");
         }
         else if (remainingTime.TotalDays >= 1)
         {
            // Ceiling rounds partial days up. A span of exactly 1.0 days is the only case that
            // reaches the singular text, while 1.01 days shows as 2 days.
            long remainingDays = (long)Math.Ceiling(remainingTime.TotalDays);
            if (1 == remainingDays)
            {
               return Resource.GetString("vpxClient.EvaluationLicense.HostDayRemaining");
            }
            else
            {
               return String.Format(Resource.GetString("vpxClient.EvaluationLicense.HostDaysRemaining"),
                  remainingDays);
            }
         }
         else if (remainingTime.TotalHours >= 1)
         {
            // Exactly one hour gives the singular text. For example, 90 minutes rounds up to 2
            // hours.
            long remainingHours = (long)Math.Ceiling(remainingTime.TotalHours);
            if (1 == remainingHours)
            {
               return Resource.GetString("vpxClient.EvaluationLicense.HostHourRemaining");
            }
            else
            {
               return String.Format(Resource.GetString("vpxClient.EvaluationLicense.HostHoursRemaining"),
                  remainingHours);
            }
         }
         else
         {
            // Minutes always use the plural format. For example, 30 seconds (0.5 minutes) rounds
            // up and prints with the value 1.
            long remainingMinutes = (long)Math.Ceiling(remainingTime.TotalMinutes);
            return String.Format(Resource.GetString("vpxClient.EvaluationLicense.HostMinutesRemaining"),
               remainingMinutes);
         }
      }
      /// <summary>
      /// Calculate background color and text color.
      /// </summary>
      /// <param name="nRemainingHours"></param>
      /// <param name="backColor"></param>
      /// <param name="textColor"></param>

      public static void TranslateHoursToColor(long nRemainingHours,
                                     ref Color backColor, ref Color textColor)
      {
         // Three bands: below EVAL_ENDING (24 hours, negative values included) uses the E_ color
         // components with white text; from 24 up to 239 hours uses the W_ components with control
         // text; 240 hours or more uses the system control colors. For example, 100 hours falls in
         // the middle band.
         if (nRemainingHours < EVAL_ENDING)
         {
            backColor = System.Drawing.Color.FromArgb(E_RED, E_GREEN, E_BLUE);
            textColor = System.Drawing.Color.White;
            return;
         }
         else if (nRemainingHours < WARNING)
         {
            backColor = System.Drawing.Color.FromArgb(W_RED, W_GREEN, W_BLUE);
            textColor = System.Drawing.SystemColors.ControlText;
            return;
         }
         else
         {
            backColor = System.Drawing.SystemColors.Control;
            textColor = System.Drawing.SystemColors.ControlText;
            return;
         }
      }


      #endregion

      #region license data transform

      /// <summary>
      /// Convert license info array to license data array.
      /// </summary>
      /// <param name="licenseInfoArray"></param>
      /// <returns></returns>
      public static LicenseData[] LicenseInfoToLicenseData(Vmomi.LicenseManager.LicenseInfoArray licenseInfoArray)
      {
         // The result has one element per input entry, in the same order, each wrapped in a new
         // LicenseDataImpl. An empty input gives an empty array.
         LicenseData[] licenseDatas = new LicenseData[licenseInfoArray.Count];
         for (int i = 0; i < licenseInfoArray.Count; i++)
         {
            licenseDatas[i] = new LicenseDataImpl(licenseInfoArray[i]);
         }
         return licenseDatas;
      }


      /// <summary>
      /// Get the features that are enabled by the license given a feature key.
      /// </summary>
      /// <param name="licenseData">License info.</param>
      /// <param name="dlfFileVersion">DLF file version.</param>
      /// <param name="featureKey">Feature key to look for in the license.</param>
      /// <returns>String containing the UI string for the feature key.</returns>
      public static string GetLicenseFeatureByFeatureKey(LicenseData licenseData, string dlfFileVersion, string featureKey)
      {
         // Scans both feature and add-on entries of the license variant for the given DLF version.
         // It returns the display Value of the first KeyValue whose Key equals featureKey. Entries
         // stored as plain strings are skipped, and null is returned when nothing matches.
         if(licenseData != null && licenseData.Properties != null)
         {
            LicenseData specificLicenseData = GetSpecificLicenseDataVersion(licenseData, dlfFileVersion);
            foreach(Vmomi.KeyAnyValue prop in specificLicenseData.Properties)
            {
               if(prop.Key == PROPERTY_KEY_FEATURE || prop.Key == PROPERTY_KEY_ADDON)
               {
                  Vmomi.KeyValue keyVal = prop.Value as Vmomi.KeyValue;
                  if(keyVal != null && keyVal.Key == featureKey)
                  {
                     return keyVal.Value;
                  }
               }
            }
         }
         return null;
      }

      /// <summary>
      /// Get DLF file version from license entity
      /// </summary>
      /// <param name="entity">License entity</param>
      /// <returns>String containing the DLF file verison</returns>
      public static string GetLicenseEntityDlfFileVersion(LicenseEntity entity)
      {
         // Only dormant entities carry a DLF file version. Every other entity yields null, which
         // GetSpecificLicenseDataVersion treats as "use the license as given".
         if (entity is DormantLicenseEntity)
         {
            return (entity as DormantLicenseEntity).DlfFileVersion;
         }

         return null;
      }

      /// <summary>
      /// Check for edition features
      /// </summary>
      /// <param name="licenseData"></param>
      /// <param name="dlfFileVersion">DLF file version</param>
      /// <returns></returns>
      public static string[] GetLicenseEditionFeatures(LicenseData licenseData, string dlfFileVersion)
      {
         // The lookup runs before the null guard. This is harmless because
         // GetSpecificLicenseDataVersion returns null for a null license, and the guard then skips
         // the scan.
         LicenseData specificLicenseData = GetSpecificLicenseDataVersion(licenseData, dlfFileVersion);
         List<string> features = new List<string>();
         if(specificLicenseData != null && specificLicenseData.Properties != null)
         {
            foreach(Vmomi.KeyAnyValue keyValue in specificLicenseData.Properties)
            {
               if(keyValue.Key == PROPERTY_KEY_FEATURE)
               {
                  // A feature entry may hold a KeyValue, whose display Value is taken, or a plain
                  // string, taken as is. Other value types are ignored. Order follows the property
                  // list, and duplicates are kept.
                  if(keyValue.Value is Vmomi.KeyValue)
                  {
                     features.Add((keyValue.Value as Vmomi.KeyValue).Value);
                  }
                  else if(keyValue.Value is string)
                  {
                     features.Add((string)keyValue.Value);
                  }
               }
            }
         }
         return features.ToArray();
      }

      /// <summary>
      /// Check for add-on features
      /// </summary>
      /// <param name="licenseData"></param>
      /// <param name="dlfFileVersion"></param>
      /// <returns></returns>
      public static string[] GetLicenseAddOnFeatures(LicenseData licenseData, string dlfFileVersion)
      {
         List<string> features = new List<string>();
         if(licenseData != null && licenseData.Properties != null)
         {
            LicenseData specificLicenseData = GetSpecificLicenseDataVersion(licenseData, dlfFileVersion);
            foreach(Vmomi.KeyAnyValue keyValue in specificLicenseData.Properties)
            {
               // Same extraction as the edition features, but only entries keyed as add-ons are
               // collected.
               if(keyValue.Key == PROPERTY_KEY_ADDON)
               {
                  if(keyValue.Value is Vmomi.KeyValue)
                  {
                     features.Add((keyValue.Value as Vmomi.KeyValue).Value);
                  }
                  else if(keyValue.Value is string)
                  {
                     features.Add((string)keyValue.Value);
                  }
               }
            }
         }
         return features.ToArray();
      }

      /// <summary>
      /// Check for feature
      /// </summary>
      public static bool CheckLicenseFeature(LicenseData licenseData, string dlfFileVersion, string featureKey)
      {
         LicenseData specificLicenseData = GetSpecificLicenseDataVersion(licenseData, dlfFileVersion);
         bool found = false;
         if(specificLicenseData != null && specificLicenseData.Properties != null)
         {
            foreach(Vmomi.KeyAnyValue keyValue in specificLicenseData.Properties)
            {
               // Matching uses the KeyValue's Key, not its display Value, so plain-string feature
               // entries can never match. The loop stops at the first hit.
               if(keyValue.Key == PROPERTY_KEY_FEATURE && keyValue.Value is Vmomi.KeyValue)
               {
                  string key = (keyValue.Value as Vmomi.KeyValue).Key;
                  if(key != null && key == featureKey)
                  {
                     found = true;
                     break;
                  }
               }
            }
         }
         return found;
      }

      /// <summary>
      /// Check license for a specific DLF file verison
      /// </summary>
      public static bool CheckLicenseForDlfVersion(LicenseData licenseData, string dlfFileVersion)
      {
         // A null license is never acceptable. A null version accepts any license. Otherwise
         // either the main license or one of its alternate LicenseVersions must carry the
         // requested DLF version.
         if(licenseData == null)
         {
            return false;
         }
         
         if(dlfFileVersion == null)
         {
            return true;
         }         
         
         if(licenseData.DlfFileVersion == dlfFileVersion)
         {
            return true;
         }
         else
         {
            foreach(LicenseData altLicenseData in licenseData.LicenseVersions)
            {
               if(altLicenseData.DlfFileVersion == dlfFileVersion)
               {
                  return true;
               }
            }
         }
         return false;
      }

      /// <summary>
      /// Gets the DLF file verison specfic license
      /// </summary>
      public static LicenseData GetSpecificLicenseDataVersion(LicenseData licenseData, string dlfFileVersion)
      {
         // A null license returns null, which lets callers use a single null check for both the
         // input and the result.
         if(licenseData == null)
         {
            return null;
         }

         // With no version requested, the license is returned unchanged and no alternates are
         // searched.
         if(dlfFileVersion != null)
         {
            if(licenseData.DlfFileVersion == dlfFileVersion)
            {
               return licenseData;
            }
            else
            {
               foreach(LicenseData altLicenseData in licenseData.LicenseVersions)
               {
                  if(altLicenseData.DlfFileVersion == dlfFileVersion)
                  {
                     return altLicenseData;
                  }
               }
            }

            // When a version is requested but neither the main license nor any alternate carries
            // it, the debug assertion fires, and the main license is still returned as the
            // fallback.
            VpxDebug.Assert(false, "Unsupported DLF file version!");
         }
         return licenseData;
      }

      /// <summary>
      /// Check for add-on
      /// </summary>
      public static bool CheckLicenseAddOn(LicenseData licenseData, string dlfFileVersion, string addOnKey)
      {
         bool found = false;
         if (licenseData != null && licenseData.Properties != null)
         {
            LicenseData specificLicenseData = GetSpecificLicenseDataVersion(licenseData, dlfFileVersion);
            foreach(Vmomi.KeyAnyValue keyValue in specificLicenseData.Properties)
            {
               if(keyValue.Key == PROPERTY_KEY_ADDON && keyValue.Value is Vmomi.KeyValue)
               {
                  string key = (keyValue.Value as Vmomi.KeyValue).Key;
                  if(key != null && key == addOnKey)
                  {
                     found = true;
                     break;
                  }
               }
            }
         }
         return found;
      }

      public static object GetLicenseProperty(LicenseData licenseData, string key)
      {
         if (licenseData == null || licenseData.Properties == null)
         {
            return null;
         }

         // Linear scan that returns the first property whose key matches exactly (case-sensitive).
         // A null license or property list gives null.
         foreach (Vmomi.KeyAnyValue prop in licenseData.Properties)
         {
            if (prop.Key == key)
            {
               return prop.Value;
            }
         }

         return null;
      }

      public static object GetLicenseAssignmentProperty(Vmomi.LicenseAssignmentManager.LicenseAssignment licenseAssignment, string key)
      {
         if (licenseAssignment == null || licenseAssignment.Properties == null)
         {
            return null;
         }

         foreach (Vmomi.KeyAnyValue prop in licenseAssignment.Properties)
         {
            // String.Compare with ignoreCase false is a case-sensitive, culture-aware comparison.
            // The first matching entry wins.
            if (String.Compare(prop.Key, key, false) == 0)
            {
               return prop.Value;
            }
         }

         return null;
      }

      /// <summary>
      /// Each in-use property's value is treated as a feature key and translated into display text
      /// through the assigned license's features for the assignment's DLF version. Keys with no
      /// match are dropped. When nothing is found the result is null rather than an empty list, so
      /// callers must check for null.
      /// </summary>
      public static IList<string> GetLicenseAssignmentFeaturesInUse(Vmomi.LicenseAssignmentManager.LicenseAssignment licenseAssignment)
      {
         if (licenseAssignment == null || licenseAssignment.Properties == null)
         {
            return null;
         }

         // This is assuming the license specific properties, eg features, will be same for 4.1 license too.
         LicenseDataImpl licenseData = new LicenseDataImpl(licenseAssignment.AssignedLicense);
         IList<string> featuresInUse = null;
         foreach (Vmomi.KeyAnyValue prop in licenseAssignment.Properties)
         {
            if (prop.Key == LICENSE_ASSIGNMENT_PROPERTY_FEATURES_IN_USE && prop.Value != null)
            {
               string featuresInUseStr = GetLicenseFeatureByFeatureKey(licenseData,
                                                                       GetLicenseEntityDlfFileVersion(licenseAssignment),
                                                                       prop.Value.ToString());
               if (featuresInUseStr != null)
               {
                  if (featuresInUse == null)
                  {
                     featuresInUse = new List<string>();
                  }
                  featuresInUse.Add(featuresInUseStr);
               }
            }
         }

         return featuresInUse;
      }

      public static string GetLicenseEntityDlfFileVersion(Vmomi.LicenseAssignmentManager.LicenseAssignment licenseAssignment)
      {
         // Reads the FileVersion property of the assignment. A missing property or a value that is
         // not a string yields null.
         return GetLicenseAssignmentProperty(licenseAssignment, LICENSE_ASSIGNMENT_PROPERTY_DLF_FILE_VERSION) as string;
      }

      public static bool IsLicenseInvalid(LicenseData licenseData)
      {
         // A missing or empty key marks the license invalid before any property is read.
         if (String.IsNullOrEmpty(licenseData.LicenseKey))
         {
            return true;
         }

         // The mere presence of a diagnostic property marks the license invalid; its content is
         // not inspected.
         object obj = GetLicenseProperty(licenseData, PROPERTY_KEY_DIAGNOSTIC);
         return (obj != null);
      }

      public static bool IsEvaluationLicenseKey(string licenseKey)
      {
         // Both the plain evaluation key and its masked display form are accepted.
         return (licenseKey == EVALUATION_LICENSE || licenseKey == MASKED_EVALUATION_LICENSE);
      }

      public static bool IsEvaluationLicense(LicenseData licenseData)
      {
         if (licenseData == null)
         {
            return false;
         }

         // Either an evaluation property, with any value, or an evaluation key is enough to count
         // the license as an evaluation.
         if (GetLicenseProperty(licenseData, PROPERTY_KEY_EVALUATION) != null ||
             IsEvaluationLicenseKey(licenseData.LicenseKey))
         {
            return true;
         }

         return false;
      }

      public static Vmomi.KeyAnyValueArray GetLicenseAdditionalProperties(LicenseData licenseData)
      {
         if (licenseData == null || licenseData.Properties == null)
         {
            return null;
         }

         // Builds a new array holding, in their original order, only the properties that
         // IsLicenseSpecificProperty rejects. The license's own property list is not modified.
         Vmomi.KeyAnyValueArray properties = new Vmomi.KeyAnyValueArray();
         foreach (Vmomi.KeyAnyValue property in licenseData.Properties)
         {
            if (!IsLicenseSpecificProperty(property))
            {
               properties.Append(property);
            }
         }

         return properties;
      }

      public static bool IsLicenseSpecificProperty(Vmomi.KeyAnyValue property)
      {
         // Ten keys count as license-specific. Keys outside this list, such as diagnostic, vram
         // and the product name, are returned as additional properties.
         return (property.Key == PROPERTY_KEY_FEATURE ||
                 property.Key == PROPERTY_KEY_ADDON ||
                 property.Key == PROPERTY_KEY_EXP_HOURS ||
                 property.Key == PROPERTY_KEY_EXP_MINS ||
                 property.Key == PROPERTY_KEY_EVALUATION ||
                 property.Key == PROPERTY_KEY_LICENSE_NO_SET ||
                 property.Key == PROPERTY_KEY_DLF_FILE_VERSION ||
                 property.Key == PROPERTY_KEY_LICENSE_INFO ||
                 property.Key == PROPERTY_KEY_MAX_RAM_PER_CPU ||
                 property.Key == PROPERTY_KEY_MIN_RAM_PER_CPU);
      }

      public static bool IsEsxVersion40(string version)
      {
         if (version == null)
         {
            return false;
         }

         string[] fragments = version.Split('.');
         // True for the literal "e.x.p", or when the first dot-separated segment starts with a
         // character at or above '4'. For example, "4.0.0" and "5.1" pass, while "3.5" and ""
         // fail.
         return ((version == "e.x.p") ||                                // development version
                 (fragments.Length > 0) && (fragments[0] != "") &&      // A.B.C
                 !(fragments[0][0] < '4'));                             // A >= 4
      }

      public static bool IsEsxVersion41(string version)
      {
         if (version == null || !Util.IsEsxVersion40(version))
         {
            return false;
         }

         string[] fragments = version.Split('.');

         // Needs the 4.0 check to pass, then either a second segment starting at or above '1', or
         // a first character above '4'. For example, "4.1.0" and "5.0" pass, "4.0.0" fails, and
         // "e.x.p" passes because its second segment "x" sorts above '1'.
         return (((fragments.Length >= 2) && (fragments[0] != "") &&
                  (fragments[1].Length > 0) && (fragments[1][0] >= '1')) ||
                 (fragments[0].Length > 0) && (fragments[0][0] > '4'));
      }

      public static bool HasRAMperCPULimit(LicenseEntity[] entities, LicenseData license)
      {
         // An evaluation license, a null license or a null entity list never reports a RAM limit
         // problem.
         if (entities == null || license == null || Util.IsEvaluationLicense(license))
         {
            return false;
         }

         foreach (LicenseEntity entity in entities)
         {
            // Only host entities are checked; other entity types are skipped. For example, a
            // maximum of 64 against a host with 96 per CPU returns true, and so does a minimum of
            // 8 against a host with 4.
            HostLicenseEntity hostEntity = entity as HostLicenseEntity;
            if (hostEntity != null)
            {
               if (license.MaxRAMperCPULimit != null &&
                   license.MaxRAMperCPULimit < hostEntity.RamSizePerCpu &&
                   license.MaxRAMperCPULimit != null)
               {
                  return true;
               }

               if (license.MinRAMperCPULimit != null &&
                   license.MinRAMperCPULimit > hostEntity.RamSizePerCpu &&
                   license.MinRAMperCPULimit != null)
               {
                  return true;
               }
            }
         }

         return false;
      }

      public static string GetRAMLimitLabel(object licenseObject)
      {
         LicenseData license = licenseObject as LicenseData;
         if (license == null)
         {
            // Anything that is not LicenseData gets the generic RAM limit label.
            return Resource.GetString("Licensing.LicenseAssigmentPageControl.RAMLimit");
         }

         string ramLimitLabel = Resource.GetString("Licensing.LicenseAssigmentPageControl.RAMLimit");
         // Both limits select the range label, only one limit selects the matching max or min
         // label, and no limits keep the generic label.
         if (license.MaxRAMperCPULimit != null && license.MinRAMperCPULimit != null)
         {
            ramLimitLabel = Resource.GetString("Licensing.LicenseAssigmentPageControl.RAMLimitRange");
         }
         else if (license.MaxRAMperCPULimit != null)
         {
            ramLimitLabel = Resource.GetString("Licensing.LicenseAssigmentPageControl.RAMMaxLimit");
         }
         else if (license.MinRAMperCPULimit != null)
         {
            ramLimitLabel = Resource.GetString("Licensing.LicenseAssigmentPageControl.RAMMinLimit");
         }

         return ramLimitLabel;
      }

      public static string GetRAMLimitValueLabel(object licenseObject)
      {
         LicenseData license = licenseObject as LicenseData;
         if (license == null)
         {
            return null;
         }

         string ramLimitValueLabel = null;
         if (license.MaxRAMperCPULimit != null && license.MinRAMperCPULimit != null)
         {
            // For a range the minimum fills {0} and the maximum fills {1}. A single limit uses the
            // shared single-value format.
            ramLimitValueLabel = String.Format(Resource.GetString("Licensing.LicenseAssigmentPageControl.RAMRange"),
                                               license.MinRAMperCPULimit, license.MaxRAMperCPULimit);
         }
         else if (license.MaxRAMperCPULimit != null)
         {
            ramLimitValueLabel = String.Format(Resource.GetString("Licensing.LicenseAssigmentPageControl.RAM"),
                                               license.MaxRAMperCPULimit);            
         }
         else if (license.MinRAMperCPULimit != null)
         {
            ramLimitValueLabel = String.Format(Resource.GetString("Licensing.LicenseAssigmentPageControl.RAM"),
                                               license.MinRAMperCPULimit);
         }

         return ramLimitValueLabel;
      }

      public static string GetVramValueLabel(object licenceObject)
      {
         LicenseData license = licenceObject as LicenseData;
         // A non-license object or a missing vram value gives null instead of text.
         if (license == null || license.VramPerCpu == null)
         {
            return null;
         }

         return String.Format(Resource.GetString("Licensing.LicenseAssigmentPageControl.RAM"),
                              license.VramPerCpu);
      }

      public static int GetMajorVersion(string version)
      {
         // The "e.x.p" literal maps to major version 4.
         if (version == "e.x.p")
         {
            return 4; // ESX legacy internal version
         }

         // The version must not be null. Only the text before the first dot is parsed: "5.1.0"
         // gives 5, and a non-numeric segment such as "abc" gives -1.
         string majorVersion = version.Split('.')[0];
         int majorVersionNumber;

         if (Int32.TryParse(majorVersion, out majorVersionNumber))
         {
            return majorVersionNumber;
         }
         else
         {
            return -1;
         }
      }

      public static string GetMajorMinorVersion(string version)
      {
         // The "e.x.p" literal maps to "4.0".
         if (version == "e.x.p")
         {
            return "4.0"; // ESX legacy internal version
         }

         int index = version.IndexOf('.');
         if (index == -1)
         {
            // Keeps at most two segments and pads a missing minor part. For example, "4" becomes
            // "4.0", "4.1" stays "4.1" and "4.1.2" becomes "4.1".
            return version + ".0";
         }

         int index2 = version.IndexOf('.', index + 1);
         if (index2 == -1)
         {
            return version;
         }

         return version.Substring(0, index2);
      }

      public static LicenseData[] RemoveUnsetLicenses(LicenseData[] licenses)
      {
         List<LicenseData> filteredLicenses = new List<LicenseData>();

         // The input order is preserved. A license counts as unset only when its license_not_set
         // property is 1.
         foreach (LicenseData license in licenses)
         {
            if (!IsLicenseNotSet(license))
            {
               filteredLicenses.Add(license);
            }
         }

         return filteredLicenses.ToArray();
      }

      public static bool HasLicenseError(LicenseData license)
      {
         // The presence of an lc_error property, with any value, counts as an error.
         object obj = GetLicenseProperty(license, Util.PROPERTY_KEY_LI_ERROR);
         return (obj != null);
      }

      public static string GetDiagnosticMsg(LicenseData license, VmomiSupport.Service service)
      {
         string diagnosticMsg = null;

         /// If the new key for the localized diagnostic license property is set and we can localize the message,
         /// display it, else fall back to the old way of displaying the diagnostic message.
         if (service != null)
         {
            // The localized diagnostic is used only when a service is given and the property holds
            // a LocalizableMessage that the catalog can resolve.
            Vmomi.LocalizableMessage locDiagObj =
               Util.GetLicenseProperty(license, Util.PROPERTY_KEY_LOCALIZED_DIAGNOSTIC) as Vmomi.LocalizableMessage;

            if (locDiagObj != null)
            {
               diagnosticMsg = service.CatalogManager.LocalizedMessageFor(locDiagObj.Key, locDiagObj.Arg);
            }
         }

         // Falls back to the plain diagnostic string, and finally to the empty string, so the
         // result is never null.
         if (diagnosticMsg == null)
         {
            diagnosticMsg = Util.GetLicenseProperty(license, Util.PROPERTY_KEY_DIAGNOSTIC) as string;
         }

         return (diagnosticMsg != null ? diagnosticMsg : "");
      }


      public static string GetLicenseErrorNumber(LicenseData license)
      {
         object obj = GetLicenseProperty(license, Util.PROPERTY_KEY_LI_ERROR);
         if (obj != null)
         {
            // Returns the error property's value as text, or null when the property is absent.
            return obj.ToString();
         }

         return null;
      }

      public static bool IsLicenseNotSet(LicenseData license)
      {
         object obj = GetLicenseProperty(license, Util.PROPERTY_KEY_LICENSE_NO_SET);
         // The cast unboxes the property value, so it must be stored as a long. Only the value 1
         // marks the license as not set.
         if (obj != null && (long)obj == 1)
         {
            return true;
         }

         return false;
      }

      #endregion

      #region ui formats

      public static string FormatLicenseEntityName(LicenseEntity licenseEntity)
      {
         string name = licenseEntity.Name;
         if (!licenseEntity.Connected)
         {
            // Disconnected entities have their name wrapped in the localized disconnected format.
            name = String.Format(Resource.GetString("Common.Util.DisconnectedFormat"), name);
         }
         return name;
      }

      public static string FormatLicenseUsage(double usage, CostUnit costUnit, bool nonassignableLicense)
      {
         // Nonassignable licenses show fixed text. Otherwise the usage is formatted as a capacity
         // with unlimited display turned off, so a usage of 0 prints as a number.
         if (nonassignableLicense)
         {
            return Resource.GetString("Licensing.UsageFormat.Nonassignable");
         }
         return Util.FormatLicenseCapacity(usage, costUnit, false);
      }

      public static string FormatLicenseCapacity(double capacity, CostUnit costUnit, bool supportUnlimited)
      {
         string capacityFormat;

         // Cost units past CpuPackageUnlimitedCore encode a per-package core limit and share one
         // format.
         if (Util.IsCostUnitPerCpuCore(costUnit))
         {
            // The license is cost perl CPU package and there is a limit on the # of cores.  Set the
            // capacity format accordingly.
            capacityFormat = Resource.GetString("Licensing.CapacityFormat.CpuPackageNCore");
         }
         else
         {
            // The resource key is built from the enum name; for example, CostUnit.Host looks up
            // "Licensing.CapacityFormat.Host".
            capacityFormat = Resource.GetString("Licensing.CapacityFormat." + costUnit);
         }

         // A lookup result that both starts and ends with XXX is treated as a missing resource,
         // and the Unknown cost-unit format is used instead.
         if (capacityFormat.StartsWith("XXX") && capacityFormat.EndsWith("XXX"))
         {
            // Cost unit is unknown.
            capacityFormat = Resource.GetString("Licensing.CapacityFormat." + CostUnit.Unknown);
         }

         // Zero capacity means unlimited only when the caller allows it; otherwise 0 is formatted
         // as a number.
         if (supportUnlimited && capacity == 0)
         {
            return String.Format(capacityFormat, Resource.GetString("Licensing.UnlimitedLicenseCapacity"));
         }

         return String.Format(capacityFormat, capacity);
      }

      public static IDictionary<LicenseGroup, IList<LicenseData>> GroupLicensesByEdition(LicenseData[] licenses)
      {
         IDictionary<LicenseGroup, IList<LicenseData>> licensesByEdition =
            new Dictionary<LicenseGroup, IList<LicenseData>>();

         foreach (LicenseData license in licenses)
         {
            // A new group key is built per license, and LicenseGroup equality decides the bucket.
            // All evaluation licenses share one bucket, suite licenses merge by name, and the rest
            // merge by name and cost unit.
            LicenseGroup licenseGroup = new LicenseGroup(license);
            if (!licensesByEdition.ContainsKey(licenseGroup))
            {
                // The first license to create a group supplies the key object that stays in the
                // dictionary.
                licensesByEdition.Add(licenseGroup, new List<LicenseData>());
            }

            VpxDebug.Assert(licensesByEdition[licenseGroup] != null);

            licensesByEdition[licenseGroup].Add(license);
         }

         return licensesByEdition;
      }

      public static string FormatLicenseEvalExpirationDate(EvaluationData evalData)
      {
         // Missing evaluation data or a missing expiration date gives the Unknown text.
         if (evalData == null ||
             evalData.ExpirationDate == null)
         {
            return Resource.GetString("Licensing.LicenseAssigmentPageControl.Unknown");
         }

         // Zero hours and zero minutes remaining counts as expired, whatever the stored date says.
         if (evalData.RemainingHours == 0 && evalData.RemainingMinutes == 0)
         {
            return Resource.GetString("Licensing.LicenseInfo.Expired");
         }

         // "d" is the short date pattern of the current culture.
         return evalData.ExpirationDate.Value.ToString("d");
      }

      public static string FormatLicenseExpirationDate(LicenseData license, bool isHostConnection)
      {
         DateTime? expirationDate = license.ExpirationDate;
         // A license without a date shows as never expiring, unless it carries an error property,
         // in which case the text is empty.
         if (expirationDate == null)
         {
            if (Util.HasLicenseError(license))
            {
               return String.Empty;
            }

            return Resource.GetString("Licensing.LicenseInfo.NeverExpires");
         }

         if (Util.IsLicenseExpired(license))
         {
            return Resource.GetString("Licensing.LicenseInfo.Expired");
         }

         return expirationDate.Value.ToString("d");
      }

      public static string FormatLicenseExpirationDate(DateTime? expirationDate)
      {
         if (expirationDate == null)
         {
            return Resource.GetString("Licensing.LicenseInfo.NeverExpires");
         }

         // An expiration date equal to or before the current time counts as expired.
         if (expirationDate <= DateTime.Now)
         {
            return Resource.GetString("Licensing.LicenseInfo.Expired");
         }

         return expirationDate.Value.ToString("d");
      }

      public static bool IsLicenseExpired(LicenseData license)
      {
         DateTime? expirationDate = license.ExpirationDate;
         // A license with no expiration date is never expired.
         if (expirationDate != null && expirationDate <= DateTime.Now)
         {
            return true;
         }

         return false;
      }

      public static bool IsLicenseServerConfigured(VmomiSupport.Service service)
      {
         Vmomi.LicenseManager licMgr = service.ServiceInstanceContent.LicenseManager;
         if (licMgr != null)
         {
            Vmomi.LicenseManager.LicenseSource source = licMgr.GetSource();

            Vmomi.LicenseManager.LicenseServer source2 = source as Vmomi.LicenseManager.LicenseServer;
            // Only a LicenseServer source with a non-empty server string counts as configured; any
            // other source type gives false.
            if (source2 != null && !String.IsNullOrEmpty(source2.LicenseServer_))
            {
               return true;
            }
         }

         return false;
      }

      public static bool IsCostUnitPerCpuCore(CostUnit costUnit)
      {
         // Enum values above CpuPackageUnlimitedCore encode a core limit as their distance from
         // it. For example, CpuPackageUnlimitedCore + 6 means 6 cores per package.
         return ((int)costUnit > (int)CostUnit.CpuPackageUnlimitedCore);
      }

      public static string FormatAssignedLicenseInfo(LicenseData license, Vmomi.Host.Summary summary)
      {
         if (license == null || summary == null || summary.Hardware == null)
         {
            return "";
         }

         string costUnitString = "";

         // The core, package and thread counts come from the host hardware summary, and each cost
         // unit below shows the count that matches it.
         int nosOfCpuCore = summary.Hardware.NumCpuCores;
         int nosOfCpuPkg = summary.Hardware.NumCpuPkgs;
         int nosOfLogicalProc = summary.Hardware.NumCpuThreads;

         switch (license.CostUnit)
         {
            case CostUnit.VM:
               // A VM cost unit with a total of 0 shows the unlimited text.
               if (license.Total == 0)
               {
                  costUnitString =
                     Resource.GetString("Licensing.HostSummaryText.VMCostUnitFormat.Unlimited");
               }
               else
               {
                  costUnitString = String.Format(Resource.GetString("Licensing.HostSummaryText.VMCostUnitFormat"),
                               license.Total);
               }

               break;
            case CostUnit.Host:
               costUnitString = Resource.GetString("Licensing.HostSummaryText.HostCostUnitFormat");
               break;
            case CostUnit.CpuLogic:
               costUnitString = String.Format(Resource.GetString("Licensing.HostSummaryText.CpuLogicCostUnitFormat"),
                                                  nosOfLogicalProc);
               break;
            case CostUnit.CpuCore:
               costUnitString = String.Format(Resource.GetString("Licensing.HostSummaryText.CpuCoreCostUnitFormat"),
                                                  nosOfCpuCore);
               break;
            case CostUnit.CpuPackageUnlimitedCore:
               costUnitString =
                  String.Format(Resource.GetString("Licensing.HostSummaryText.CpuPackageUnlimitedCoreCostUnitFormat"),
                                nosOfCpuPkg);
               break;

            default:
               // Per-core units pass the package count and the core limit derived from the enum
               // offset. Any other unlisted unit leaves the text empty.
               if (IsCostUnitPerCpuCore(license.CostUnit))
               {
                  costUnitString =
                     String.Format(Resource.GetString("Licensing.HostSummaryText.CpuPackageNCoreCostUnitFormat"),
                                   nosOfCpuPkg, license.CostUnit - CostUnit.CpuPackageUnlimitedCore);
               }
               break;
         }

         return costUnitString;
      }

      /// <summary>
      /// Receives the success flag, the entity passed in, the license and its DLF version. The
      /// license may be null even when the flag is true, and the version is null on the single-host
      /// path.
      /// </summary>
      public delegate void GetEntityLicenseReturnHandler(bool success, object entity, LicenseData license, string dlfFileVersion);

      /// <summary>
      /// Get the license information of an entity
      /// </summary>
      /// <param name="service">The service connection</param>
      /// <param name="entity">Specify the entity, it can be VC or Host</param>
      /// <param name="rh">The return handler of API invocation</param>
      public static void GetEntityLicenseAsync(VmomiSupport.Service service, object entity, GetEntityLicenseReturnHandler rh)
      {
         // With no handler to call, nothing is queried.
         if (rh == null)
         {
            return;
         }

         Vmomi.LicenseManager licMgr = service.ServiceInstanceContent.LicenseManager;
         if (licMgr == null)
         {
            // Failures are reported through the handler with success false and no license.
            rh(false, entity, null, null);
            return;
         }

         /// Standalone Host
         if (service.Inventory.IsSingleHost)
         {
            // On a single host the license is read through the host license editor, and the
            // handler runs from its callback.
            new HostLicenseEditorImpl(licMgr).GetLicense(delegate(LicenseData hostLicense)
               {
                  rh(true, entity, hostLicense, null);
               });

            return;
         }

         string entityId;
         // The query key is the service instance UUID for a server connection, or the Id of a host
         // system.
         if (entity is VmomiSupport.Service)
         {
            entityId = ((VmomiSupport.Service)entity).ServiceInstanceContent.About.InstanceUuid;
         }
         else if (entity is Vmomi.HostSystem)
         {
            entityId = ((Vmomi.HostSystem)entity).Id;
         }
         else
         {
            VpxDebug.Assert(false, "Unexpected entity type.");
            rh(false, entity, null, null);
            return;
         }

         // query cached license assignment
         if (!HasLicensePrivilege(service))
         {
            // Without the global license privilege, only host entities go on to the query; any
            // other entity reports failure at once.
            if (!(entity is Vmomi.HostSystem))
            {
               rh(false, entity, null, null);
               return;
            }
         }
         
         // Two chained asynchronous calls: first the assignment manager property is read, then the
         // licenses assigned to entityId are queried. An error at either step is traced and
         // reported as failure.
         licMgr.GetLicenseAssignmentManager
            (delegate(PropertyInvocation property)
             {
                if (property.Error != null)
                {
                   Log.Trace(property.Error);
                   rh(false, entity, null, null);
                   return;
                }

                Vmomi.LicenseAssignmentManager assignMgr = property.ReturnValue as Vmomi.LicenseAssignmentManager;
                if (assignMgr != null)
                {
                   assignMgr.QueryAssignedLicenses(entityId, 
                      delegate(MethodInvocation method)
                      {
                         if (method.Error != null)
                         {
                            Log.Trace(method.Error);
                            rh(false, entity, null, null);
                            return;
                         }

                         Vmomi.LicenseAssignmentManager.LicenseAssignmentArray assignmentArray =
                            method.ReturnValue as Vmomi.LicenseAssignmentManager.LicenseAssignmentArray;

                         LicenseData assignedLicense = null;
                         string dlfFileVersion = null;
                         // Only the first assignment is used. An empty or missing result still
                         // reports success, with a null license and version.
                         if (assignmentArray != null &&
                             assignmentArray.Count > 0 &&
                             assignmentArray[0].AssignedLicense != null)
                         {
                            assignedLicense = new LicenseDataImpl(assignmentArray[0].AssignedLicense);
                            dlfFileVersion = GetLicenseEntityDlfFileVersion(assignmentArray[0]);
                         }

                         rh(true, entity, assignedLicense, dlfFileVersion);
                      });
                }
             });
      }

      public static bool HasLicensePrivilege(VmomiSupport.Service service)
      {
         bool hasPrivilege = false;
         if (service != null && service.ServiceInstanceContent != null)
         {
           // The privilege is checked on the inventory root folder. A null service or null service
           // content leaves the result false.
           hasPrivilege = Helper.CheckPrivilegeOnEntity(service.Inventory.RootFolder, VmomiSupport.PrivilegeIds.Global.Licenses);
         }
         return hasPrivilege;
      }

      /// <summary>
      /// Check for Vc license privilege
      /// </summary>
      /// <param name="vimContext"></param>
      /// <returns></returns>
      public static bool HasLicensePrivilege(VimContext vimContext)
      {
         bool hasPrivilege = false;

         if (vimContext != null)
         {
            // A null context gives false; otherwise the check is delegated to the service
            // overload.
            hasPrivilege = HasLicensePrivilege(vimContext.Service);
         }

         return hasPrivilege;
      }

      #region url validation

      public static bool IsUsingLocalLicenseServer(VmomiSupport.Service service, string remoteHost)
      {
         string localHost = service.ConnectionInfo.Url.Host;
         // "localhost" is replaced by the machine name before resolving, so both sides resolve to
         // real addresses.
         if (localHost == "localhost")
         {
            localHost = System.Net.Dns.GetHostName();
         }

         string configLicHost = remoteHost;
         // Strips any prefix up to the last '@'. For example, "1234@lic01" leaves "lic01".
         int index = remoteHost.LastIndexOf('@');
         if (index >= 0)
         {
            configLicHost = remoteHost.Substring(index + 1);
         }

         /// Note: localHost may not be the same as localLicHost.
         /// One has short name, the other may be a full name. And the DNS host name may not listed.
         IPAddress[] localHostAddrs, localLicHostAddrs;

         try
         {
            // Returns true as soon as any address of the connection host equals any address of the
            // license host. Any resolution failure is swallowed and gives false.
            localHostAddrs = System.Net.Dns.GetHostAddresses(localHost);
            localLicHostAddrs = System.Net.Dns.GetHostAddresses(configLicHost);
            foreach (IPAddress localAddr in localHostAddrs)
            {
               foreach (IPAddress configLicAddr in localLicHostAddrs)
               {
                  if (localAddr.Equals(configLicAddr))
                  {
                     return true;
                  }
               }
            }
         }
         catch (Exception)
         {
         }
         return false;
      }


      public static bool ValidateConnectionString(string server)
      {
         string hostString = Util.GetHost(server);
         string portString = Util.GetPort(server);
         // A host is required and must pass validation without a connection attempt. A port is
         // optional, but if present it must be all digits.
         if (String.Empty == hostString)
         {
            return false;
         }
         if (!IsValidHost(hostString))
         {
            return false;
         }
         if (false == (String.Empty == portString))
         {
            if (false == (IsValidPort(portString)))
            {
               return false;
            }
         }
         return true;
      }


      public static string GetPort(string address)
      {
         string portString = String.Empty;
         // Two forms are accepted: "port@host" and "host:port". For example, "1234@srv" and
         // "srv:1234" both give "1234", and "srv" gives "". Using both separators throws
         // ApplicationException.
         int at = address.IndexOf('@');
         int sharp = address.IndexOf(':');
         if (at >= 0 && sharp >= 0)
         {
            throw new ApplicationException("Use either '@' or ':' to separate optional port");
         }

         /// Just host name
         if (at < 0 && sharp < 0)
            return portString;

         if (at >= 0)
         {
            portString = address.Substring(0, at);
         }
         else if (sharp >= 0)
         {
            portString = address.Substring(sharp + 1);
         }
         return portString;
      }


      public static string GetHost(string address)
      {
         string hostString = String.Empty;
         // Same two forms as GetPort: "1234@srv" and "srv:1234" both give "srv", and a bare name
         // is returned unchanged.
         int at = address.IndexOf('@');
         int sharp = address.IndexOf(':');
         if (at >= 0 && sharp >= 0)
         {
            throw new ApplicationException("Use either '@' or ':' to separate optional port");
         }

         /// Just host name
         if (at < 0 && sharp < 0)
            return address;

         if (at >= 0)
         {
            hostString = address.Substring(at + 1);
         }
         else if (sharp >= 0)
         {
            hostString = address.Substring(0, sharp);
         }

         return hostString;
      }


      public static bool IsValidHost(string host)
      {
         HostNameValidater validator = new HostNameValidater(host);
         return validator.IsValidNoConnect();
      }


      public static bool IsValidPort(string hostString)
      {
         // Every character must be a decimal digit. An empty string passes the loop, but
         // ValidateConnectionString only calls this when a port is present.
         for (int i = 0; i < hostString.Length; i++)
         {
            if (false == Char.IsDigit(hostString[i]))
            {
               return false;
            }
         }
         return true;
      }

      #endregion

      #endregion


      #region license downgrade

      private static string MaskEvaluationLicense(string licenseKey)
      {
         // The plain evaluation key becomes the localized evaluation text. Any other key,
         // including the masked form, is wrapped in the license format.
         if (licenseKey == EVALUATION_LICENSE)
         {
            return Resource.GetString("Licensing.Evaluation");
         }

         return string.Format(Resource.GetString("Licensing.LicenseManagerWizard.LicenseFormat"), licenseKey);
      }

      public static string FormatLicenseFaultErrorMessage(IList<LicenseEditorFault> faultList)
      {
         StringBuilder sb = new StringBuilder();

         // Each fault produces one indented line ended by AppendLine. An empty list gives an empty
         // string.
         foreach (LicenseEditorFault fault in faultList)
         {
            sb.Append(PADDING);

            switch (fault.Type)
            {
               case LicenseFaultType.DecodeLicense:
                  sb.AppendFormat(Resource.GetString("Licensing.Util.DecodeLicenseFaultFormat"),
                                  MaskEvaluationLicense(fault.License.LicenseKey), 
                                  FaultParser.GetFullText(fault.Fault));
                  break;
               case LicenseFaultType.AddLicense:
                  sb.AppendFormat(Resource.GetString("Licensing.Util.AddLicenseFaultFormat"),
                                  MaskEvaluationLicense(fault.License.LicenseKey),
                                  FaultParser.GetFullText(fault.Fault));
                  break;
               case LicenseFaultType.RemoveLicense:
                  sb.AppendFormat(Resource.GetString("Licensing.Util.RemoveLicenseFaultFormat"),
                                  MaskEvaluationLicense(fault.License.LicenseKey),
                                  FaultParser.GetFullText(fault.Fault));
                  break;
               case LicenseFaultType.UpdateLicenseAssignment:
                  // Assignment-update faults print the fault text alone, with no license key.
                  sb.AppendFormat(FaultParser.GetFullText(fault.Fault));
                  break;
               case LicenseFaultType.UpdateLabel:
                  sb.AppendFormat(Resource.GetString("Licensing.Util.UpdateLabelFaultFormat"),
                                  MaskEvaluationLicense(fault.License.LicenseKey),
                                  FaultParser.GetFullText(fault.Fault));
                  break;
               case LicenseFaultType.RemoveLabel:
                  sb.AppendFormat(Resource.GetString("Licensing.Util.RemoveLabelFaultFormat"),
                                  MaskEvaluationLicense(fault.License.LicenseKey),
                                  FaultParser.GetFullText(fault.Fault));
                  break;
               case LicenseFaultType.RemoveLicenseAssignment:
                  sb.AppendFormat(Resource.GetString("Licensing.Util.RemoveLicenseAssignmentFaultFormat"),
                                  fault.LicenseEntity.Name,
                                  FaultParser.GetFullText(fault.Fault));
                  break;
               case LicenseFaultType.VcConnectionFailure:
                  // Connection failures name only the entity; no fault text is added.
                  sb.AppendFormat(Resource.GetString("Licensing.Util.VcConnectionFailureFaultFormat"),
                                  fault.LicenseEntity.Name);
                  break;
               default:
                  sb.AppendFormat(Resource.GetString("Licensing.Util.DefaultFaultFormat"),
                                  FaultParser.GetFullText(fault.Fault));
                  break;
            }

            sb.AppendLine();
         }

         return sb.ToString();
      }

      public static string GetLicenseNameAndKey(LicenseData license)
      {
         // A null license, or one marked not set, shows as unlicensed.
         if (license == null || IsLicenseNotSet(license))
         {
            return Resource.GetString("Licensing.AssignLicenses.Unlicensed");
         }

         if (license.LicenseKey == EVALUATION_LICENSE)
         {
            return Resource.GetString("Licensing.EvaluationMode");
         }

         // Other licenses show as "Name (KEY)" with the unmasked key.
         return string.Format("{0} ({1})", license.Name, license.LicenseKey);
      }
      public static string FormatLicenseDowngradeProblemsMsg(LicenseEntity[] licenseEntities, LicenseData[] oldLicenses, 
                                                             LicenseData newLicense, bool checkForWarnings)
      {
         VpxDebug.Assert(licenseEntities.Length == oldLicenses.Length, "Incorrect data!");
         // The two arrays are paired by index. A length mismatch trips the assertion and yields an
         // empty message.
         if (oldLicenses.Length != licenseEntities.Length)
         {
            return "";
         }

         StringBuilder sb = new StringBuilder();
         string msgLine;

         for (int i = 0; i < licenseEntities.Length; i++)
         {
            // Each entity with a problem contributes one line to the message.
            if (Util.HasLicenseDowngradeProblem(licenseEntities[i], oldLicenses[i], newLicense, checkForWarnings,
                                                out msgLine))
            {
               sb.AppendLine(msgLine);
            }
         }

         return sb.ToString();
      }

      public static bool HasLicenseDowngradeProblem(LicenseEntity licenseEntity, LicenseData oldLicense, 
                                                    LicenseData newLicense, bool checkForWarnings,
                                                    out string msg)
      {
         IList<string> unavailableFeatures;
         IList<string> inUseFeatures;
         Util.CheckForLicenseDowngrade(oldLicense, licenseEntity, newLicense,
                                       out unavailableFeatures, out inUseFeatures);

         IList<string> features;
         string msgFormat;
         // Warnings list features lost from an already-licensed old license, while errors list
         // lost features that are in use. The entity type then picks the host, server or solution
         // wording.
         if (checkForWarnings)
         {
            features = unavailableFeatures;
            if (licenseEntity is HostLicenseEntity)
            {
               msgFormat = Resource.GetString("Licensing.Util.LicenseDowngrade.HostUnavailableFeaturesFormat");
            }
            else if (licenseEntity is VcLicenseEntity)
            {
               msgFormat = Resource.GetString("Licensing.Util.LicenseDowngrade.VCUnavailableFeaturesFormat");
            }
            else
            {
               msgFormat = Resource.GetString("Licensing.Util.LicenseDowngrade.SolutionUnavailableFeaturesFormat");
            }
         }
         else
         {
            features = inUseFeatures;
            if (licenseEntity is HostLicenseEntity)
            {
               msgFormat = Resource.GetString("Licensing.Util.LicenseDowngrade.HostInUseFeatureFormat");
            }
            else if (licenseEntity is VcLicenseEntity)
            {
               msgFormat = Resource.GetString("Licensing.Util.LicenseDowngrade.VCInUseFeatureFormat");
            }
            else
            {
               msgFormat = Resource.GetString("Licensing.Util.LicenseDowngrade.SolutionInUseFeatureFormat");
            }
         }
         if (features.Count > 0)
         {
            string featuresStr = "";
            foreach (string feature in features)
            {
               // Each feature becomes a "*  name" line ending in CRLF. For example, [A, B] gives
               // "*  A\r\n*  B\r\n".
               featuresStr += String.Format("*  {0}\r\n", feature);
            }
            // The format receives the entity name, the old and new license labels, and the feature
            // list, in that order.
            msg =
               String.Format(msgFormat,
                             licenseEntity.Name, Util.GetLicenseNameAndKey(oldLicense), Util.GetLicenseNameAndKey(newLicense),
                             featuresStr);
            return true;
         }
         msg = "";
         return false;
      }

      /// <summary>
      /// Check for license downgrade.
      /// </summary>
      /// <param name="oldLicenses"></param>
      /// <param name="licenseEntities"></param>
      /// <param name="newLicense"></param>
      /// <param name="unavailableFeatures"></param>
      /// <param name="inUseFeatures"></param>
      public static void CheckForLicenseDowngrade(LicenseData[] oldLicenses,
                                                  LicenseEntity[] licenseEntities,
                                                  LicenseData newLicense,
                                                  out IList<string> unavailableFeatures,
                                                  out IList<string> inUseFeatures)
      {
         // Sets remove duplicates when several entities lose the same feature. The out lists are
         // assigned first, so both are empty on every early return.
         Set<string> unavailableEditionFeatures = new Set<string>();
         Set<string> inUseEditionFeatures = new Set<string>();
         unavailableFeatures = new List<string>();
         inUseFeatures = new List<string>();

         /// Eval license is superset
         if (newLicense != null && newLicense.LicenseKey == EVALUATION_LICENSE)
            return;

         // If we have a new license, and all old license assignments are of this same license,
         // there can be no license downgrade problem.
         if ((newLicense != null) && (oldLicenses != null) && (oldLicenses.Length > 0))
         {
            // Null old licenses are ignored in this comparison, so an array of only nulls counts
            // as all the same.
            bool allSameLicense = true;
            foreach (LicenseData oldLicense in oldLicenses)
            {
               if ((oldLicense != null) && (newLicense.LicenseKey != oldLicense.LicenseKey))
               {
                  allSameLicense = false;
                  break;
               }
            }
            if (allSameLicense)
            {
               return;
            }
         }

         // Iteration is driven by the entity array, so oldLicenses must be at least as long. Pairs
         // with a null on either side are skipped.
         for (int i = 0; i < licenseEntities.Length; i++)
         {
            if (oldLicenses[i] == null || licenseEntities[i] == null)
               continue;


            // Step 1: Check if edition downgrade happened
            List<string> features0 = new List<string>();
            // Both feature lists combine edition features and add-ons, resolved for the entity's
            // DLF version. A null new license gives an empty list.
            features0.AddRange(Util.GetLicenseEditionFeatures(newLicense, Util.GetLicenseEntityDlfFileVersion(licenseEntities[i])));
            features0.AddRange(Util.GetLicenseAddOnFeatures(newLicense, Util.GetLicenseEntityDlfFileVersion(licenseEntities[i])));

            List<string> features1 = new List<string>();
            features1.AddRange(Util.GetLicenseEditionFeatures(oldLicenses[i], Util.GetLicenseEntityDlfFileVersion(licenseEntities[i])));
            features1.AddRange(Util.GetLicenseAddOnFeatures(oldLicenses[i], Util.GetLicenseEntityDlfFileVersion(licenseEntities[i])));

            // Lost features are computed only when the old list is not shorter than the new one.
            // For example, old [A,B,C] against new [A,D] loses B and C.
            if (features1.Count >= features0.Count)
            {
               List<string> lostFeatures = new List<string>();
               foreach (string feature in features1)
               {
                  if (!features0.Contains(feature))
                     lostFeatures.Add(feature);
               }

               // Step 2: Check if already licensed
               // Step 2.1: Edition
               if (oldLicenses[i].LicenseKey != EVALUATION_LICENSE)
               {
                  // already licensed
                  foreach (string feature in lostFeatures)
                  {
                     unavailableEditionFeatures.Add(feature);
                  }
               }

               // Step 3: Check if it's in use
               //         suppose only edition feature is in use
               foreach (string feature in lostFeatures)
               {
                  // check if the feature is in use
                  if (licenseEntities[i].FeaturesInUse != null &&
                      licenseEntities[i].FeaturesInUse.Contains(feature))
                  {
                     inUseEditionFeatures.Add(feature);
                  }
               }
            }
         }

         // Step 4: Return the result
         foreach (string feature in unavailableEditionFeatures)
         {
            unavailableFeatures.Add(feature);
         }
         foreach (string feature in inUseEditionFeatures)
         {
            inUseFeatures.Add(feature);
         }
      }

      public static void CheckForLicenseDowngrade(LicenseData oldLicense,
                                                  LicenseEntity licenseEntity,
                                                  LicenseData newLicense,
                                                  out IList<string> unavailableFeatures,
                                                  out IList<string> inUseFeatures)
      {
         // Wraps the single license and entity into one-element arrays for the array overload.
         LicenseData[] oldLicenses = {oldLicense};
         LicenseEntity[] entities = { licenseEntity };
         CheckForLicenseDowngrade(oldLicenses, entities, newLicense, out unavailableFeatures, out inUseFeatures);
      }
      #endregion
		#region license key

		public static bool CanEvaluateEntities(IEnumerable<LicenseEntity> entities)
      {
         bool canEvalWizard = true;

         foreach (LicenseEntity licenseEntity in entities)
         {
            // Entities without evaluation data never block. One with a missing or past expiration
            // date makes the result false. An empty sequence gives true.
            if (licenseEntity.EvaluationData != null)
            {
               if (licenseEntity.EvaluationData.ExpirationDate != null &&
                   licenseEntity.EvaluationData.ExpirationDate > DateTime.Now)
               {
                  continue;
               }

               canEvalWizard = false;
               break;
            }
         }

         return canEvalWizard;
      }

      public static bool EqualLicense(LicenseData license1, LicenseData license2)
      {
         // Two nulls count as equal, and exactly one null does not.
         if (license1 == null && license2 == null)
         {
            return true;
         }

         if (license1 == null || license2 == null)
         {
            return false;
         }

         // Only the keys are compared; names and properties are ignored.
         return (license1.LicenseKey == license2.LicenseKey);
      }

      public static string CorrectLicense(String licenseKey)
      {
         licenseKey = licenseKey.ToUpper();

         licenseKey = licenseKey.Replace('B', '8');

         licenseKey = licenseKey.Replace('I', '1');

         licenseKey = licenseKey.Replace('O', '0');

         licenseKey = licenseKey.Replace('S', '5');

         return licenseKey;
      }

      #endregion

      #region gb

      public static double ConvertMbToGb(int value)
      {
         // Divides by MB_IN_GB and rounds to PRECISION decimals. For example, 1536 MB gives 1.5,
         // and 1000 MB gives 0.9765625, which rounds to 0.98.
         double gb = (double)value / (double)MB_IN_GB;
         return Math.Round(gb, PRECISION);
      }

      #endregion

      #region help

      public static string OEM_TAG = "oem";
      public static string LICENSING_TAG = "licensing";
      /// <summary>
      /// Path that GetOEMFileLocation puts after the scheme, host and port of the connected server.
      /// </summary>
      public static string CUSTOM_OEM_NAME = "/client/customLinks.xml";
      public static string HEADER = "https://";
      /// <summary>
      /// Hour threshold below which TranslateHoursToColor switches to the W_ color components.
      /// </summary>
      public static int WARNING = 240;
      public static int W_RED = 245;
      public static int W_GREEN = 246;
      public static int W_BLUE = 190;
      /// <summary>
      /// Hour threshold below which TranslateHoursToColor switches to the E_ color components and
      /// white text.
      /// </summary>
      public static int EVAL_ENDING = 24;
      public static int E_RED = 255;
      public static int E_GREEN = 102;
      public static int E_BLUE = 102;
      /// <summary>
      /// Seconds that CalculateExpirationDate subtracts from the computed date.
      /// </summary>
      private static readonly int EXPIRATION_CALCULATION_EPSILON_SECONDS = 5;

      #endregion

      #region properties

      #region license property key and license assignment property key

      /// <summary>
      /// These keys are compared with case-sensitive equality against license property keys.
      /// </summary>
      public static readonly string PROPERTY_KEY_FEATURE = "feature";
      public static readonly string PROPERTY_KEY_ADDON = "addon";
      public static readonly string PROPERTY_KEY_EXP_HOURS = "expirationHours";
      public static readonly string PROPERTY_KEY_EXP_MINS = "expirationMinutes";
      public static readonly string PROPERTY_KEY_EXP_DATE = "expirationDate";
      public static readonly string PROPERTY_KEY_SYSTEM_TIME = "system_time";
      public static readonly string PROPERTY_KEY_EVALUATION = "evaluation";
      public static readonly string PROPERTY_KEY_PRODUCT_NAME = "ProductName";
      public static readonly string PROPERTY_KEY_PRODUCT_VERSION = "ProductVersion";
      public static readonly string PROPERTY_KEY_LICENSE_NO_SET = "license_not_set";
      public static readonly string PROPERTY_KEY_DIAGNOSTIC = "diagnostic";
      public static readonly string PROPERTY_KEY_LOCALIZED_DIAGNOSTIC = "localizedDiagnostic";
      public static readonly string PROPERTY_KEY_LI_ERROR = "lc_error";
      public static readonly string PROPERTY_KEY_DLF_FILE_VERSION = "FileVersion";
      public static readonly string PROPERTY_KEY_LICENSE_INFO = "LicenseInfo";
      public static readonly string PROPERTY_KEY_MAX_RAM_PER_CPU = "maxRamPerCpu";
      public static readonly string PROPERTY_KEY_MIN_RAM_PER_CPU = "minRamPerCpu";
      public static readonly string PROPERTY_KEY_VRAM_PER_CPU = "vram";
      public static readonly string PROPERTY_KEY_LICENSE_NONASSIGNABLE = "nonassignable";
      public static readonly string PROPERTY_KEY_SUITE_LICENSE = "suiteLicense";

      public static readonly string PROPERTY_KEY_SUITE_LICENSE_INFO = "SuiteLicenseInfo";

      public static readonly string LICENSE_ASSIGNMENT_PROPERTY_KEY_PRODUCT_NAME = PROPERTY_KEY_PRODUCT_NAME;
      public static readonly string LICENSE_ASSIGNMENT_PROPERTY_KEY_PRODUCT_VERSION = PROPERTY_KEY_PRODUCT_VERSION;
      /// <summary>
      /// This differs in case from PROPERTY_KEY_EVALUATION, so under the case-sensitive lookups the
      /// two are distinct keys.
      /// </summary>
      public static readonly string LICENSE_ASSIGNMENT_PROPERTY_KEY_EVALUATION = "Evaluation";
      public static readonly string LICENSE_ASSIGNMENT_PROPERTY_KEY_EVALUATION_KEY = "EvaluationKey";
      public static readonly string LICENSE_ASSIGNMENT_PROPERTY_KEY_COST_UNIT = "CostUnit";
      public static readonly string LICENSE_ASSIGNMENT_PROPERTY_KEY_ENTITY_COST = "entityCost";
      public static readonly string LICENSE_ASSIGNMENT_PROPERTY_FEATURES_IN_USE = "inUseFeatures";
      /// <summary>
      /// Same value as PROPERTY_KEY_DLF_FILE_VERSION, but read from assignment properties by
      /// GetLicenseEntityDlfFileVersion.
      /// </summary>
      public static readonly string LICENSE_ASSIGNMENT_PROPERTY_DLF_FILE_VERSION = "FileVersion";

      #endregion

      #region license features

      public static readonly string PROPERTY_VALUE_VMOTION = "vmotion";
      public static readonly string PROPERTY_VALUE_SVMOTION = "svmotion";
      public static readonly string PROPERTY_VALUE_PRIMARY_SUITE_LICENSE = "primary";

      #endregion

      #region eval license

      /// <summary>
      /// Key compared against license keys to detect evaluation licenses. The masked constant below
      /// is also recognized by IsEvaluationLicenseKey.
      /// </summary>
      public static readonly string EVALUATION_LICENSE = "00000-00000-00000-00000-00000";
      public static readonly string MASKED_EVALUATION_LICENSE = "00000-#####-#####-#####-00000";

      #endregion

      #region browser tag

      public static readonly string LABEL_KEY = "VpxClientLicenseLabel";

      #endregion

      #region license group

      /// <summary>
      /// License group
      /// </summary>
      public class LicenseGroup
      {
         /// <summary>
         /// Set only when the license key equals the plain evaluation key; the masked form does not
         /// set it.
         /// </summary>
         private bool mIsEvalLicenseGroup;
         private bool mIsSuiteLicense;

         public string EditionKey;
         public string EditionName;
         public CostUnit CostUnit;

         public LicenseGroup(LicenseData license)
         {
            // A null license yields an empty edition key, which ToString displays as unlicensed.
            if (license == null)
            {
               EditionKey = "";
               EditionName = "";
               CostUnit = CostUnit.Unknown;
               return;
            }

            EditionKey = license.EditionKey;
            EditionName = license.Name;
            CostUnit = license.CostUnit;
            if (license.LicenseKey == Util.EVALUATION_LICENSE)
            {
               mIsEvalLicenseGroup = true;
            }

            mIsSuiteLicense = license.IsSuiteLicense;
         }

         public static bool operator ==(LicenseGroup obj1, LicenseGroup obj2)
         {
            bool result = false;

            // A null left operand is equal only to a null right operand. Otherwise Equals decides,
            // and it rejects a null right operand through its type test.
            if (object.ReferenceEquals(obj1, null))
            {
               if (object.ReferenceEquals(obj2, null))
               {
                  result = true;
               }
            }
            else
            {
               result = obj1.Equals(obj2);
            }

            return result;
         }

         public static bool operator !=(LicenseGroup obj1, LicenseGroup obj2)
         {
            return !(obj1 == obj2);
         }

         public override bool Equals(object obj)
         {
            if (object.ReferenceEquals(this, obj))
            {
               return true;
            }

            if (!(obj is LicenseGroup))
            {
               return false;
            }

            LicenseGroup objPark = (LicenseGroup)obj;

            // Two evaluation groups are equal whatever their names or cost units, so every
            // evaluation license falls into one bucket.
            if (this.mIsEvalLicenseGroup && objPark.mIsEvalLicenseGroup)
            {
               return true;
            }

            if (this.EditionName != objPark.EditionName)
            {
               return false;
            }

            // Two suite licenses with the same name are equal even if their cost units differ. A
            // suite and a non-suite license fall through to the cost unit comparison.
            if (this.mIsSuiteLicense && objPark.mIsSuiteLicense)
            {
               // Both are suite licenses, and names are same.
               return true;
            }

            return (this.CostUnit == objPark.CostUnit);
         }

         public override int GetHashCode()
         {
            // Evaluation groups share the evaluation key's hash, and suite groups hash by name
            // alone. All others combine the name hash with the hash of the cost unit's name.
            if (mIsEvalLicenseGroup)
            {
               return Util.EVALUATION_LICENSE.GetHashCode();
            }

            if (this.mIsSuiteLicense)
            {
               return this.EditionName.GetHashCode();
            }

            return (this.EditionName.GetHashCode() ^ this.CostUnit.ToString().GetHashCode());
         }

         public override string ToString()
         {
            // The empty edition key produced for a null license shows as unlicensed, before the
            // evaluation check runs.
            if (this.EditionKey == String.Empty)
            {
               return Resource.GetString("Licensing.AssignLicenses.Unlicensed");
            }

            if (mIsEvalLicenseGroup)
            {
               return Resource.GetString("Licensing.EvaluationMode");
            }

            string costUnitText = "";
            if (Util.IsCostUnitPerCpuCore(this.CostUnit))
            {
               // The license is cost perl CPU package and there is a limit on the # of cores.  Set the
               // cost unit text accordingly.
               costUnitText = String.Format(Resource.GetString("Licensing.CostUnit.CpuPackageNCore"),
                                            (int)this.CostUnit - (int)CostUnit.CpuPackageUnlimitedCore);
            }
            else
            {
               costUnitText = Resource.GetString("Licensing.CostUnit." + this.CostUnit);
            }

            // A lookup result wrapped in XXX is treated as a missing resource and dropped.
            if (costUnitText.StartsWith("XXX") && costUnitText.EndsWith("XXX"))
            {
               // Cost unit is unknown.
               costUnitText = String.Empty;
            }

            // Suite licenses never show a cost unit.
            if (this.mIsSuiteLicense)
            {
               costUnitText = String.Empty;
            }

            string result;
            // With no cost text only the edition name is formatted; otherwise the name and cost
            // text fill a two-argument format.
            if (String.IsNullOrEmpty(costUnitText))
            {
               string editionFormat = Resource.GetString("Licensing.EditionFormat");
               result = String.Format(editionFormat, this.EditionName);
            }
            else
            {
               string editionAndCostUnitFormat = Resource.GetString("Licensing.EditionAndCostUnitFormat");
               result = String.Format(editionAndCostUnitFormat, this.EditionName, costUnitText);
            }

            return result;
         }
      }

      #endregion

      #region memory

      /// <summary>
      /// Megabytes per gigabyte used by ConvertMbToGb, which rounds its result to PRECISION (2)
      /// decimal places.
      /// </summary>
      private static readonly int MB_IN_GB = 1024;
      private static readonly int PRECISION = 2;

     #endregion

      #endregion
   }

   #endregion

}
