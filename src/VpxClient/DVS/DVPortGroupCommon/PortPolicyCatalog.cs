/*
 * Loads the localized captions for the port policy categories once, when the type is initialized.
 * Titles are trimmed resource strings, and each category Toc string is the TocOffset format string
 * applied to that title. General, Policies, Advanced and the descriptions are used as read.
 * ConvertCategoryTitleToToc applies the same TocOffset formatting to titles supplied by the
 * caller.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Text;
using Vmomi;
using QuabeVia.Utils;
using VpxClient.Common.Localization;

namespace VpxClient.DVS.DVPortGroupCommon
{
    public static class PortPolicyCatalog
    {
        /// <summary>
        /// A format string whose {0} receives a title. Static initializers run in textual order, so
        /// it must stay above the Toc fields; moved below them, it would still be null when
        /// string.Format runs, and type initialization would throw ArgumentNullException.
        /// </summary>
        private static readonly string TocOffset = Resource.GetString("DVS.Properties.TocOffset");

        public static readonly string SecurityTitle =
            Resource.GetString("DVS.Properties.Security").Trim();
        public static readonly string ShapingTitle =
            Resource.GetString("DVS.Properties.Shaping").Trim();
        public static readonly string VLANTitle =
            Resource.GetString("DVS.Properties.VLAN").Trim();
        public static readonly string TeamingTitle =
            Resource.GetString("DVS.Properties.Teaming").Trim();
        
        public static readonly string NetworkIOControlTitle = 
             Resource.GetString("DVS.Properties.NetworkIOControl").Trim();

        public static readonly string VMDirectPathTitle =
           Resource.GetString("DVS.Properties.VMDirectPath").Trim();

        public static readonly string MonitoringTitle =
               Resource.GetString("DVS.Properties.Monitoring").Trim();

        public static readonly string MiscellaneousTitle =
           Resource.GetString("DVS.Properties.Miscellaneous").Trim();

        /// <summary>
        /// The General, Policies and Advanced entries are taken directly from resources without the
        /// TocOffset indentation format.
        /// </summary>
        public static readonly string GeneralToc =
            Resource.GetString("DVS.Properties.General");
        public static readonly string PoliciesToc =
            Resource.GetString("DVS.Properties.Policies");
        /// <summary>
        /// Each title field must also be declared above its Toc field, or the format would receive
        /// null and insert an empty string.
        /// </summary>
        public static readonly string SecurityToc =
            string.Format(TocOffset, SecurityTitle);
        public static readonly string ShapingToc =
            string.Format(TocOffset, ShapingTitle);
        public static readonly string VLANToc =
            string.Format(TocOffset, VLANTitle);
        public static readonly string TeamingToc =
            string.Format(TocOffset, TeamingTitle);
        public static readonly string NetworkIOControlToc =
          string.Format(TocOffset, NetworkIOControlTitle);  

        
        public static readonly string VMDirectPathToc =
            string.Format(TocOffset, VMDirectPathTitle);

        public static readonly string MonitoringToc =
          string.Format(TocOffset, MonitoringTitle);

        public static readonly string MiscellaneousToc =
         string.Format(TocOffset, MiscellaneousTitle);

        public static readonly string AdvancedToc =
            Resource.GetString("DVS.Properties.Advanced");
        
        /// <summary>
        /// Descriptions are neither trimmed nor formatted, unlike the titles.
        /// </summary>
        public static readonly string SecurityDesc =
            Resource.GetString("DVS.Properties.SecurityDescription");
        public static readonly string ShapingDesc =
            Resource.GetString("DVS.Properties.ShapingDescription");
        public static readonly string VLANDesc =
            Resource.GetString("DVS.Properties.VLANDescription");
        public static readonly string TeamingDesc =
            Resource.GetString("DVS.Properties.TeamingDescription");
        public static readonly string NetworkIOControlDesc =
          Resource.GetString("DVS.Properties.NetworkIOControlDescription");

        public static readonly string VMDirectPathDesc =
         Resource.GetString("DVS.Properties.VMDirectPathDescription");

        public static readonly string MonitoringDesc =
        Resource.GetString("DVS.Properties.MonitoringDescription");

        public static readonly string MiscellaneousDesc =
        Resource.GetString("DVS.Properties.MiscellaneousDescription");
        
        /// <summary>
        /// Returns the formatted titles in input order, each trimmed before formatting. For
        /// example, {" Security "} becomes {string.Format(TocOffset, "Security")}. A null or empty
        /// array returns null rather than an empty array, and a null element throws
        /// NullReferenceException at Trim.
        /// </summary>
        public static string[] ConvertCategoryTitleToToc(string[] titles)
        {
            StringCollection stringCollection = new StringCollection();
            if (titles != null && titles.Length > 0)
            {
                foreach (string title in titles)
                {
                    stringCollection.Add(string.Format(TocOffset, title.Trim()));
                }

                if (stringCollection.Count > 0)
                {
                    string[] retVal = new string[stringCollection.Count];
                    stringCollection.CopyTo(retVal, 0);
                    return retVal;
                }
            }
            return null;
        }

    }
}
