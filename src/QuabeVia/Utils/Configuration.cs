using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Configuration;
using System.Xml;
using QuabeVia.Utils;

namespace QuabeVia.Utils
{
    /// <summary>
    /// This class is a helper to enable the implementation of the ICOnfigurationSectionHandler
    /// interface for plain XML sections.  Specifically interested in cmd-line fallback.
    /// </summary>
    public class XmlSection : System.Configuration.IConfigurationSectionHandler
    {
        /// <summary>
        /// Repeated elements with the same name are collected under one lower-cased key, e.g. two
        /// &lt;Server&gt; elements give "server" -&gt; two values.
        /// </summary>
        public object Create(object parent, object configContext, XmlNode section)
        {
            // aggregate the client assignment lines into a single object
            Dictionary<string, List<string>> temp = new Dictionary<string, List<string>>();
            foreach (System.Xml.XmlNode n in section.ChildNodes)
            {
                if (n.NodeType == XmlNodeType.Element)
                {
                    string elemName = n.LocalName.ToLower();
                    List<string> values;
                    if (temp.TryGetValue(elemName, out values))
                    {
                        values.Add(n.InnerText);
                    }
                    else
                    {
                        values = new List<string>(1);
                        values.Add(n.InnerText);
                        temp.Add(elemName, values);
                    }
                }
            }

            // Consume the root elements directly.
            Dictionary<string, string[]> settings = new Dictionary<string, string[]>(temp.Count);
            foreach (string key in temp.Keys)
            {
                settings.Add(key, temp[key].ToArray());
            }
            return settings;
        }
    }

    public class CommandLine
    {
        // the VIClient would like to pass the command-line arguments from its entry point
        // into this library which might well use this to decide how to behave.  Given that
        // the VIC's call stack would include the VIClient assembly, this would cause the
        // behavior of this library to vary significantly and unexpectedly -- certainly
        // not consistent with other clients of this library (e.g. VMPlayer).
        //
        // To deal with this, I create this AppDomain variable.  The user of this library
        // whould ideally pass in commandLine args object, but for cases where this is
        // impractical I also allow the default platform to be overridden through
        // the AppDomain variable mechanism.
        private const string APPDOMAIN_ARGS_KEY = "VIC_CommandLineArgs";
        /// <summary>
        /// Values from this configuration section are used only for names not given on the command
        /// line.
        /// </summary>
        private const string FALLBACK_SECTION = "cmdlineFallback";

        static Dictionary<string, string[]> _fallbackItems
            = ConfigurationManager.GetSection(FALLBACK_SECTION) as Dictionary<string, string[]>;
        static string[] _defaultCommandLineArgs = null;

        private static string[] DefaultCommandLineArgs
        {
            get
            {
                if (_defaultCommandLineArgs == null)
                {
                    // Read only until a non-null array is found; after that the cached value wins,
                    // so later SetCommandLineArgs calls are not seen.
                    _defaultCommandLineArgs = AppDomain.CurrentDomain.GetData(APPDOMAIN_ARGS_KEY) as string[];
                }
                if (_defaultCommandLineArgs == null)
                    return Environment.GetCommandLineArgs();
                return _defaultCommandLineArgs;
            }
        }

        public static void SetCommandLineArgs(string[] commandLineArgs)
        {
            AppDomain.CurrentDomain.SetData(APPDOMAIN_ARGS_KEY, commandLineArgs);
        }

        public CommandLine() : this(DefaultCommandLineArgs) { }

        private Map<string, string[]> _items = new Map<string, string[]>();

        /// <summary>
        /// Each option owns the non-option arguments that follow it, e.g. "/a x y --B z" gives a
        /// -&gt; [x, y], b -&gt; [z]; arguments before the first option are discarded.
        /// </summary>
        public CommandLine(string[] arguments)
        {
            if (arguments == null) return;
            string currentName = null;
            List<string> currentValues = new List<string>();
            foreach (string arg in arguments)
            {
                if (arg == null)
                    continue;
                if (arg.StartsWith("-") || arg.StartsWith("/"))
                {
                    // Stores the previous option before starting the next; a repeated option name
                    // replaces its earlier values.
                    AddItem(currentName, currentValues);
                    if (arg.StartsWith("--"))
                    {
                        currentName = arg.Substring(2);
                    }
                    else
                    {
                        currentName = arg.Substring(1);
                    }
                    currentName = currentName.ToLower();
                }
                else
                {
                    currentValues.Add(arg);
                }
            }
            AddItem(currentName, currentValues);
        }

        private void AddItem(string name, List<string> values)
        {
            if (name != null)
            {
                // ToArray copies before Clear, so the stored array is unaffected by reuse of the
                // list.
                _items[name] = values.ToArray();
            }
            values.Clear();
        }

        /// <summary>
        /// Return an array of options given a particular option name.
        /// Return null if none exist.
        /// </summary>
        public string[] GetValues(string name)
        {
            return GetValuesInternal(name);
        }

        /// <summary>
        /// Returns true if the option given is specified, return false otherwise.
        /// </summary>
        public bool IsSpecified(string name)
        {
            return ContainsInternal(name);
        }

        /// <summary>
        /// Return a space-delimited string composed of all the option values for a particular
        /// option name.  Return null if none exists.
        /// </summary>
        public string GetValue(string name)
        {
            return GetValueInternal(name);
        }

        /// <summary>
        /// Return exactly one option value, if exactly one exists.  Return null, if none exist.
        /// </summary>
        public string GetFirstValue(string name)
        {
            return GetFirstValueInternal(name);
        }

        /// <summary>
        /// Return an array of options given a list of possible option names.  Return all the options-values
        /// for the first name found in the NameValueCollection.
        /// Return null if none exist.
        /// </summary>
        public string[] GetValues(params string[] names)
        {
            foreach (string name in names)
            {
                string[] value = GetValuesInternal(name);
                if (value != null)
                    return value;
            }
            return null;
        }

        /// <summary>
        /// Returns true if any name given is defined, false otherwise
        /// </summary>
        public bool IsSpecified(params string[] names)
        {
            foreach (string name in names)
            {
                bool both = ContainsInternal(name);
                if (both)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Return a space-delimited string composed of all the option values for a particular
        /// option name, given one of a set of names.
        /// Return null if none exists.
        /// </summary>
        public string GetValue(params string[] names)
        {
            foreach (string name in names)
            {
                string result = GetValueInternal(name);
                if (result != null)
                    return result;
            }
            return null;
        }

        /// <summary>
        /// Return exactly one option value, if exactly one exists.  Given a set of
        /// possible option-names, using the first name found, check that name for
        /// first value found.  Return null, if none exist.
        /// </summary>
        public string GetFirstValue(params string[] names)
        {
            foreach (string name in names)
            {
                string result = GetFirstValue(name);
                if (result != null)
                    return result;
            }
            return null;
        }

        public bool? GetBool(params string[] names)
        {
            bool? ret = null;
            string val = GetFirstValue(names);
            if (val != null)
            {
                // Just specifying the option counts as true.
                ret = true;
                // An option with no value yields an empty string, so it counts as true; "false",
                // "0" or "yes" all give false.
                if (val.Length >= 1)
                {
                    // Only a value starting with T (either case) counts as true.
                    ret = (char.ToUpper(val[0]) == 'T');
                }
            }
            return ret;
        }

        // Implementation types and methods

        private string[] GetValuesInternal(string name)
        {
            name = name.ToLower();
            // A name present on the command line hides the fallback entry entirely, even with an
            // empty value list.
            return _items[name] ?? GetFallbackValues(name);
        }

        private bool ContainsInternal(string name)
        {
            name = name.ToLower();
            return _items.ContainsKey(name) || HasFallbackValues(name);
        }

        private string[] GetFallbackValues(string name)
        {
            string[] args = null;
            if (_fallbackItems != null)
                _fallbackItems.TryGetValue(name, out args);
            return args;
        }

        private bool HasFallbackValues(string name)
        {
            return _fallbackItems != null && _fallbackItems.ContainsKey(name);
        }

        private string GetValueInternal(string name)
        {
            string[] values = GetValuesInternal(name);
            if (values == null) return null;
            return string.Join(" ", values);
        }

        public string GetFirstValueInternal(string name)
        {
            string[] values = GetValuesInternal(name);
            if (values == null)
                return null;
            if (values.Length > 0)
                return values[0];
            // Empty string means the option was given without a value, as distinct from null for
            // absent.
            return string.Empty;
        }

    }
}
