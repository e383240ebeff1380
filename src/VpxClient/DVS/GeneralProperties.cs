using System;
using System.Collections.Generic;
using System.Windows.Forms;
using QuabeVia;
using Vmomi;
using Resource = VpxClient.DVS.Localization.Resource;

namespace VpxClient.DVS
{
   /// <summary>
   /// The general properties of a distributed switch, as the new switch wizard and the switch's
   /// settings edit them: its name and its uplink ports (their number and names). A new uplink
   /// port is named by its number, which the user may change. PropertyChanged is raised on each
   /// edit; UpdateConfigSpec puts what changed into a reconfigure spec. Its advanced panel holds
   /// the switch's description.
   /// </summary>
   public class GeneralProperties : UserControl, GeneralPropertyControl
   {
      private const int MAX_NAME_LENGTH = 80;
      private const int MAX_UPLINKS = 32;

      private readonly TextBox mNameBox = new TextBox();
      private readonly NumericUpDown mUplinkCount = new NumericUpDown();
      private readonly ListView mUplinkList = new ListView();
      private readonly TableLayoutPanel mGeneralPanel = new TableLayoutPanel();
      private readonly TextBox mDescriptionBox = new TextBox();
      private string mInitialDescription;
      private Folder mTargetFolder;
      private DistributedVirtualSwitch mDvs;
      private string mInitialName;
      private List<string> mInitialUplinks = new List<string>();
      private bool mLoading;

      public event EventHandler PropertyChanged;

      public GeneralProperties()
      {
         TableLayoutPanel table = mGeneralPanel;
         table.Dock = DockStyle.Fill;
         table.ColumnCount = 2;
         table.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(SizeType.AutoSize));
         table.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(SizeType.Percent, 100F));
         table.Controls.Add(Caption(Resource.GetString("DVS.GeneralProperties.Name")), 0, 0);
         table.Controls.Add(mNameBox, 1, 0);
         table.Controls.Add(Caption(Resource.GetString("DVS.Diagram.Popups.FormPopupDVS.NumUplinkPorts")), 0, 1);
         table.Controls.Add(mUplinkCount, 1, 1);
         table.Controls.Add(mUplinkList, 0, 2);
         table.SetColumnSpan(mUplinkList, 2);
         mNameBox.Dock = DockStyle.Fill;
         mNameBox.MaxLength = MAX_NAME_LENGTH;
         mUplinkCount.Minimum = 0;
         mUplinkCount.Maximum = MAX_UPLINKS;
         mUplinkList.Dock = DockStyle.Fill;
         mUplinkList.View = View.Details;
         mUplinkList.LabelEdit = true;
         mUplinkList.HeaderStyle = ColumnHeaderStyle.Nonclickable;
         mUplinkList.Columns.Add(Resource.GetString("DVS.DVSDiagram.UplinkPortsGroup"), 240);
         Controls.Add(table);
         mDescriptionBox.Multiline = true;
         mDescriptionBox.Dock = DockStyle.Fill;
         mDescriptionBox.Visible = false;
         Controls.Add(mDescriptionBox);

         mDescriptionBox.TextChanged += delegate { OnPropertyChanged(); };
         mNameBox.TextChanged += delegate { OnPropertyChanged(); };
         mUplinkCount.ValueChanged += delegate { ResizeUplinks((int)mUplinkCount.Value); };
         // A number typed and left is taken, as on Windows (Mono's box can drop the first edit
         // after the count was set).
         mUplinkCount.Validated += delegate {
            decimal typed;
            if (decimal.TryParse(mUplinkCount.Text, out typed)) {
               mUplinkCount.Value = Math.Max(mUplinkCount.Minimum, Math.Min(mUplinkCount.Maximum, typed));
            }
         };
         mUplinkList.AfterLabelEdit += delegate(object sender, LabelEditEventArgs e) {
            if (e.Label != null) {
               // The edit is applied after this handler; the change is told once it is.
               BeginInvoke(new MethodInvoker(OnPropertyChanged));
            }
         };
      }

      private static Label Caption(string text)
      {
         Label label = new Label();
         label.Text = text;
         label.AutoSize = true;
         label.Anchor = AnchorStyles.Left;
         return label;
      }

      /// <summary>
      /// The folder the switch goes in (a new switch's name must be unique there).
      /// </summary>
      public Folder TargetFolder
      {
         get { return mTargetFolder; }
         set { mTargetFolder = value; }
      }

      public string DVSName
      {
         get { return mNameBox.Text.Trim(); }
      }

      public DistributedVirtualSwitch.NameArrayUplinkPortPolicy UplinkPortPolicy
      {
         get
         {
            DistributedVirtualSwitch.NameArrayUplinkPortPolicy policy = DistributedVirtualSwitch.NameArrayUplinkPortPolicy.NewInstance();
            policy.UplinkPortName = new StringArray(Uplinks().ToArray());
            return policy;
         }
         set { SetUplinks(value); }
      }

      /// <summary>
      /// Shows the name and uplink ports of the switch's configuration (of a new switch when dvs
      /// is null).
      /// </summary>
      public void Init(DistributedVirtualSwitch dvs, DistributedVirtualSwitch.ConfigInfo configInfo, DistributedVirtualSwitch.Capability capability)
      {
         mDvs = dvs;
         mLoading = true;
         try
         {
            mNameBox.Text = configInfo == null ? string.Empty : configInfo.Name;
            mDescriptionBox.Text = configInfo == null ? string.Empty : configInfo.Description ?? string.Empty;
            if (configInfo != null && configInfo.UplinkPortPolicy != null)
            {
               SetUplinks(configInfo.UplinkPortPolicy as DistributedVirtualSwitch.NameArrayUplinkPortPolicy);
            }
         }
         finally
         {
            mLoading = false;
         }
         mInitialName = mNameBox.Text;
         mInitialDescription = mDescriptionBox.Text;
         mInitialUplinks = Uplinks();
         OnPropertyChanged();
      }

      /// <summary>
      /// A name (unique among the target folder's children for a new switch) and uplink ports
      /// of distinct non-empty names; otherwise the user is told why and false is returned.
      /// </summary>
      public bool ValidateChanges()
      {
         string error = null;
         string name = DVSName;
         if (name.Length == 0)
         {
            error = Resource.GetString("DVS.GeneralProperties.NameEmpty");
         }
         else if (mDvs == null && mTargetFolder != null && mTargetFolder.Service != null &&
                  NameTaken(name))
         {
            error = Resource.GetString("DVS.GeneralProperties.NameInUse");
         }
         else
         {
            List<string> uplinks = Uplinks();
            HashSet<string> seen = new HashSet<string>();
            foreach (string uplink in uplinks)
            {
               if (uplink.Length == 0 || !seen.Add(uplink))
               {
                  error = Resource.GetString("DVS.GeneralProperties.UplinkNamesInvalid");
                  break;
               }
            }
         }
         if (error != null)
         {
            VpxClientCommon.Util.Dialogs.ShowError(error);
            return false;
         }
         return true;
      }

      /// <summary>
      /// Puts the name and the uplink ports into spec where they differ from those shown first.
      /// </summary>
      public void UpdateConfigSpec(DistributedVirtualSwitch.ConfigSpec spec)
      {
         if (DVSName != mInitialName)
         {
            spec.Name = DVSName;
         }
         if (mDescriptionBox.Text != mInitialDescription)
         {
            spec.Description = mDescriptionBox.Text;
         }
         List<string> uplinks = Uplinks();
         if (!uplinks.TrueForAll(delegate(string u) { return mInitialUplinks.Contains(u); }) || uplinks.Count != mInitialUplinks.Count)
         {
            spec.UplinkPortPolicy = UplinkPortPolicy;
         }
      }

      /// <summary>
      /// Shows the name and uplinks (general) or the description (advanced).
      /// </summary>
      public void ShowGeneralOrAdvancedPanel(bool showGeneral)
      {
         mGeneralPanel.Visible = showGeneral;
         mDescriptionBox.Visible = !showGeneral;
      }

      /// <summary>
      /// A switch is no uplink port group: there is nothing to mark.
      /// </summary>
      public void MarkAsUplink()
      {
      }

      private bool NameTaken(string name)
      {
         foreach (ManagedEntity child in mTargetFolder.Service.Inventory.Topology.ChildrenOf(mTargetFolder))
         {
            if (mTargetFolder.Service.Inventory.GetName(child) == name)
            {
               return true;
            }
         }
         return false;
      }

      private List<string> Uplinks()
      {
         List<string> uplinks = new List<string>();
         foreach (ListViewItem item in mUplinkList.Items)
         {
            uplinks.Add(item.Text.Trim());
         }
         return uplinks;
      }

      private void SetUplinks(DistributedVirtualSwitch.NameArrayUplinkPortPolicy policy)
      {
         bool loading = mLoading;
         mLoading = true;
         try
         {
            mUplinkList.Items.Clear();
            if (policy != null && policy.UplinkPortName != null)
            {
               foreach (string name in policy.UplinkPortName)
               {
                  mUplinkList.Items.Add(name);
               }
            }
            mUplinkCount.Value = Math.Min(MAX_UPLINKS, mUplinkList.Items.Count);
         }
         finally
         {
            mLoading = loading;
         }
         OnPropertyChanged();
      }

      /// <summary>
      /// Adds uplink ports, each named by its number, or drops the last ones.
      /// </summary>
      private void ResizeUplinks(int count)
      {
         if (mLoading)
         {
            return;
         }
         while (mUplinkList.Items.Count > count)
         {
            mUplinkList.Items.RemoveAt(mUplinkList.Items.Count - 1);
         }
         while (mUplinkList.Items.Count < count)
         {
            mUplinkList.Items.Add((mUplinkList.Items.Count + 1).ToString());
         }
         OnPropertyChanged();
      }

      private void OnPropertyChanged()
      {
         if (!mLoading && PropertyChanged != null)
         {
            PropertyChanged(this, EventArgs.Empty);
         }
      }
   }
}
