/*
 * Stores named chart settings for managed objects in one XML file per host under the user's
 * application-data folder. Construction loads that file, or creates it with an empty ChartSettings
 * root, into mXmlDoc; each later call reads or edits that in-memory document, and the changing
 * methods save it back to the same path. The tree is root, then Object elements keyed by mo.Suid
 * with a default attribute, then Setting elements keyed by name, each holding MetricGroup,
 * TimeRange, ChartType and optional Counters and Instances. GetSettingsFromXml reads those
 * children by position, so SaveSettingsToXml must keep writing them in that order. Exceptions are
 * logged through Log.Trace and become null, false or no save.
 */
using System;
using System.Collections;
using System.IO;
using System.Text;
using System.Xml;

using QuabeVia;
using QuabeVia.Utils;

namespace VpxClient.Performance
{
    /// <summary>
    /// Plain value holder for one saved chart setting, passed between the dialogs and SettingsFile;
    /// its fields mirror the children of a Setting element.
    /// </summary>
    public class ChartSettings
    {
        string mMetricGroup;
        string mTimeRange;
        string mChartType;
        /// <summary>
        /// Filled by GetSettingsFromXml with the object it was asked about; it is not written to
        /// XML, because the owning Object element carries mo.Suid instead.
        /// </summary>
        ManagedObject mManagedObj;
        /// <summary>
        /// Written as the Setting's name attribute by SaveSettingsToXml and used there to find the
        /// Setting to replace; GetSettingsFromXml does not fill it.
        /// </summary>
        string mSettingName;
        /// <summary>
        /// Read and written only when TimeRange is "Custom..."; "Last" uses TimeMeasure and
        /// TimeUnit, "From" uses TimeStart and TimeEnd.
        /// </summary>
        string mCustomTimeType;
        string mTimeMeasure;
        string mTimeUnit;
        string mTimeStart;
        string mTimeEnd;
        /// <summary>
        /// Null means the Counters element is absent from the Setting, not an empty list.
        /// </summary>
        ArrayList mCounters;
        ArrayList mInstances;

        public string MetricGroup {
            get { return mMetricGroup; }
            set { mMetricGroup = value; }
        }
        public string TimeRange {
            get { return mTimeRange; }
            set { mTimeRange = value; }
        }
        public string ChartType {
            get { return mChartType; }
            set { mChartType = value; }
        }
        public ManagedObject ManagedObject {
            get { return mManagedObj; }
            set { mManagedObj = value; }
        }
        public string SettingName {
            get { return mSettingName; }
            set { mSettingName = value; }
        }
        public string CustomTimeType {
            get { return mCustomTimeType; }
            set { mCustomTimeType = value; }
        }
        public string TimeMeasure {
            get { return mTimeMeasure; }
            set { mTimeMeasure = value; }
        }
        public string TimeUnit {
            get { return mTimeUnit; }
            set { mTimeUnit = value; }
        }
        public string TimeStart {
            get { return mTimeStart; }
            set { mTimeStart = value; }
        }
        public string TimeEnd {
            get { return mTimeEnd; }
            set { mTimeEnd = value; }
        }
        public ArrayList Counters {
            get { return mCounters; }
            set { mCounters = value; }
        }
        public ArrayList Instances {
            get { return mInstances; }
            set { mInstances = value; }
        }
    }

    /// <summary>
    /// Keeps the whole settings file in memory for one host; the document is read from disk only
    /// during construction, so edits made through another instance after that are not seen here.
    /// </summary>
    public class SettingsFile
    {
        /// <summary>
        /// Full path built in Construct and reused by every Save call.
        /// </summary>
        string mFileName;
        XmlDocument mXmlDoc;
        /// <summary>
        /// Used only by CreateSettingsFile to write the initial file, and closed there.
        /// </summary>
        XmlTextWriter mXmlWriter;

        public SettingsFile(string hostname)
        {
            Construct(hostname);
        }
    
        void Construct(string hostname)
        {
            // The trailing backslash lets the file name be appended directly.
            string settingsFolder = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + @"\EvteTo\";
            // Colons are removed because Windows file names cannot hold them, so "host:443"
            // becomes "host443-charts.xml"; a null hostname throws here.
            string fileName = settingsFolder + hostname.Replace(":", "") + "-charts.xml";

            mFileName = fileName;
            mXmlDoc = new XmlDocument();
            // With no resolver, Load does not fetch DTDs or external entities referenced by the
            // file.
            mXmlDoc.XmlResolver = null;

            // An existing file is loaded as is; a parse error is not caught and escapes the
            // constructor.
            if (File.Exists(mFileName)) {
                mXmlDoc.Load(mFileName);
                return;
            }

            // The folder must exist before XmlTextWriter can create the file inside it.
            if (!Directory.Exists(settingsFolder)) {
                Directory.CreateDirectory(settingsFolder);
            }
            
            CreateSettingsFile();
        }

        void CreateSettingsFile()
        {
            // Creates or truncates the file at mFileName.
            mXmlWriter = new XmlTextWriter(mFileName, Encoding.UTF8);
            mXmlWriter.Formatting = Formatting.Indented;
            // The XML declaration is emitted as a processing instruction named xml.
            mXmlWriter.WriteProcessingInstruction("xml", "version='1.0' encoding='UTF-8'");
            mXmlWriter.WriteStartElement("ChartSettings");
            // Close also ends the still-open root element, giving an empty ChartSettings element,
            // and flushes the file before Load reads it back, so DocumentElement is never null
            // afterwards.
            mXmlWriter.Close();
            mXmlDoc.Load(mFileName);
        }

        //This function returns the underlying ChartSettings object based on
        //Suid and setting name
        public ChartSettings GetSettingsFromXml(ManagedObject mo, string settingName)
        {
            // Takes the first Object whose name equals mo.Suid, then the first Setting in it whose
            // name equals settingName, and maps its children into a new ChartSettings.
            ChartSettings cs;
            XmlElement docElement;
            // These lists are handed out as the result's Counters and Instances, so each call
            // builds fresh ones.
            ArrayList counters = new ArrayList();
            ArrayList instances = new ArrayList();
            bool containsCounters = false;
            // Position of the Instances element: 4 when Counters sits at 3 before it, otherwise 3.
            int index = 0;

            docElement = mXmlDoc.DocumentElement;

            try {
                if (docElement.HasChildNodes) {
                    // Every child is cast to XmlElement; a comment node among them makes the cast
                    // throw, and the catch returns null.
                    foreach (XmlElement Settings in docElement.ChildNodes) {
                        // A null mo throws here and ends in the catch with a null result.
                        if (Settings.GetAttribute("name") == mo.Suid) {
                            cs = new ChartSettings();
                            
                            // if settingName is null use the setting named in the default attribute
                            if (settingName == null)
                                settingName = Settings.GetAttribute("default");
                            
                            // When the caller passed null, settingName now holds the Object's
                            // default attribute, so the default Setting is the one returned.
                            foreach (XmlElement Setting in Settings.ChildNodes) {
                                if (Setting.GetAttribute("name") == settingName) {
                                    // Children are read by index, 0 MetricGroup, 1 TimeRange, 2
                                    // ChartType, the order SaveSettingsToXml writes them in.
                                    cs.MetricGroup = Setting.ChildNodes.Item(0).InnerText;

                                    // The as-cast gives null for a non-element node, and
                                    // GetAttribute on it then throws into the catch.
                                    XmlElement timeRange = Setting.ChildNodes[1] as XmlElement;
                                    cs.TimeRange = timeRange.GetAttribute("name");
                                    // Must match exactly the literal SaveSettingsToXml compares
                                    // against; otherwise the custom fields stay null.
                                    if (cs.TimeRange == "Custom...") {                                       
                                        XmlElement customTimeType = timeRange.ChildNodes[0] as XmlElement;
                                        cs.CustomTimeType = customTimeType.GetAttribute("name");
                                        // "Last" reads Measure then Unit, "From" reads Start then
                                        // End, each by position; any other name leaves all four
                                        // fields null.
                                        if (cs.CustomTimeType == "Last") {
                                            cs.TimeMeasure = customTimeType.ChildNodes[0].InnerText;
                                            cs.TimeUnit = customTimeType.ChildNodes[1].InnerText;
                                        }
                                        else if (cs.CustomTimeType == "From") {
                                            cs.TimeStart = customTimeType.ChildNodes[0].InnerText;
                                            cs.TimeEnd = customTimeType.ChildNodes[1].InnerText;
                                        }
                                    }
                                    
                                    cs.ChartType = Setting.ChildNodes.Item(2).InnerText;
                                    
                                    // Item returns null past the last child, so a Setting with
                                    // only three children skips Counters without an exception.
                                    if (Setting.ChildNodes.Item(3) != null && Setting.ChildNodes.Item(3).Name == "Counters") {
                                        XmlNode counters1 = Setting.ChildNodes.Item(3);
                                        foreach (XmlElement counterElement in counters1.ChildNodes) {
                                            // Each key element's text becomes one counter entry,
                                            // in document order.
                                            counters.Add(counterElement.InnerText);
                                        }
                                        cs.Counters = counters;
                                        containsCounters = true;
                                    } else {
                                        cs.Counters = null;
                                    }
                                    
                                    // Example: MetricGroup, TimeRange, ChartType, Instances has no
                                    // Counters, so index is 3 and Instances is found at position
                                    // 3.
                                    if (containsCounters) {
                                        index = 4;
                                    } else {
                                        index = 3;
                                    }
                                    
                                    // Instances is found only right after ChartType or right after
                                    // Counters; an element in any other place is not read.
                                    if (Setting.ChildNodes.Item(index) != null && Setting.ChildNodes.Item(index).Name == "Instances") {
                                        XmlNode instances1 = Setting.ChildNodes.Item(index);
                                        foreach (XmlElement instanceElement in instances1.ChildNodes) {
                                            instances.Add(instanceElement.InnerText);
                                        }
                                        cs.Instances = instances;
                                    } else {
                                        cs.Instances = null;
                                    }
                                    
                                    cs.ManagedObject = mo;

                                    return cs;
                                }
                            }
                        }
                    }
                }

                // Reached when no Object matches mo.Suid or no Setting in it matches the name.
                return null;
            } catch (Exception e) {
                Log.Trace(e);
                return null;
            }
        }

        //This function gets saved settings for a unique ManagedObject
        public ArrayList GetSavedSettingNames(ManagedObject mo)
        {
            // Collects the name attribute of every Setting under the first Object matching
            // mo.Suid, in document order.
            ArrayList selections = new ArrayList();
            XmlElement docElement = mXmlDoc.DocumentElement;
            string savedChartName;

            try {
                foreach (XmlElement Object in docElement.ChildNodes) {
                    if (Object.GetAttribute("name") == mo.Suid) {
                        foreach (XmlElement Settings in Object.ChildNodes) {
                            savedChartName = Settings.GetAttribute("name");
                            selections.Add(savedChartName);
                        }

                        // An Object with no settings gives an empty list, while a missing Object
                        // gives null below; callers must handle both.
                        return selections;
                    }
                }

                return null;
            } catch (Exception e) {
                Log.Trace(e);
                return null;
            }
        }

        //This function checks if a unique ManagedObject setting is default
        public bool IsDefaultSetting(ManagedObject mo, string settingName)
        {
            // Only the first Object matching mo.Suid decides; the default attribute is compared
            // with an ordinal, case-sensitive match.
            XmlElement docElement = mXmlDoc.DocumentElement;
            
            try {
                foreach (XmlElement Settings in docElement.ChildNodes) {
                    if (Settings.GetAttribute("name") == mo.Suid) {
                        if (Settings.GetAttribute("default") == settingName) {
                            return true;
                        } else {
                            return false;
                        }
                    }
                }

                // An object that has never been saved has no default.
                return false;
            } catch (Exception e) {
                Log.Trace(e);
                return false;
            }
        }

        //This function checks if the new setting name is unique for a unique ManagedObject
        public bool IsDuplicateSetting(ManagedObject mo, string settingName)
        {
            // Unlike the methods around it, this scans every Object matching mo.Suid and answers
            // true on the first Setting whose name matches exactly, case included.
            XmlElement docElement = mXmlDoc.DocumentElement;
            
            try {
                foreach (XmlElement Object in docElement.ChildNodes) {
                    if (Object.GetAttribute("name") == mo.Suid) {
                        foreach (XmlElement Settings in Object.ChildNodes) {
                            if (Settings.GetAttribute("name") == settingName) {
                                return true;
                            }
                        }
                    }
                }

                return false;
            } catch (Exception e) {
                Log.Trace(e);
                return false;
            }
        }

        //This function saves the new setting based on the Suid of the ManagedObject itself
        //or creates a new setting based on the Suid
        public void SaveSettingsToXml(ManagedObject mo, ChartSettings cs, bool overwrite)
        {
            XmlElement docElement;
            // Counts the position of the current Setting inside Object.ChildNodes so ReplaceChild
            // below targets the node just matched.
            int index = 0;

            docElement = mXmlDoc.DocumentElement;
            
            try {
                //if overwriting is permitted
                if (overwrite) {
                     // With overwrite, each Setting named cs.SettingName is rebuilt and swapped in
                     // at the same position; when none matches, nothing is added and the file is
                     // saved unchanged.
                     foreach (XmlElement Object in docElement.ChildNodes) {
                        if (Object.GetAttribute("name") == mo.Suid) {
                            foreach (XmlElement Setting in Object.ChildNodes) {
                                if (Setting.GetAttribute("name") == cs.SettingName) {
                                    // Child order here, MetricGroup, TimeRange, ChartType,
                                    // Counters, Instances, is what GetSettingsFromXml relies on
                                    // when reading by index.
                                    XmlElement newSetting = mXmlDoc.CreateElement("Setting");
                                    newSetting.SetAttribute("name", cs.SettingName);
                                    XmlElement metricGroupElement = mXmlDoc.CreateElement("MetricGroup");
                                    metricGroupElement.InnerText = cs.MetricGroup;
                                    newSetting.AppendChild(metricGroupElement);
                                    XmlElement timeRangeElement = mXmlDoc.CreateElement("TimeRange");
                                    timeRangeElement.SetAttribute("name", cs.TimeRange);
                                    // The custom time children are written only for "Custom...",
                                    // mirroring the reader's checks.
                                    if (cs.TimeRange == "Custom...") {
                                        XmlElement customTimeType = mXmlDoc.CreateElement("CustomTimeType");
                                        customTimeType.SetAttribute("name", cs.CustomTimeType);
                                        if (cs.CustomTimeType == "Last") {
                                            XmlElement timeMeasureElement = mXmlDoc.CreateElement("Measure");
                                            timeMeasureElement.InnerText = cs.TimeMeasure;
                                            customTimeType.AppendChild(timeMeasureElement);
                                            XmlElement timeUnitElement = mXmlDoc.CreateElement("Unit");
                                            timeUnitElement.InnerText = cs.TimeUnit;
                                            customTimeType.AppendChild(timeUnitElement);
                                        } else if (cs.CustomTimeType == "From") {
                                            XmlElement timeStartElement = mXmlDoc.CreateElement("Start");
                                            timeStartElement.InnerText = cs.TimeStart;
                                            customTimeType.AppendChild(timeStartElement);
                                            XmlElement timeEndElement = mXmlDoc.CreateElement("End");
                                            timeEndElement.InnerText = cs.TimeEnd;
                                            customTimeType.AppendChild(timeEndElement);
                                        }

                                        timeRangeElement.AppendChild(customTimeType);
                                    }
                                    newSetting.AppendChild(timeRangeElement);
                                    XmlElement chartTypeElement = mXmlDoc.CreateElement("ChartType");
                                    chartTypeElement.InnerText = cs.ChartType;
                                    newSetting.AppendChild(chartTypeElement);	
                                    // Null Counters writes no element, which makes the reader look
                                    // for Instances at position 3 instead of 4.
                                    if (cs.Counters != null) {
                                        XmlElement countersElement = mXmlDoc.CreateElement("Counters");
                                        foreach (string counterName in cs.Counters) {
                                            XmlElement keyElement = mXmlDoc.CreateElement("key");
                                            keyElement.InnerText = counterName;
                                            countersElement.AppendChild(keyElement);
                                        }

                                        newSetting.AppendChild(countersElement);
                                    }
                                    if (cs.Instances != null) {
                                        XmlElement instancesElement = mXmlDoc.CreateElement("Instances");
                                        foreach (string instanceName in cs.Instances) {
                                            XmlElement objElement = mXmlDoc.CreateElement("obj");
                                            objElement.InnerText = instanceName;
                                            instancesElement.AppendChild(objElement);
                                        }

                                        newSetting.AppendChild(instancesElement);
                                    }
                                  
                                    // Replacing rather than removing and appending keeps the
                                    // Setting's place among its siblings.
                                    Object.ReplaceChild(newSetting, Object.ChildNodes[index]);
                                }
                                // Advances for every Setting, matched or not, so index stays equal
                                // to the enumeration position.
                                index++;
                            }
                        }
                    }
                    // One save after all replacements; the return keeps the append path below from
                    // running too.
                    mXmlDoc.Save(mFileName);
                    return;
                }
                
                // Without overwrite, a new Setting of the same shape is built and appended.
                XmlElement newChartSetting = mXmlDoc.CreateElement("Setting");
                
                newChartSetting.SetAttribute("name", cs.SettingName);
                XmlElement metricGroupElement1 = mXmlDoc.CreateElement("MetricGroup");
                metricGroupElement1.InnerText = cs.MetricGroup;
                newChartSetting.AppendChild(metricGroupElement1);
                XmlElement timeRangeElement1 = mXmlDoc.CreateElement("TimeRange");
                timeRangeElement1.SetAttribute("name", cs.TimeRange);
                if (cs.TimeRange == "Custom...") {
                    XmlElement customTimeType = mXmlDoc.CreateElement("CustomTimeType");
                    customTimeType.SetAttribute("name", cs.CustomTimeType);
                    if (cs.CustomTimeType == "Last") {
                        XmlElement timeMeasureElement = mXmlDoc.CreateElement("Measure");
                        timeMeasureElement.InnerText = cs.TimeMeasure;
                        customTimeType.AppendChild(timeMeasureElement);
                        XmlElement timeUnitElement = mXmlDoc.CreateElement("Unit");
                        timeUnitElement.InnerText = cs.TimeUnit;
                        customTimeType.AppendChild(timeUnitElement);
                    } else if (cs.CustomTimeType == "From") {
                        XmlElement timeStartElement = mXmlDoc.CreateElement("Start");
                        timeStartElement.InnerText = cs.TimeStart;
                        customTimeType.AppendChild(timeStartElement);
                        XmlElement timeEndElement = mXmlDoc.CreateElement("End");
                        timeEndElement.InnerText = cs.TimeEnd;
                        customTimeType.AppendChild(timeEndElement);
                    }

                    timeRangeElement1.AppendChild(customTimeType);
                }
                
                newChartSetting.AppendChild(timeRangeElement1);
                XmlElement chartTypeElement1 = mXmlDoc.CreateElement("ChartType");
                chartTypeElement1.InnerText = cs.ChartType;
                newChartSetting.AppendChild(chartTypeElement1);
                if (cs.Counters != null) {
                    XmlElement countersElement1 = mXmlDoc.CreateElement("Counters");
                    foreach (string counterName in cs.Counters) {
                        XmlElement keyElement = mXmlDoc.CreateElement("key");
                        keyElement.InnerText = counterName;
                        countersElement1.AppendChild(keyElement);
                    }

                    newChartSetting.AppendChild(countersElement1);
                }
                if (cs.Instances != null) {
                    XmlElement instancesElement1 = mXmlDoc.CreateElement("Instances");
                    foreach (string instanceName in cs.Instances) {
                        XmlElement objElement = mXmlDoc.CreateElement("obj");
                        objElement.InnerText = instanceName;
                        instancesElement1.AppendChild(objElement);
                    }

                    newChartSetting.AppendChild(instancesElement1);
                }

                // The new Setting goes under the first Object matching mo.Suid; the name is not
                // checked against existing Settings here.
                foreach (XmlElement Object in docElement.ChildNodes) {
                    if (Object.GetAttribute("name") == mo.Suid) {
                        Object.AppendChild(newChartSetting);
                        mXmlDoc.Save(mFileName);
                        return;
                    }
                }
                
                //if the file does not contain the unique ManagedObject	
                XmlElement newEntity = mXmlDoc.CreateElement("Object");
                // An object saved for the first time gets a new Object element whose default
                // attribute names no setting yet, until SetDefaultSetting fills it.
                newEntity.SetAttribute("name", mo.Suid);
                newEntity.SetAttribute("default", "");
                newEntity.AppendChild(newChartSetting);
                
                docElement.AppendChild(newEntity);

            // Saves the case where a new Object was added; the branch above has already saved and
            // returned.
            mXmlDoc.Save(mFileName);
            } catch (Exception e) {
                // A failure is only logged, and the caller gets no signal; changes made to mXmlDoc
                // before it stay in memory.
                Log.Trace(e);
            }
        }

        //This function deletes the saved setting based on the Suid of the ManagedObject itself
        public void DeleteSettingsFromXml(ManagedObject mo, ArrayList deleteList)
        {
            XmlElement docElement = mXmlDoc.DocumentElement;
            // Matches are gathered first and removed afterwards, so ChildNodes is not changed
            // while it is being enumerated.
            ArrayList list = new ArrayList();
            
            try {
                foreach (XmlElement Object in docElement.ChildNodes) {
                    if (Object.GetAttribute("name") == mo.Suid) {
                        foreach (XmlElement Setting in Object.ChildNodes) {
                            // Each name should appear once in deleteList: a repeat adds the same
                            // Setting twice, the second RemoveChild throws, and the catch skips
                            // the save.
                            foreach (string chartName in deleteList) {
                                if (Setting.GetAttribute("name") == chartName) {
                                    list.Add(Setting);
                                }
                            }
                        }
                        
                        // The Object's default attribute is left as it is even when the default
                        // Setting is removed; a later null-name lookup for it then returns null.
                        foreach (XmlElement Setting in list) {
                            Object.RemoveChild(Setting);
                        }
                    }
                }

                // Saves even when nothing matched.
                mXmlDoc.Save(mFileName);
            } catch (Exception e) {
                Log.Trace(e);
            }
        }
        
        //This function sets the default in the XmlFile based on the Suid of ManagedObject
        public void SetDefaultSetting(ManagedObject mo, string settingName)
        {
            // Sets the default on every Object matching mo.Suid, without checking that a Setting
            // with that name exists; an unsaved object has no Object, so nothing changes.
            XmlElement docElement = mXmlDoc.DocumentElement;
            
            try {
                foreach (XmlElement Object in docElement.ChildNodes) {
                    if (Object.GetAttribute("name") == mo.Suid) {
                        Object.SetAttribute("default", settingName);
                    }
                }
                
            // Saved whether or not any Object matched.
            mXmlDoc.Save(mFileName);
            } catch (Exception e) {
                Log.Trace(e);
            }
        }
    }
}
