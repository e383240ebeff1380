using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text.RegularExpressions;
using QuabeVia.Utils;

namespace QuabeVia.Utils
{
    public static class AssemblyResolver
    {
        /// <summary>
        /// Order matters: the path variables must exist before the resolve hooks run, since both
        /// handlers read the environment variables set here.
        /// </summary>
        static AssemblyResolver()
        {
            SetupDefaultPathVariables();
            AddSystemHooks();

            Assembly[] loadedAssemblies = AppDomain.CurrentDomain.GetAssemblies();
            Assembly[] loadedReflectionOnlyAssemblies = AppDomain.CurrentDomain.ReflectionOnlyGetAssemblies();

            foreach (Assembly asm in loadedAssemblies)
            {
                try
                {
                    // Seeds the cache with assemblies already loaded, so the resolver returns them
                    // instead of loading a second copy from disk.
                    _loadedDlls[KeyFor(asm.GetName())] = asm;
                }
                catch (ArgumentException e)
                {
                    Log.Trace(string.Format("Error enumerating assembly: {0}", asm.FullName),  e);
                }
            }
            foreach (Assembly asm in loadedReflectionOnlyAssemblies)
            {
                _loadedReflectionOnlyDlls[KeyFor(asm.GetName())] = asm;
            }
            // AddSystemHooks removes the handlers before adding them, so calling it twice still
            // leaves one subscription per event.
            AddSystemHooks(); // probably not useful, but not harmful.
        }
                private const string Key_Path = "PATH";

        private const string Key_ClientPath = "VI_CLIENT_PATH";

        private const string Key_PluginPaths = "VI_PLUGIN_PATHS";

        private const string Key_PluginChildDir = "VI_PLUGIN_PROBE_PATH";

        private const string Key_PathTemplate = "VI_PATH_TEMPLATE";

        /// <summary>
        /// The %...% markers are expanded on every UpdatePathVariable call, so changing any of
        /// these variables reorders nothing: client path first, then probe path, plugin paths, and
        /// finally the PATH captured at startup.
        /// </summary>
        private const string PathTemplateFormat = "%VI_CLIENT_PATH%;%VI_PLUGIN_PROBE_PATH%;%VI_PLUGIN_PATHS%;{0}";

        
        
        /// <summary>
        /// The main application path, which contains probably the initial assemblies
        /// and the location of affiliated assemblies (e.g. plugins).
        /// </summary>
        private static string _mainAppPath = null;
        public static string MainAppPath
        {
            get { return _mainAppPath; }
            set
            {
                _mainAppPath = value;
                // Setting null stores ";" rather than removing the variable, so the
                // %VI_CLIENT_PATH% marker still expands instead of staying as literal text in
                // PATH.
                SetVariable(Key_ClientPath, value);
                UpdatePathVariable();
            }
        }

        private static string _pluginChildDir = null;
        public static string PluginChildDir
        {
            get { return _pluginChildDir; }
            set
            {
                _pluginChildDir = value;
                SetVariable(Key_PluginChildDir, value);
                UpdatePathVariable();
            }
        }


        public static void AddPath(string dir)
        {
            if (string.IsNullOrEmpty(dir)) return;
            // Lower-cases the list so the duplicate check below ignores case; the new dir is
            // prepended in its own case, so earlier entries stay lower-cased. New dirs take
            // precedence over older ones.
            string pathList = Environment.GetEnvironmentVariable(Key_PluginPaths).ToLower();
            string[] pathArr = SplitPath(pathList);
            if (((IList<string>)pathArr).IndexOf(dir.ToLower()) < 0)
            {
                Log.Trace( "Adding to PATH: " + pathList);
                SetVariable(Key_PluginPaths, dir + ";" + pathList);
                UpdatePathVariable();
            }
        }

        public static void AddSystemHooks()
        {
            RemoveSystemHooks();
            AppDomain.CurrentDomain.ReflectionOnlyAssemblyResolve += Domain_ReflectionOnlyAssemblyResolve;
            AppDomain.CurrentDomain.AssemblyResolve += Domain_AssemblyResolve;
        }

        public static void RemoveSystemHooks()
        {
            AppDomain.CurrentDomain.ReflectionOnlyAssemblyResolve -= Domain_ReflectionOnlyAssemblyResolve;
            AppDomain.CurrentDomain.AssemblyResolve -= Domain_AssemblyResolve;
        }

        private static void CurrentDomain_AssemblyLoad(object sender, AssemblyLoadEventArgs args)
        {
            _loadedDlls[KeyFor(args.LoadedAssembly.GetName())] = args.LoadedAssembly;
        }

        private enum MatchStrength
        {
            /// <summary>
            /// No match at all
            /// </summary>
            None,
            /// <summary>
            /// Assembly had no public key token and matched partial name.
            /// Will accept a strong match in preference to a weak match.
            /// </summary>
            Weak,
            /// <summary>
            /// Assembly passed signature check, so it is a good match.
            /// </summary>
            Strong,
        }

        private static Assembly Domain_ReflectionOnlyAssemblyResolve(object sender, ResolveEventArgs args)
        {
            if (string.IsNullOrEmpty(args.Name))
                return null;

            Exception error = null;
            Assembly foundPartial = null;
            Assembly result = null;

            AssemblyName name = KeyFor(new AssemblyName(args.Name));
            if (_loadedReflectionOnlyDlls.TryGetValue(name, out result))
                return result;

            // Stores null before probing so a recursive resolve of the same name during the load
            // returns null instead of recursing; a found assembly replaces it, a failure removes it,
            // so the name is probed again once the paths change.
            _loadedReflectionOnlyDlls[name] = null;

            // 1. look in the pathlist for a dll with a matching name.  Load it (in reflection only)
            //    and see if the signatures and versions match.  Return it if they do.

            foreach (string dir in PathList)
            {
                if (string.IsNullOrEmpty(dir)) continue;
                string filename = Path.Combine(dir, name.Name + ".dll");
                if (!File.Exists(filename)) continue;
                try
                {
                    result = Assembly.ReflectionOnlyLoadFrom(filename);
                    MatchStrength strength = AssemblyMatchesName(result, name);
                    switch (strength)
                    {
                        case MatchStrength.Strong: return _loadedReflectionOnlyDlls[name] = result;
                        // Keeps only the first weak match in path order and keeps searching for a
                        // strong one.
                        case MatchStrength.Weak: if (foundPartial == null) foundPartial = result; break;
                    }
                }
                catch (Exception e) { error = error ?? e; }
            }
            // 3. if we found a partial match, accept it.
            if (foundPartial != null) return _loadedReflectionOnlyDlls[name] = foundPartial;

            // 4. Use the normal assembly loader (but reflection only)


            try { return _loadedReflectionOnlyDlls[name] = Assembly.ReflectionOnlyLoad(name.FullName); }
            catch (Exception e)
            {
                bool shortNameMatch = false;
                // If the full name fails, the short name alone is tried; error records the
                // full-name failure only when this retry fails too and no probing error occurred
                // earlier.
                try { return _loadedReflectionOnlyDlls[name] = Assembly.ReflectionOnlyLoad(name.Name); }
                catch (Exception) { shortNameMatch = true; }
                if (shortNameMatch && error == null) error = e;
            }
            if (error != null)
                Log.Trace(string.Format("Error reflection only loading type: {0}, ignoring", name), error);
            _loadedReflectionOnlyDlls.Remove(name);
            return null;
        }


        public static void SetVIPluginsAssembly(Assembly assembly)
        {
            if (_viPlugins == null)
            {
                _viPlugins = assembly;
            }
        }

        private static Assembly Domain_AssemblyResolve(object sender, ResolveEventArgs args)
        {
            // Read on every resolve rather than cached, so paths added later via AddPath take
            // effect at once.
            string pathList = Environment.GetEnvironmentVariable(Key_PluginPaths).ToLower();
            string[] pathArr = SplitPath(pathList);
            if (string.IsNullOrEmpty(args.Name))
                return null;
            string shortName = GetShortName(args.Name);
            if (_viPlugins != null && shortName == "VIPlugins")
                return _viPlugins;
            AssemblyName name = KeyFor(new AssemblyName(args.Name));
            string dllName = shortName + ".dll";
            Assembly result = null;
            if (_loadedDlls.TryGetValue(name, out result))
                return result;

            // Same recursion guard as the reflection-only handler: it holds only while the name is
            // probed.
            _loadedDlls[name] = null;

            if (!string.IsNullOrEmpty(_mainAppPath))
            {
                result = TryLoadFromPath(_mainAppPath, dllName, name);
                if (result != null)
                {
                    _loadedDlls[name] = result;
                    return result;
                }
            }

            foreach (string dir in pathArr)
            {
                result = TryLoadFromPath(dir, dllName, name);
                if (result != null)
                {
                    _loadedDlls[name] = result;
                    return result;
                }
            }

            _loadedDlls.Remove(name);
            return null;
        }

        /// <summary>
        /// Given an assemblyRef name, get the very short version of it
        /// </summary>
        /// <param name="longName"></param>
        /// <returns></returns>
        private static string GetShortName(string longName)
        {
            int comma = longName.IndexOf(",");
            string shortName = longName;
            if (comma >= 0)
            {
                shortName = longName.Substring(0, comma);
            }
            return shortName;
        }


        /// <summary>
        /// If the given path contains the dll, and the dll matches the given assemblyName,
        /// and there are no errors loading the assembly, then return it, otherwise
        /// return null.
        /// </summary>
        /// <param name="path"></param>
        /// <param name="dllName"></param>
        /// <param name="name"></param>
        /// <returns></returns>
        private static Assembly TryLoadFromPath(string path, string dllName, AssemblyName name)
        {
            try
            {
                if (string.IsNullOrEmpty(path)) return null;
                string possibleLocation = Path.Combine(path, dllName);
                if (File.Exists(possibleLocation))
                {
                    AssemblyName possibleName = AssemblyName.GetAssemblyName(possibleLocation);
                    MatchStrength strength = AssemblyMatchesName(possibleName, name);
                    switch (strength)
                    {
                        // Only strong matches are loaded here; weak matches are ignored, unlike
                        // the reflection-only path.
                        case MatchStrength.Strong: return Assembly.LoadFrom(possibleLocation);
                    }
                }
            }
            catch (Exception e)
            {
                Log.Trace(string.Format("Error loading type: {0}, ignoring", name), e);
            }
            return null;
        }

        private static MatchStrength AssemblyMatchesName(Assembly assembly, AssemblyName name)
        {
            AssemblyName assemblyName = new AssemblyName(assembly.FullName);
            return AssemblyMatchesName(assemblyName, name);
        }

        private static MatchStrength AssemblyMatchesName(AssemblyName assemblyName, AssemblyName name)
        {
            byte[] pubKeyMatchTarget = name.GetPublicKeyToken();
            byte[] pubKeyCandidate = assemblyName.GetPublicKeyToken();

            if (pubKeyMatchTarget != null && pubKeyMatchTarget.Length > 0)
            {
                // examine the public key tokens, short names and versions.
                if (!AssemblyName.ReferenceMatchesDefinition(assemblyName, name))
                    return MatchStrength.None;
                if (!ArrayUtil.AreEqual(pubKeyMatchTarget, pubKeyCandidate))
                    return MatchStrength.None;
                if (name.Version != assemblyName.Version)
                    return MatchStrength.None;
            }
            else
            {
                // if there is no public key token in the match target, only 
                // match the short name -- partial match
                if (name.Name != assemblyName.Name)
                    return MatchStrength.None;
                // An unsigned request matched by name alone is Weak when the candidate is signed
                // and Strong when both are unsigned.
                if (pubKeyCandidate != null && pubKeyCandidate.Length > 0)
                    return MatchStrength.Weak;
            }
            return MatchStrength.Strong;
        }


        
        private static SyncMap<AssemblyName, Assembly> _loadedDlls = new SyncMap<AssemblyName, Assembly>();
        private static SyncMap<AssemblyName, Assembly> _loadedReflectionOnlyDlls = new SyncMap<AssemblyName, Assembly>();

        private static readonly Dictionary<string, AssemblyName> _nameKeys = new Dictionary<string, AssemblyName>(StringComparer.OrdinalIgnoreCase);

        /// <summary>
        /// Returns one shared AssemblyName instance per full name, so the maps above find
        /// equal names under the same key.
        /// </summary>
        private static AssemblyName KeyFor(AssemblyName name)
        {
            lock (_nameKeys)
            {
                AssemblyName key;
                if (!_nameKeys.TryGetValue(name.FullName, out key))
                {
                    key = name;
                    _nameKeys[name.FullName] = key;
                }
                return key;
            }
        }

        private static string[] PathList
        {
            get
            {
                // Cached until UpdatePathVariable clears it, so the split is redone only after the
                // PATH changes.
                if (_pathList == null)
                {
                    string pathListString = Environment.GetEnvironmentVariable(Key_Path);
                    _pathList = SplitPath(pathListString);
                }
                return _pathList;
            }
        }

        private static string[] _pathList = null;

        private static string[] SplitPath(string path)
        {
            // Returns null for an empty string, so callers enumerating the result must handle
            // null.
            if (string.IsNullOrEmpty(path)) return null;
            path = path.Trim();
            return _pathSep.Split(path);
        }
        private static Assembly _viPlugins = null;

        /// <summary>
        /// Splits on ';' and trims whitespace around it, e.g. "a ; b;c" gives "a", "b", "c".
        /// </summary>
        private static Regex _pathSep = new Regex(@"\s*;\s*", RegexOptions.Compiled);


        private static void SetupDefaultPathVariables()
        {
            string path = Environment.GetEnvironmentVariable(Key_Path);
            // clean out invalid path characters that can cause Uri errors later.
            foreach (char c in Path.GetInvalidPathChars())
                path = path.Replace(c.ToString(), "");
            // The generous use of % is for markers for environment variables that need to be resolved
            string pathTemplate = string.Format(PathTemplateFormat, path);
            Environment.SetEnvironmentVariable(Key_PathTemplate, pathTemplate);
            MainAppPath = null;
            PluginChildDir = null;
            
            SetVariable(Key_PluginPaths, null);
            UpdatePathVariable();
        }

        private static void UpdatePathVariable()
        {
            string template = Environment.GetEnvironmentVariable(Key_PathTemplate);
            string path = Environment.ExpandEnvironmentVariables(template);
            Environment.SetEnvironmentVariable(Key_Path, path);
            Log.Trace("Path: " + path);
            _pathList = null;
        }

        private static void SetVariable(string keyName, string path)
        {
            if (path == null) path = string.Empty;
            if (path.Length > 0) path = path.Trim();
            // An empty value is stored as ";" because setting an environment variable to empty
            // deletes it; GetVariable maps ";" back to null.
            if (path.Length == 0) path = ";";
            Environment.SetEnvironmentVariable(keyName, path);
        }

        private static string GetVariable(string keyName)
        {
            if (string.IsNullOrEmpty(keyName)) return null;
            string path = Environment.GetEnvironmentVariable(keyName);
            if (path == ";") return null;
            return path;
        }

    }
}
