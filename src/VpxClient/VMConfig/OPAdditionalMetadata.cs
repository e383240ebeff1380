using System.Drawing;
using System.Text;
using System.Windows.Forms;
using VpxClient.Common.Localization;

namespace VpxClient.VMConfig
{
   /// <summary>
   /// vApp option page that shows the OVF sections of the machine's vApp config that the
   /// client does not edit, as their XML, one section after the other. Nothing on it can be
   /// changed; it is listed only when the machine has such sections (HasMetadata).
   /// </summary>
   public class OPAdditionalMetadata : GenericPage
   {
      private TextBox mTxtXml;

      public OPAdditionalMetadata()
      {
         InitializeComponent();
      }

      public OPAdditionalMetadata(ConfigEditor ce)
         : base(ce)
      {
         InitializeComponent();
         mName = Resource.GetString("CfgEdit.OPAdditionalMetadata.Title");
         mHelpID = "IDH_OPT_VAPP_METADATA";
      }

      private void InitializeComponent()
      {
         mTxtXml = new TextBox();
         SuspendLayout();
         mTxtXml.Dock = DockStyle.Fill;
         mTxtXml.Multiline = true;
         mTxtXml.Name = "mTxtXml";
         mTxtXml.ReadOnly = true;
         mTxtXml.ScrollBars = ScrollBars.Both;
         mTxtXml.WordWrap = false;
         Controls.Add(mTxtXml);
         Name = "OPAdditionalMetadata";
         ResumeLayout(false);
      }

      private Vmomi.VApp.OvfSectionInfoArray Sections
      {
         get
         {
            Vmomi.Vm.ConfigInfo config = mCE == null ? null : mCE.OrigConfig;
            return config == null || config.VAppConfig == null ? null : config.VAppConfig.OvfSection;
         }
      }

      public bool HasMetadata()
      {
         return Sections != null && Sections.Count > 0;
      }

      public override string GetSummary()
      {
         return string.Empty;
      }

      public override void Activate(EvteTo.CustomControls.ListViewEx list, ListViewItem item)
      {
         base.Activate(list, item);
         StringBuilder sb = new StringBuilder();
         if (HasMetadata())
         {
            foreach (Vmomi.VApp.OvfSectionInfo section in Sections)
            {
               sb.Append(section.Contents);
               sb.AppendLine();
            }
         }
         // The text box shows a line break only as CR LF.
         mTxtXml.Text = sb.ToString().Replace("\r\n", "\n").Replace("\n", "\r\n");
         mIsActivated = true;
      }
   }
}
