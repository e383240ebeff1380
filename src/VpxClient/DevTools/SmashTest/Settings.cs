/*
 * Builds and stores the smash-test traversal settings as one lazily created TraverseSpec. The
 * first read of Spec creates the instance, then Populate walks every public property of
 * TraverseSpec by reflection and loads a preference string named "SMASH:" plus the property name,
 * parsing it as an int, a bool or a comma-separated ViewID list. Persist walks the same properties
 * and writes them back in the format Populate reads. CreateMAX and CreateLegacy build separate
 * specs and do not touch the stored one.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Text;
using System.Globalization;

using EvteTo.CustomControls;
using VpxClientCommon.Util;

namespace VpxClient.DevTools.SmashTest
{
    internal static class Settings
    {
        const string SMASH_PREFIX = "SMASH:";
        static TraverseSpec _settings = null;
        public static TraverseSpec Spec
        {
            get
            {
                if (_settings == null)
                {
                    // The field is assigned before Populate runs, so the GetVal and SetVal calls
                    // inside Populate go back through Spec, find the field set and work on this
                    // same instance instead of recursing.
                    _settings = new TraverseSpec();
                    Populate();
                    // Checked after loading, so an interval of zero or less, whether stored or
                    // left unset, becomes 3000; SmashControl uses it as the WinForms timer
                    // interval in milliseconds.
                    if (_settings.TickInterval <= 0)
                    {
                        _settings.TickInterval = 3000;
                    }
                }
                return _settings;
            }
        }

        /// <summary>
        /// Returns a spec holding only the TraverseSpec constructor's defaults; nothing is disabled
        /// or overridden here.
        /// </summary>
        public static TraverseSpec CreateMAX()
        {
            TraverseSpec result = new TraverseSpec();
            return result;
        }
        public static TraverseSpec CreateLegacy()
        {
            // Starts with every home view disabled and then removes four, so the disabled list
            // ends up holding every home view except those four.
            TraverseSpec result = new TraverseSpec();
            // We have a list of DISABLED top-level views
            foreach (ViewDesc view in ViewDesc.HomeViews)
            {
                result.DisabledTopViewIDs.Add(view.ID);
            }
            // We override a few of these to behave like they always have been
            result.DisabledTopViewIDs.Remove(ViewID.VmsAndTemplatesView);
            result.DisabledTopViewIDs.Remove(ViewID.HostAndClustersView);
            result.DisabledTopViewIDs.Remove(ViewID.NetworkView);
            result.DisabledTopViewIDs.Remove(ViewID.DatastoresView);
            // Filters Tops on exactly such basis
            result.UseTopViewFilters = true;

            // Exhausts subviews in Vm and Host Inventory
            result.InventoryCycles = -1;
            // We have a list of views we manually disable, so that they don't even get tested
            // These ones have cause problems in the past, and should be fixed as useful
            result.NoTraverseViewIDs.Add(ViewID.PerformanceView);
            result.NoTraverseViewIDs.Add(ViewID.DatastoreBrowserView);
            result.UseViewIDFilters = true;
            result.TopLevelCycles = 0; // = FOREVER
            result.VisitPlugInShortcuts = false;
            return result;
        }
        /// <summary>
        /// Each branch leaves the property untouched when the stored string is empty or does not
        /// parse, except lists, which are cleared first. A property of any other type throws
        /// NotSupportedException, and that exception escapes from the first read of Spec.
        /// </summary>
        static void Populate()
        {
            PropertyInfo[] pies = typeof(TraverseSpec).GetProperties();

            foreach (PropertyInfo pi in pies)
            {
                Type pt = pi.PropertyType;
                string persist = GetPersistName(pi);
                // The value starts null, so a lookup that leaves it unchanged falls into the empty
                // checks below.
                string val = null;
                RegKey.GetPreferencesProp(persist, ref val);
                if (pt == typeof(int))
                {
                    int i;
                    // Parsing uses the invariant culture to match what Persist writes: for
                    // example, "5000" sets 5000, and "abc" leaves the current value.
                    if (!String.IsNullOrEmpty(val)
                        && Int32.TryParse(val, NumberStyles.Integer, CultureInfo.InvariantCulture, out i))
                    {
                        SetVal(pi, i);
                    }
                }
                else if (pt == typeof(bool))
                {
                    bool b;
                    // Boolean.TryParse accepts "True" or "False" in any case, which covers the
                    // TrueString and FalseString that Persist writes.
                    if (!String.IsNullOrEmpty(val)
                        && Boolean.TryParse(val, out b))
                    {
                        SetVal(pi, b);
                    }
                }
                else if (pt == typeof(List<ViewID>))
                {
                    // The property must already hold a list instance. The list is emptied even
                    // when nothing is stored, so a saved empty string yields an empty list rather
                    // than the constructor's contents.
                    List<ViewID> list = GetVal<List<ViewID>>(pi);
                    list.Clear();
                    if (!String.IsNullOrEmpty(val))
                    {
                        // Empty entries are dropped, so "PerformanceView,,DatastoreBrowserView"
                        // gives two items.
                        string[] ids = val.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                        foreach (string id in ids)
                        {
                            object temp_toAdd = null;
                            try
                            {
                                // Parsing is case-sensitive. A name that is not a ViewID member
                                // throws ArgumentException, which is swallowed, so that entry is
                                // skipped and the rest still load.
                                temp_toAdd = Enum.Parse(typeof(ViewID), id, false);
                            }
                            catch (ArgumentException)
                            {
                            }
                            if (temp_toAdd != null)
                            {
                                list.Add((ViewID)temp_toAdd);
                            }
                        }
                    }
                }
                else
                {
                    throw new NotSupportedException();
                }
            }
        }
        public static void Persist()
        {
            // Reading through GetVal goes via Spec, so calling Persist before any other access
            // first loads the stored values and then writes them straight back. Every supported
            // property is written on each call.
            PropertyInfo[] pies = typeof(TraverseSpec).GetProperties();

            foreach (PropertyInfo pi in pies)
            {
                Type pt = pi.PropertyType;
                string persist = GetPersistName(pi);
                string val = null;
                if (pt == typeof(int))
                {
                    val = GetVal<int>(pi).ToString(CultureInfo.InvariantCulture);
                }
                else if (pt == typeof(bool))
                {
                    // Written as TrueString or FalseString so that Populate's Boolean.TryParse
                    // reads it back.
                    val = GetVal<bool>(pi) ? Boolean.TrueString : Boolean.FalseString;
                }
                else if (pt == typeof(List<ViewID>))
                {
                    List<ViewID> d = GetVal<List<ViewID>>(pi);
                    // A list of PerformanceView and NetworkView becomes
                    // "PerformanceView,NetworkView". An empty list is saved as an empty string,
                    // which Populate turns back into an empty list.
                    if (d.Count > 0)
                    {
                        StringBuilder sb = new StringBuilder(d[0].ToString());
                        for (int i = 1; i < d.Count; i++)
                        {
                            sb.Append(',');
                            sb.Append(d[i].ToString());
                        }
                        val = sb.ToString();
                    }
                    else
                    {
                        val = String.Empty;
                    }
                }
                else
                {
                    throw new NotSupportedException();
                }
                RegKey.SavePreferencesProp(persist, val);
            }
        }

        #region Helpers
        static T GetVal<T>(PropertyInfo pi)
        {
            // Both helpers act on the shared Spec instance, which triggers its creation and load
            // on first use.
            return (T)pi.GetValue(Spec, null);
        }
        static void SetVal(PropertyInfo pi, object val)
        {
            pi.SetValue(Spec, val, null);
        }
        static string GetPersistName(PropertyInfo pi)
        {
            // For example, TickInterval is stored under "SMASH:TickInterval".
            return SMASH_PREFIX + pi.Name;
        }
        #endregion
    }
}
