using System;
using System.IO;
using System.Collections.Generic;
using EvteTo.VIClient.Plugins2;
using QuabeVia.Utils;

namespace VpxClient.Plugins
{
    /// <summary>
    /// Maintains a collection of known plugin objects. The 
    /// known objects are always loaded during client startup.
    /// The cache lives below the client log directory
    /// as follows:
    /// LogDirectory/PluginCache/cache.xml
    /// </summary>
    internal class KnownPluginStore
    {
        /// <summary>
        /// Name of the sub directory
        /// </summary>
        private const string CACHE_SUB_DIR = "PluginCache";

        /// <summary>
        /// Name of the file
        /// </summary>
        private const string CACH_FILE_NAME = "cache.xml";

        /// <summary>
        /// Store of the known items
        /// </summary>
        private List<PluginStoreItem> _storeItems;

        /// <summary>
        /// Serializer for
        /// plugin list
        /// </summary>
        private TypedXmlSerializer<List<PluginStoreItem>> _storeSerializer;

        /// <summary>
        /// The path is fixed once at construction from the log directory, so a later change of log
        /// directory is not picked up.
        /// </summary>
        private string _fullyQualifiedCacheFile = string.Empty;

        /// <summary>
        /// Constructor
        /// </summary>
        internal KnownPluginStore()
        {
            GenerateCacheFileName();
        }

        /// <summary>
        /// Initialize the serializer
        /// </summary>
        private TypedXmlSerializer<List<PluginStoreItem>> Serializer
        {
            get
            {
                if (_storeSerializer == null)
                    _storeSerializer = new TypedXmlSerializer<List<PluginStoreItem>>();

                return _storeSerializer;
            }
        }

        /// <summary>
        /// Builds a list of items first time around
        /// </summary>
        internal void BuildStore()
        {
            try
            {
                // With no cache file the store stays null; the indexers then return null and the
                // first added plugin creates the list.
                if (File.Exists(_fullyQualifiedCacheFile))
                {
                    StreamReader reader = new StreamReader(_fullyQualifiedCacheFile);
                    string stream = reader.ReadToEnd();

                    // A damaged file makes Deserialize throw; the error is only logged and the
                    // store stays empty, so startup goes on.
                    _storeItems = Serializer.Deserialize(stream);
                    // Close is not reached if Deserialize throws, so on a bad file the reader is
                    // left for the finalizer to release.
                    reader.Close();
                }
            }
            catch (Exception e)
            {
                Log.Trace(e);
            }
        }

        /// <summary>
        /// Indexer using the plugin directory name
        /// </summary>
        /// <param name="directoryName"></param>
        /// <returns></returns>
        internal PluginStoreItem this[string directoryName]
        {
            get
            {
                if (_storeItems == null)
                    return null;

                foreach (PluginStoreItem item in _storeItems)
                {
                    // The match ignores case, as Windows paths do; the first match wins when two
                    // items share a directory.
                    if (string.Compare(item.DirectoryName, directoryName, true) == 0)
                        return item;
                }

                return null;
            }
        }

        /// <summary>
        /// Indexer using the assembly object
        /// </summary>
        /// <param name="asm"></param>
        /// <returns></returns>
        internal PluginStoreItem this[System.Reflection.Assembly asm]
        {
            get
            {
                if (_storeItems == null)
                    return null;

                foreach (PluginStoreItem item in _storeItems)
                {
                    // Assembly names are compared ignoring case against the full display name,
                    // version and key included.
                    if (string.Compare(item.AsseblyName, asm.FullName, true) == 0)
                        return item;
                }

                return null;
            }
        }

        /// <summary>
        /// Add a new plugin discovered
        /// </summary>
        /// <param name="asm"></param>
        /// <param name="type"></param>
        internal void AddDiscoveredPlugin(System.Reflection.Assembly asm, Type type)
        {
            // The list is created before the null check, so even a call with no assembly leaves an
            // empty store behind.
            if (_storeItems == null)
                _storeItems = new List<PluginStoreItem>();

            if (asm == null || type == null)
                return;

            bool exists = false;
            PluginStoreItem item = null;

            //It is possible that a previously discovered plugin is being reloaded
            //from the xml cache. In such cases, add the item if it does not exist
            foreach (PluginStoreItem i in _storeItems)
            {
                // Items match on exact file path; a path that differs only in case counts as a new
                // plugin.
                if (i.FileName == asm.Location)
                {
                    item = i;
                    exists = true;
                    break;
                }
            }

            try
            {
                if (item == null)
                    item = new PluginStoreItem();

                item.AsseblyName = asm.FullName;
                item.FileName = asm.Location;
                item.ObjectType = type.ToString();
                FileInfo info = new FileInfo(item.FileName);
                // Only a file that still exists on disk is added; an existing item is updated in
                // place even if its file is gone.
                if (info != null && info.Exists)
                {
                    // A file ending in neither dll nor xml keeps the default type, which is DLL.
                    if (info.Name.EndsWith("dll", StringComparison.CurrentCultureIgnoreCase))
                        item.Type = PluginStoreItem.PluginType.DLL;
                    else if (info.Name.EndsWith("xml", StringComparison.CurrentCultureIgnoreCase))
                        item.Type = PluginStoreItem.PluginType.XML;

                    if (!exists)
                        _storeItems.Add(item);
                }
            }
            catch (Exception e)
            {
                Log.Trace(e);
            }
        }

        /// <summary>
        /// Remove an item
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        internal bool RemoveItem(PluginStoreItem item)
        {
            if (_storeItems == null)
                return false;

            return _storeItems.Remove(item);
        }

        /// <summary>
        /// Persists the current list of discovered
        /// plugins to a cache file in the log
        /// directory
        /// </summary>
        internal void Persist()
        {
            // An empty store is never written, so removing the last plugin leaves the old cache
            // file on disk.
            if (_storeItems == null || _storeItems.Count < 1 || !CreateWriteSetup())
                return;

            try
            {
                using (StreamWriter writer = new StreamWriter(_fullyQualifiedCacheFile))
                {
                    string output = Serializer.Serialize(_storeItems);
                    writer.Write(output);
                    writer.Flush();
                    writer.Close();
                }
            }
            catch (Exception e)
            {
                Log.Trace(e);
                //Delete any partial files
                File.Delete(_fullyQualifiedCacheFile);
            }
        }

        /// <summary>
        /// Creates cache directory if necessary and deletes the
        /// cache file if it already exists
        /// </summary>
        /// <returns></returns>
        private bool CreateWriteSetup()
        {
            // Success only depends on the directory; a failure to delete the old file is logged
            // and writing still goes ahead.
            bool success = false;
            try
            {
                string directoryInfo = Directory.GetParent(_fullyQualifiedCacheFile).FullName;
                if (!Directory.Exists(directoryInfo))
                    Directory.CreateDirectory(directoryInfo);

                success = true;
            }
            catch (Exception e)
            {
                Log.Trace(e);
            }

            try
            {
                if (File.Exists(_fullyQualifiedCacheFile))
                    File.Delete(_fullyQualifiedCacheFile);
            }
            catch (Exception e)
            {
                Log.Trace(e);
            }

            return success;
        }

        private void GenerateCacheFileName()
        {
            System.Text.StringBuilder builder = new System.Text.StringBuilder(Log.LOG_DIRECTORY);
            // Paths are joined with backslashes, so Log.LOG_DIRECTORY is expected without a
            // trailing separator.
            builder.Append(@"\");
            builder.Append(CACHE_SUB_DIR);
            builder.Append(@"\");
            builder.Append(CACH_FILE_NAME);

            _fullyQualifiedCacheFile = builder.ToString();
        }
    }

    /// <summary>
    /// Serializable state of each known plugin 
    /// </summary>
    public class PluginStoreItem
    {
        /// <summary>
        /// Fields start empty rather than null so a partly filled item serializes and compares
        /// without null checks.
        /// </summary>
        private string _directoryName = string.Empty;
        private string _fileName = string.Empty;
        private string _assemblyName = string.Empty;
        private string _objectType = string.Empty;
        private PluginType _type;

        /// <summary>
        /// Represents the plugin type.
        /// </summary>
        public enum PluginType
        {
            DLL,
            XML
        }

        /// <summary>
        /// Property
        /// </summary>
        public PluginType Type
        {
            get { return _type; }
            set { _type = value; }
        }

        /// <summary>
        /// Property
        /// </summary>
        public string DirectoryName
        {
            // The directory has no setter; it is derived only when FileName is set, so it is
            // restored from the cache through FileName.
            get { return _directoryName; }
        }

        /// <summary>
        /// Property
        /// </summary>
        public string FileName
        {
            get { return _fileName; }
            set
            {
                // Null or empty values are ignored, so a missing element in the cache leaves the
                // previous value in place.
                if (string.IsNullOrEmpty(value))
                    return;

                _fileName = value;
                // For example C:\Plugins\Foo\Foo.dll gives C:\Plugins\Foo; a bare root path yields
                // a null parent and throws here.
                _directoryName = Directory.GetParent(_fileName).FullName;
            }
        }

        /// <summary>
        /// Property
        /// </summary>
        public string AsseblyName
        {
            get { return _assemblyName; }
            set
            {
                if (string.IsNullOrEmpty(value))
                    return;

                _assemblyName = value;
            }
        }

        /// <summary>
        /// Property
        /// </summary>
        public string ObjectType
        {
            get { return _objectType; }
            set
            {
                if (string.IsNullOrEmpty(value))
                    return;

                _objectType = value;
            }
        }
    }

}
