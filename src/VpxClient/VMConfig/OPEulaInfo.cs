/*
 * Shows the license texts from the edited virtual machine's vApp configuration in a read-only text
 * box, and gives the editor a one-line summary of their state. GetSummary and Populate use the
 * same two checks. IsEnabled decides whether vApp options are on, and IsPresent decides whether
 * any license entries exist. Populate runs on every Activate, so the box is rebuilt from the
 * editor's OutSpec each time the page is shown.
 */
using System;
using System.Windows.Forms;
using System.Text;
using VmomiSupport = Vmomi;
using VpxClient.VMConfig;
using QuabeVia;
using Vmomi;
using VpxClient.Common.Util;
using VpxClient.Common.Localization;

namespace VpxClient.VMConfig
{
	/// <summary>
	/// EULA Info page for OVF
	/// </summary>
   public class OPEulaInfo : GenericPage
	{
      /// <summary>
      /// These summary strings are loaded only by the editor constructor; the parameterless
      /// constructor leaves them null.
      /// </summary>
      protected string mSummaryPresent;
      protected string mSummaryNotPresent;
      protected string mSummaryDisabled;

		private System.ComponentModel.IContainer components;
      private System.Windows.Forms.TextBox tbLicences;
      private System.Windows.Forms.Label staticDescriptionLabel;

      public OPEulaInfo()
		{
			InitializeComponent();
		}

      public OPEulaInfo(ConfigEditor ce) : base(ce)
		{
			InitializeComponent();

         mHelpID = "IDH_OPT_APPLIANCE_LICENSE";
         mName = Resource.GetString("CfgEdit.OPEulaInfo.Name");

         mSummaryDisabled = Resource.GetString("CfgEdit.OPVAppOptions.Disabled");
         mSummaryPresent = Resource.GetString("CfgEdit.OPEulaInfo.SummaryPresent");
         mSummaryNotPresent = Resource.GetString("CfgEdit.OPEulaInfo.SummaryNotPresent");
		}

      /// <summary>
      /// vApp options count as on only when OutSpec has a VAppConfig and that config is not flagged
      /// as removed.
      /// </summary>
      protected bool IsEnabled()
      {
         if (mCE.OutSpec.VAppConfig == null)
         {
            return false;
         }

         if (mCE.OutSpec.VAppConfigRemoved == true)
         {
            return false;
         }

         return true;
      }

      /// <summary>
      /// Does its own null checks, so it can be called without IsEnabled. An empty Eula list counts
      /// as absent.
      /// </summary>
      protected bool IsPresent()
      {
         return (mCE.OutSpec.VAppConfig != null &&
                 mCE.OutSpec.VAppConfig.Eula != null &&
                 mCE.OutSpec.VAppConfig.Eula.Count > 0);
      }

		/// <summary>
		/// Disabled wins: a config flagged as removed reports disabled even if license entries
		/// remain in it.
		/// </summary>
		public override string GetSummary()
		{
         if (IsEnabled())
         {
            if (IsPresent())
            {
               return mSummaryPresent;
            }
            else
            {
               return mSummaryNotPresent;
            }
         }
         else
         {
            return mSummaryDisabled;
         }
		}

      /// <summary>
      /// Example: for entries "A\nB", "   " and "C", the text shows the lines A, B, an empty line,
      /// the plus-sign separator, another empty line, and C. The blank entry adds nothing.
      /// </summary>
      protected void Populate()
      {
         if (IsEnabled())
         {
            if (IsPresent())
            {
               /* If there are multiple licences, concatenate them
                * with separation lines in between.
                * Empty entries are skipped.
                */
               StringBuilder sb = new StringBuilder();
               bool first = true;
               foreach (string s in mCE.OutSpec.VAppConfig.Eula)
               {
                  if (s.Trim().Length > 0)
                  {
                     string str = s.Trim();
                     // Ensure all line breaks are \r\n
                     str = str.Replace("\r\n", "\n");
                     str = str.Replace("\n", "\r\n");
                     if (!first)
                     {
                        if (str != "\r\n")
                        {
                           sb.AppendLine();
                        }
                        sb.AppendLine(); // Blank line
                        sb.AppendLine("++++++++++++++++++++++++++++++++++"); // Line separator
                        sb.AppendLine(); // Blank line
                     }
                     first = false;
                     sb.Append(str);
                  }
               }
               // The box is enabled only when it holds license text; both other branches clear it
               // and grey it out.
               tbLicences.Enabled = true;
               tbLicences.Text = sb.ToString();
            }
            else
            {
               tbLicences.Enabled = false;
               tbLicences.Text = "";
            }
         }
         else
         {
            tbLicences.Enabled = false;
            tbLicences.Text = "";
         }
      }

      public override void Activate(EvteTo.CustomControls.ListViewEx list, ListViewItem item)
      {
         base.Activate(list, item);
         // Rebuilding on each activation picks up vApp changes made elsewhere in the editor since
         // the page was last shown.
         Populate();
      }

      /// <summary>
      /// Unlike GetSummary, this does not consult IsEnabled, so it can return true while vApp
      /// options are flagged as removed.
      /// </summary>
      public bool HasLicences()
      {
         return IsPresent();
      }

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
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OPEulaInfo));
         this.tbLicences = new System.Windows.Forms.TextBox();
         this.staticDescriptionLabel = new System.Windows.Forms.Label();
         this.SuspendLayout();
         // 
         // tbLicences
         // 
         resources.ApplyResources(this.tbLicences, "tbLicences");
         this.tbLicences.Name = "tbLicences";
         this.tbLicences.ReadOnly = true;
         // 
         // staticDescriptionLabel
         // 
         resources.ApplyResources(this.staticDescriptionLabel, "staticDescriptionLabel");
         this.staticDescriptionLabel.Name = "staticDescriptionLabel";
         // 
         // OPEulaInfo
         // 
         this.Controls.Add(this.staticDescriptionLabel);
         this.Controls.Add(this.tbLicences);
         this.Name = "OPEulaInfo";
         resources.ApplyResources(this, "$this");
         this.ResumeLayout(false);
         this.PerformLayout();

      }
   }
}
