using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Data;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Xml.Serialization;
using VpxClient.Common.Localization;
using VpxClientCommon.Util;
using VpxClientCommon.WizardFramework;
using Util = VpxClient.Common.Util;

namespace VpxClient.ImageCustomization
{
   
    public class WzCustomizeLinuxTimezone : TocWzPage
    {
        
        #region Initialization
        private const String RESOURCE_FILE = "vpxClient.ImageCustomization.WzCustomizeLinuxTimezoneXML";
        private const String RESOURCE_ELEMENT = "timezonesxml";
        private System.ComponentModel.IContainer components = null;

        #endregion Initialization  
              
        #region Public methods
        public WzCustomizeLinuxTimezone(TocWizard wizard)
            : base(wizard)
        {
            InitializeComponent();
            InitializeComponent2();            
        }

        private void InitializeComponent2()
        {
            WzCustomize wizard = (WzCustomize)mWizard;
            Vmomi.Vm.Customization.LinuxPrep prep = wizard.SpecData.Identity as Vmomi.Vm.Customization.LinuxPrep;

            mTitle = Resource.GetString("ImageCustomization.WzCustomizeLinuxTimezone.Title");
            mSubtitle = Resource.GetString("ImageCustomization.WzCustomizeLinuxTimezone.SubTitle");
            mTocEntry = mTitle;
            mPageContextID = "IDH_GUEST_LINUX_TIMEZONE";

            mComboClock.Items.Clear();
            mComboClock.Items.Add(Resource.GetString("ImageCustomization.WzCustomizeLinuxTimezone.UTC"));
            mComboClock.Items.Add(Resource.GetString("ImageCustomization.WzCustomizeLinuxTimezone.LocalTime"));
            if (prep == null)
            {
                mComboClock.SelectedIndex = 0;
            }
            else
            {
                mComboClock.SelectedIndex = (prep.HwClockUTC ?? true) ? 0 : 1;
            }

            System.Resources.ResourceManager manager;
            string xml;
            try
            {
                manager = new System.Resources.ResourceManager(RESOURCE_FILE, Assembly.GetExecutingAssembly());
                xml = manager.GetString(RESOURCE_ELEMENT);
            }
            catch (Exception e)
            {
                Util.Helper.ConsumeException(e);
                Dialogs.ShowError(Resource.GetString("ImageCustomization.WzCustomizeLinuxTimezone.ErrorReading"));
                return;
            }

            LinuxTimeZones zones;
            try
            {
                zones = LinuxTimeZones.ParseXML(xml);
            }
            catch (Exception e)
            {
                Util.Helper.ConsumeException(e);
                Dialogs.ShowError(Resource.GetString("ImageCustomization.WzCustomizeLinuxTimezone.ErrorParsing"));
                return;
            }

            Areas areas = new Areas();
            Area sa = null;
            LinuxTimeZone sz = null;
            foreach (LinuxTimeZone zone in zones)
            {
                Area area;

                if (areas.ContainsKey(zone.Area))
                {
                    area = areas[zone.Area];
                }
                else
                {
                    area = new Area(zone.Area);
                    areas.Add(zone.Area, area);
                }

                area.TimeZones.Add(zone);

                // Remember the selected timezone
                if (prep != null && prep.TimeZone != null && prep.TimeZone.Equals(zone.Id))
                {
                    sa = area;
                    sz = zone;
                }
            }

            // Localize all the strings
            foreach (KeyValuePair<string, Area> areaPair in areas)
            {
                Area area = areaPair.Value;
                area.Name = manager.GetString(area.Name);

                foreach (LinuxTimeZone zone in area.TimeZones)
                {
                    zone.Location = manager.GetString(zone.Location);
                }
            }

            // Now add it to the combobox
            mComboArea.Items.Clear();
            foreach (KeyValuePair<string, Area> areaPair in areas)
            {
                mComboArea.Items.Add(areaPair.Value);
            }
            if (sa != null)
            {
                mComboArea.SelectedItem = sa;
            }
            else if (mComboArea.Items.Count > 0)
            {
                mComboArea.SelectedIndex = 0;
            }
            if (sz != null)
            {
                mListLocations.SelectedItem = sz;
                mListLocations.TopIndex = mListLocations.SelectedIndex;
            }
        }

        public override void OnActivate()
        {
            mComboArea.Focus();
        }

        #endregion Public methods

        #region Private methods and Event handlers
        private void mComboArea_SelectedIndexChanged(object sender, EventArgs e)
        {
            mListLocations.Items.Clear();

            Area selectedItem = mComboArea.SelectedItem as Area;
            VpxDebug.Assert(selectedItem != null);

            foreach (LinuxTimeZone z in selectedItem.TimeZones)
            {
                mListLocations.Items.Add(z);
            }

            if (mListLocations.Items.Count > 0)
            {
                mListLocations.SelectedIndex = 0;
            }
        }

        public override PageValidationResult ValidateData()
        {
            if (mComboArea.SelectedItem == null || mListLocations.SelectedItem == null)
            {
                return PageValidationResult.Failure;
            }

            WzCustomize wizard = (WzCustomize)mWizard;
            Vmomi.Vm.Customization.LinuxPrep prep = wizard.SpecData.Identity as Vmomi.Vm.Customization.LinuxPrep;

            VpxDebug.Assert(prep != null);

            prep.TimeZone = ((LinuxTimeZone)mListLocations.SelectedItem).Id;
            prep.HwClockUTC = (mComboClock.SelectedIndex == 0) ? true : false;

            return PageValidationResult.Success;
        }

        public override void AddSummaryItems(ListView list)
        {
            ListViewItem item = new ListViewItem(Resource.GetString("ImageCustomization.WzCustomizeLinuxTimezone.Summary.Area"));
            item.SubItems.Add(mComboArea.Text);
            list.Items.Add(item);

            item = new ListViewItem(Resource.GetString("ImageCustomization.WzCustomizeLinuxTimezone.Summary.Location"));
            item.SubItems.Add(mListLocations.Text);
            list.Items.Add(item);

            item = new ListViewItem(Resource.GetString("ImageCustomization.WzCustomizeLinuxTimezone.Summary.HwClock"));
            item.SubItems.Add(mComboClock.Text);
            list.Items.Add(item);
        }
        #endregion Private methods and Event handlers
        
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WzCustomizeLinuxTimezone));
            this.mListLocations = new System.Windows.Forms.ListBox();
            this.mComboArea = new System.Windows.Forms.ComboBox();
            this.mLblArea = new System.Windows.Forms.Label();
            this.mLblLocation = new System.Windows.Forms.Label();
            this.mLblClock = new System.Windows.Forms.Label();
            this.mComboClock = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // mListLocations
            // 
            resources.ApplyResources(this.mListLocations, "mListLocations");
            this.mListLocations.FormattingEnabled = true;
            this.mListLocations.Name = "mListLocations";
            this.mListLocations.Sorted = true;
            // 
            // mComboArea
            // 
            resources.ApplyResources(this.mComboArea, "mComboArea");
            this.mComboArea.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.mComboArea.Name = "mComboArea";
            this.mComboArea.Sorted = true;
            this.mComboArea.SelectedIndexChanged += new System.EventHandler(this.mComboArea_SelectedIndexChanged);
            // 
            // mLblArea
            // 
            resources.ApplyResources(this.mLblArea, "mLblArea");
            this.mLblArea.Name = "mLblArea";
            // 
            // mLblLocation
            // 
            resources.ApplyResources(this.mLblLocation, "mLblLocation");
            this.mLblLocation.Name = "mLblLocation";
            // 
            // mLblClock
            // 
            resources.ApplyResources(this.mLblClock, "mLblClock");
            this.mLblClock.Name = "mLblClock";
            // 
            // mComboClock
            // 
            resources.ApplyResources(this.mComboClock, "mComboClock");
            this.mComboClock.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.mComboClock.Name = "mComboClock";
            // 
            // WzCustomizeLinuxTimezone
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.mComboClock);
            this.Controls.Add(this.mLblClock);
            this.Controls.Add(this.mLblLocation);
            this.Controls.Add(this.mLblArea);
            this.Controls.Add(this.mComboArea);
            this.Controls.Add(this.mListLocations);
            this.Name = "WzCustomizeLinuxTimezone";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ListBox mListLocations;
        private System.Windows.Forms.ComboBox mComboArea;
        private System.Windows.Forms.Label mLblArea;
        private System.Windows.Forms.Label mLblLocation;
        private System.Windows.Forms.Label mLblClock;
        private System.Windows.Forms.ComboBox mComboClock;

       /// <summary>
        /// Wrapper class that holds the parsed XML
        /// </summary>
        [Serializable()]
        [XmlRoot("timezones")]
        public class LinuxTimeZones
        {          
            private List<LinuxTimeZone> mTimeZones;
            [XmlElement("timezone")]
            public List<LinuxTimeZone> Zones
            {
                get { return mTimeZones; }
                set { mTimeZones = value; }
            }

            private static readonly XmlSerializer LinuxTimeZonesSerializer = new XmlSerializer(typeof(LinuxTimeZones));

            public static LinuxTimeZones ParseXML(string xml)
            {
                Object obj = LinuxTimeZonesSerializer.Deserialize(new StringReader(xml));

                LinuxTimeZones zones = obj as LinuxTimeZones;

                return zones;
            }

            public System.Collections.IEnumerator GetEnumerator()
            {
                return mTimeZones.GetEnumerator();
            }
        }
  #region Private Classes

        /// <summary>
        /// Brokers a timezone
        /// </summary>
        [Serializable()]
        public class LinuxTimeZone
        {
            private string mId;
            private string mArea;
            private string mLocation;
            
            [XmlAttribute("id")]
            public string Id
            {
                get { return mId; }
                set { mId = value; }
            }

            [XmlAttribute("area")]
            public string Area
            {
                get { return mArea; }
                set { mArea = value; }
            }

            [XmlAttribute("location")]
            public string Location
            {
                get { return mLocation; }
                set { mLocation = value; }
            }

            public override string ToString()
            {
                return mLocation;
            }
        }

        /// <summary>
        /// Brokes an "area" within a time zone
        /// </summary>
        public class Area
        {
            private string mName;
            private List<LinuxTimeZone> mZones;

            public string Name
            {
                get { return mName; }
                set { mName = value; }
            }

            public List<LinuxTimeZone> TimeZones
            {
                get { return mZones; }
            }

            public Area(string name)
            {
                mName = name;
                mZones = new List<LinuxTimeZone>();
            }

            public override string ToString()
            {
                return mName;
            }
        }

        /// <summary>
        /// A collection of areas
        /// </summary>
        class Areas : Dictionary<string, Area>
        {
            
        }
        #endregion Private classes
    }
}
