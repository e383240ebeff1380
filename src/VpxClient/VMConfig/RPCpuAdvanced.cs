/*
 * A settings page in a virtual machine configuration editor for advanced CPU options. It lets the
 * user restrict the machine to certain host processors, entered as text such as "0-2,5", and
 * choose a hyperthreading sharing mode from a combo box. Activate reads the editor's output spec,
 * creates an empty affinity set when needed, fills the labels from the core and logical CPU
 * counts, and renders the stored set as compact text. Deactivate parses the text back into that
 * same AffinityInfo object, and keeps the user on the page when the text is invalid. The combo box
 * handler writes to the spec only after Activate has finished, which the mIsActivated flag
 * controls.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Text;
using System.Text.RegularExpressions;
using EvteTo.CustomControls;
using VpxClientCommon.Util;
using VpxClient.Common;
using VpxClient.Common.Localization;
using QuabeVia;
using Vmomi.Vm;
namespace VpxClient.VMConfig
{
public class RPCpuAdvanced : VpxClient.VMConfig.GenericPage {
   private System.ComponentModel.IContainer components;
   private System.Windows.Forms.GroupBox mGrpAffinity;
   private System.Windows.Forms.Label mLblSelectAffinity;
   private System.Windows.Forms.Label mLblHyperthreading;
   private System.Windows.Forms.GroupBox mGrpHtSharing;
   private System.Windows.Forms.Label mLblMode;
   private System.Windows.Forms.ComboBox mCmbHtSharing;
   private System.Windows.Forms.Label mLblHtInfo;
   private System.Windows.Forms.Label mLblHtSharing;
   private System.Windows.Forms.Label label1;
   private System.Windows.Forms.Label mLblExample;
   private System.Windows.Forms.TextBox mTxtAffinities;
   private System.Windows.Forms.Label mLblCPUs;
   private System.Windows.Forms.Label mStaticCPUs;
   /// <summary>
   /// States used by DisplayAffinities: Startup comes before the first value, NewRange follows a
   /// value that may start a run, and InRange means consecutive values are extending a run whose
   /// last value has not been written yet.
   /// </summary>
   private enum AffinityDisplayStates {
      Startup,
      NewRange,
      InRange,
   }
   /// <summary>
   /// Refers to mCE.OutSpec.CpuAffinity, so changes to its AffinitySet change the spec directly.
   /// </summary>
   private Vmomi.Vm.AffinityInfo mAffinityInfo;
   /// <summary>
   /// Accepts a comma-separated list of single numbers or a-b ranges, for example "0-2,5".
   /// ValidateAffinities strips all whitespace before applying this test.
   /// </summary>
   private static readonly Regex mAffinityVaidator = new Regex(@"^(\d+\s*(-\s*\d+\s*)?)(,\s*(\d+\s*(-\s*\d+\s*)?))*$", RegexOptions.Compiled);
   private static readonly Regex mKillWhitespace = new Regex(@"\s+", RegexOptions.Compiled);
   /// <summary>
   /// Yields one match per list item. Group "first" is always filled, and "second" only for a
   /// range, so "0-2,5" gives the matches "0-2" and "5".
   /// </summary>
   private static readonly Regex mAffinitySelector = new Regex(@"((?<first>\d+)(-(?<second>\d+))?)", RegexOptions.Compiled);
   private string mSummaryNull;
   private string mSummaryFormat;
   private string mListRangeOperator;
   private string mListSeparator;
   /// <summary>
   /// The exclusive upper bound for processor numbers. Every Activate resets it to Target.NumCpus.
   /// </summary>
   private int mAffinityCount = 4;
   /// <summary>
   /// Shows the page under the same conditions Activate uses to make a group visible: more than one
   /// CPU with AutoVmotion not true, or a non-empty HtSharing flag.
   /// </summary>
   public static bool ShouldShow(ConfigEditor ce) {
      if (ce.Target.NumCpus > 1
         && ce.Target.AutoVmotion != true) {
         return true;
      }
      String x = ce.OutSpec.Flags.HtSharing_;
      if (x != null && x != String.Empty) {
         return true;
      }
      return false;
   }
   public RPCpuAdvanced() {
      InitializeComponent();
   }
   public RPCpuAdvanced(ConfigEditor ce) : base(ce) {
      InitializeComponent();
      mName = Resource.GetString("CfgEdit.RPCpuAdvanced.AdvancedCPU");
      mSummaryNull = Resource.GetString("CfgEdit.RPCpuAdvanced.SummaryNull");
      mSummaryFormat = Resource.GetString("CfgEdit.RPCpuAdvanced.SummaryFormat");
      // These must stay a comma and a dash, because the text DisplayAffinities builds is parsed
      // again by the regexes.
      mListSeparator = ",";
      mListRangeOperator = "-";
      // Added in the order any, none, internal. Activate and OnHtSharingSelected cast between
      // SelectedIndex and the HtSharing enum, which assumes each index equals the enum value.
      mCmbHtSharing.Items.AddRange(new object[] {
                                                   GetHtSharingMode(Vmomi.Vm.FlagInfo.HtSharing.any),
                                                   GetHtSharingMode(Vmomi.Vm.FlagInfo.HtSharing.none),
                                                   GetHtSharingMode(Vmomi.Vm.FlagInfo.HtSharing.@internal)
                                                   });
      mHelpID = "IDH_RSRC_ADVANCED_CPU";
   }
   /// <summary>
   /// Only the sharing mode appears in the summary; the affinity list is not part of it.
   /// </summary>
   public override string GetSummary() {
      String htSharing = mCE.OutSpec.Flags.HtSharing_;
      if (htSharing != null && htSharing != string.Empty) {
         return String.Format(mSummaryFormat, GetHtSharingMode(htSharing));
      }
      return mSummaryNull;
   }
   public override void Activate(ListViewEx list, ListViewItem item) {
      base.Activate(list, item);
      // Cleared while the controls are filled, so the SelectedIndex change below runs
      // OnHtSharingSelected without writing back to the spec or updating the summary.
      mIsActivated = false;
      mAffinityCount = mCE.Target.NumCpus;
      // Guarantees an affinity object exists before the text box is shown or validated. With a
      // single CPU the group stays hidden, and mAffinityInfo may be null.
      if (mAffinityCount > 1 && null == mCE.OutSpec.CpuAffinity) {
         mCE.OutSpec.CpuAffinity = Vmomi.Vm.AffinityInfo.NewInstance();
         mCE.OutSpec.CpuAffinity.AffinitySet = new IntArray();
      }
      mAffinityInfo = mCE.OutSpec.CpuAffinity;
      mGrpAffinity.Visible = (mAffinityCount > 1 && mCE.Target.AutoVmotion != true);
      if (mGrpAffinity.Visible) {
         VpxDebug.Assert(null != mAffinityInfo);
         int cores = mCE.Target.NumCpuCores;
         VpxDebug.Assert(cores <= mAffinityCount);
         // For example, 2 cores and 4 CPUs means hyperthreading is active and the labels use the
         // logical count 4. Equal counts are treated as physical processors. A core count of 0 is
         // reported as unknown.
         if (0 == cores || 0 == mAffinityCount) {
            mLblHtInfo.Text = Resource.GetString("CfgEdit.RPCpuAdvanced.HyperThreadingUnknown");
            String s = Resource.GetString("CfgEdit.RPCpuAdvanced.NumProcsUnknown");
            mLblCPUs.Text = String.Format(s, cores);
            mLblSelectAffinity.Text = Resource.GetString("CfgEdit.RPCpuAdvanced.UnknownAffinities");
         } else if (cores != mAffinityCount) {
            mLblHtInfo.Text = Resource.GetString("CfgEdit.RPCpuAdvanced.HyperThreadingActive");
            String s = Resource.GetString("CfgEdit.RPCpuAdvanced.NumProcsLogical");
            mLblCPUs.Text = String.Format(s, mAffinityCount);
            mLblSelectAffinity.Text = Resource.GetString("CfgEdit.RPCpuAdvanced.LogicalAffinities");
         } else {
            mLblHtInfo.Text = Resource.GetString("CfgEdit.RPCpuAdvanced.HyperThreadingInactive");
            String s = Resource.GetString("CfgEdit.RPCpuAdvanced.NumProcsPhysical");
            mLblCPUs.Text = String.Format(s, cores);
            mLblSelectAffinity.Text = Resource.GetString("CfgEdit.RPCpuAdvanced.PhysicalAffinities");
         }
         DisplayAffinities();
      }
      String htSharing = mCE.OutSpec.Flags.HtSharing_;
      mGrpHtSharing.Visible = (null != htSharing && htSharing != string.Empty);
      if (mGrpHtSharing.Visible) {
         mCmbHtSharing.SelectedIndex = (int)ConfigHelpers.HtSharingFromString(htSharing);
      }
      // Disables every top-level control. Because the affinity group is then disabled, Deactivate
      // skips validation.
      if (!mCE.Privileges.Resource) {
         foreach (Control c in Controls) {
            c.Enabled = false;
         }
      }
      mIsActivated = true;
   }
   public override bool Deactivate() {
      // Returning false keeps the user on this page, with focus in the text box.
      if (mGrpAffinity.Visible && mGrpAffinity.Enabled) {
         VpxDebug.Assert(null != mAffinityInfo);
         if (!ValidateAffinities()) {
            mTxtAffinities.Focus();
            return false;
         }
      }
      return true;
   }
   /// <summary>
   /// Compresses runs of ascending consecutive values. For the set [0,1,2,5,7,8], 0 is written, 1
   /// appends "-", 2 continues the run, 5 appends "2,5", 7 appends ",7", 8 appends "-", and the
   /// final step appends "8", giving "0-2,5,7-8". Values not in ascending order are listed in their
   /// stored order, for example [3,2] gives "3,2".
   /// </summary>
   protected void DisplayAffinities() {
      if (mAffinityInfo.AffinitySet.Count == 0) {
         mTxtAffinities.Text = string.Empty;
         return;
      }
      StringBuilder sb = new StringBuilder(string.Empty);
      AffinityDisplayStates state = AffinityDisplayStates.Startup;
      int seqStart = -99;
      foreach (int affinity in mAffinityInfo.AffinitySet) {
         switch (state) {
            case AffinityDisplayStates.Startup:
               sb.Append(affinity.ToString("#0"));
               state = AffinityDisplayStates.NewRange;
               seqStart = affinity;
               break;
            case AffinityDisplayStates.NewRange:
               if (seqStart + 1 == affinity) {
                  sb.Append(mListRangeOperator);
                  state = AffinityDisplayStates.InRange;
               } else {
                  sb.Append(mListSeparator);
                  sb.Append(affinity.ToString("#0"));
               }
               seqStart = affinity;
               break;
            case AffinityDisplayStates.InRange:
               if (seqStart + 1 != affinity) {
                  sb.Append(seqStart.ToString("#0"));
                  sb.Append(mListSeparator);
                  sb.Append(affinity.ToString("#0"));
                  state = AffinityDisplayStates.NewRange;
               }
               seqStart = affinity;
               break;
            default:
               break;
         }
      }
      // Closes a run that is still open with its last value.
      if (state == AffinityDisplayStates.InRange) {
         sb.Append(seqStart.ToString("#0"));
      }
      mTxtAffinities.Text = sb.ToString();
   }
   protected bool ValidateAffinities() {
      String text;
      text = mTxtAffinities.Text.Trim();
      // Empty text means no affinity, so the set is emptied.
      if (text == string.Empty) {
         mAffinityInfo.AffinitySet.Clear();
         return true;
      }
      // Removing whitespace first lets input such as "0 - 2, 5" pass the validator.
      text = mKillWhitespace.Replace(text, string.Empty);
      if (!mAffinityVaidator.IsMatch(text)) {
         Dialogs.ShowError(mCE, Resource.GetString("CfgEdit.RPCpuAdvanced.BadAffinities"));
         return false;
      }
      mAffinityInfo.AffinitySet.Clear();
      int numAffinities = 0;
      bool isDuplicated = false;
      foreach (Match m in mAffinitySelector.Matches(text)) {
         String firstToken = m.Groups["first"].Value, secondToken = m.Groups["second"].Value;
         if (secondToken != string.Empty) {
            int start, end;
            // TryParse fails on numbers that overflow int, and these are reported with the same
            // too-large message. With 4 CPUs, "3" is accepted and "4" is rejected. A reversed
            // range such as "3-1" passes this check, but the loop below adds nothing for it.
            if (!int.TryParse(firstToken, out start) || !int.TryParse(secondToken, out end)
               || start >= mAffinityCount || end >= mAffinityCount) {
               String s = Resource.GetString("CfgEdit.RPCpuAdvanced.AffinityTooLarge");
               Dialogs.ShowError(mCE, String.Format(s, mAffinityCount));
               return false;
            }
            // Each number is appended once. Repeats set a flag instead of being added again.
            for (int i = start; i <= end; i += 1) {
               if (mAffinityInfo.AffinitySet.Contains(i)) {
                  isDuplicated = true;
               } else {
                  mAffinityInfo.AffinitySet.Append(i);
                  numAffinities += 1;
               }
            }
         } else {
            int affinity;
            if (!int.TryParse(firstToken, out affinity) || affinity >= mAffinityCount) {
               String s = Resource.GetString("CfgEdit.RPCpuAdvanced.AffinityTooLarge");
               Dialogs.ShowError(mCE, String.Format(s, mAffinityCount));
               return false;
            }
            if (mAffinityInfo.AffinitySet.Contains(affinity)) {
               isDuplicated = true;
            } else {
               mAffinityInfo.AffinitySet.Append(affinity);
               numAffinities += 1;
            }
         }
      }
      // Duplicates only produce a warning. The parsed set is still accepted.
      if (isDuplicated) {
         String s = Resource.GetString("CfgEdit.RPCpuAdvanced.DuplicateAffinities");
         Dialogs.ShowWarning(s, mName, MessageBoxButtons.OK, MessageBoxDefaultButton.Button1);
      }
      VpxDebug.Assert(numAffinities == mAffinityInfo.AffinitySet.Count, "RPCpuAdvanced: parse crosscheck failure");
      // Selecting every CPU, such as "0-3" with 4 CPUs, clears the set, which is stored the same
      // way as no affinity, so the text box shows empty on the next display. Otherwise there must
      // be at least as many processors as the spec's NumCPUs: with 2 virtual CPUs, "1" is
      // rejected.
      if (numAffinities == mAffinityCount) {
         mAffinityInfo.AffinitySet.Clear();
      } else if (numAffinities < mCE.OutSpec.NumCPUs) {
         String s = Resource.GetString("CfgEdit.RPCpuAdvanced.TooFewAffinities");
         Dialogs.ShowError(String.Format(s, mCE.OutSpec.NumCPUs), mName);
         return false;
      }
      return true;
   }
   protected override void Dispose(bool disposing) {
      if (disposing) {
         if (components != null) {
            components.Dispose();
         }
      }
      base.Dispose(disposing);
   }
   /// <summary>
   /// Get the translated string for the HT Sharing mode
   /// </summary>
   /// <param name="htSharing">The untranslated HT Sharing mode as a string</param>
   /// <returns>The translated HT Sharing mode</returns>
   private String GetHtSharingMode(String htSharing) {
      // Converts the flag string to the enum and uses the enum overload.
      return GetHtSharingMode(ConfigHelpers.HtSharingFromString(htSharing));
   }
   /// <summary>
   /// Get the translated string for the HT Sharing mode
   /// </summary>
   /// <param name="htSharing">The untranslated HT Sharing mode as an enum</param>
   /// <returns>The translated HT Sharing mode</returns>
   private String GetHtSharingMode(Vmomi.Vm.FlagInfo.HtSharing htSharing) {
      // An enum value outside the three cases returns an empty string.
      String value = string.Empty;
      switch (htSharing) {
      case Vmomi.Vm.FlagInfo.HtSharing.any:
         value = Resource.GetString("CfgEdit.RPCpuAdvanced.HtSharingAny");
         break;
      case Vmomi.Vm.FlagInfo.HtSharing.none:
         value = Resource.GetString("CfgEdit.RPCpuAdvanced.HtSharingNone");
         break;
      case Vmomi.Vm.FlagInfo.HtSharing.@internal:
         value = Resource.GetString("CfgEdit.RPCpuAdvanced.HtSharingInternal");
         break;
      }
      return value;
   }
   #region Component Designer generated code
   /// <summary> 
   /// Required method for Designer support - do not modify 
   /// the contents of this method with the code editor.
   /// </summary>
   private void InitializeComponent() {
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RPCpuAdvanced));
      this.mGrpAffinity = new System.Windows.Forms.GroupBox();
      this.label1 = new System.Windows.Forms.Label();
      this.mLblExample = new System.Windows.Forms.Label();
      this.mTxtAffinities = new System.Windows.Forms.TextBox();
      this.mLblHyperthreading = new System.Windows.Forms.Label();
      this.mLblSelectAffinity = new System.Windows.Forms.Label();
      this.mLblHtInfo = new System.Windows.Forms.Label();
      this.mGrpHtSharing = new System.Windows.Forms.GroupBox();
      this.mLblHtSharing = new System.Windows.Forms.Label();
      this.mCmbHtSharing = new System.Windows.Forms.ComboBox();
      this.mLblMode = new System.Windows.Forms.Label();
      this.mStaticCPUs = new System.Windows.Forms.Label();
      this.mLblCPUs = new System.Windows.Forms.Label();
      this.mGrpAffinity.SuspendLayout();
      this.mGrpHtSharing.SuspendLayout();
      this.SuspendLayout();
      // 
      // mGrpAffinity
      // 
      resources.ApplyResources(this.mGrpAffinity, "mGrpAffinity");
      this.mGrpAffinity.Controls.Add(this.mLblCPUs);
      this.mGrpAffinity.Controls.Add(this.mStaticCPUs);
      this.mGrpAffinity.Controls.Add(this.label1);
      this.mGrpAffinity.Controls.Add(this.mLblExample);
      this.mGrpAffinity.Controls.Add(this.mTxtAffinities);
      this.mGrpAffinity.Controls.Add(this.mLblHyperthreading);
      this.mGrpAffinity.Controls.Add(this.mLblSelectAffinity);
      this.mGrpAffinity.Controls.Add(this.mLblHtInfo);
      this.mGrpAffinity.Name = "mGrpAffinity";
      this.mGrpAffinity.TabStop = false;
      // 
      // label1
      // 
      resources.ApplyResources(this.label1, "label1");
      this.label1.Name = "label1";
      // 
      // mLblExample
      // 
      resources.ApplyResources(this.mLblExample, "mLblExample");
      this.mLblExample.Name = "mLblExample";
      // 
      // mTxtAffinities
      // 
      resources.ApplyResources(this.mTxtAffinities, "mTxtAffinities");
      this.mTxtAffinities.AutoCompleteCustomSource.AddRange(new string[] {
            resources.GetString("mTxtAffinities.AutoCompleteCustomSource")});
      this.mTxtAffinities.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
      this.mTxtAffinities.Name = "mTxtAffinities";
      // 
      // mLblHyperthreading
      // 
      resources.ApplyResources(this.mLblHyperthreading, "mLblHyperthreading");
      this.mLblHyperthreading.Name = "mLblHyperthreading";
      // 
      // mLblSelectAffinity
      // 
      resources.ApplyResources(this.mLblSelectAffinity, "mLblSelectAffinity");
      this.mLblSelectAffinity.Name = "mLblSelectAffinity";
      // 
      // mLblHtInfo
      // 
      resources.ApplyResources(this.mLblHtInfo, "mLblHtInfo");
      this.mLblHtInfo.Name = "mLblHtInfo";
      // 
      // mGrpHtSharing
      // 
      resources.ApplyResources(this.mGrpHtSharing, "mGrpHtSharing");
      this.mGrpHtSharing.Controls.Add(this.mLblHtSharing);
      this.mGrpHtSharing.Controls.Add(this.mCmbHtSharing);
      this.mGrpHtSharing.Controls.Add(this.mLblMode);
      this.mGrpHtSharing.Name = "mGrpHtSharing";
      this.mGrpHtSharing.TabStop = false;
      // 
      // mLblHtSharing
      // 
      resources.ApplyResources(this.mLblHtSharing, "mLblHtSharing");
      this.mLblHtSharing.Name = "mLblHtSharing";
      // 
      // mCmbHtSharing
      // 
      this.mCmbHtSharing.AllowDrop = true;
      this.mCmbHtSharing.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      resources.ApplyResources(this.mCmbHtSharing, "mCmbHtSharing");
      this.mCmbHtSharing.Name = "mCmbHtSharing";
      this.mCmbHtSharing.SelectedIndexChanged += new System.EventHandler(this.OnHtSharingSelected);
      // 
      // mLblMode
      // 
      resources.ApplyResources(this.mLblMode, "mLblMode");
      this.mLblMode.Name = "mLblMode";
      // 
      // mStaticCPUs
      // 
      resources.ApplyResources(this.mStaticCPUs, "mStaticCPUs");
      this.mStaticCPUs.Name = "mStaticCPUs";
      // 
      // mLblCPUs
      // 
      resources.ApplyResources(this.mLblCPUs, "mLblCPUs");
      this.mLblCPUs.Name = "mLblCPUs";
      // 
      // RPCpuAdvanced
      // 
      this.Controls.Add(this.mGrpAffinity);
      this.Controls.Add(this.mGrpHtSharing);
      this.Name = "RPCpuAdvanced";
      resources.ApplyResources(this, "$this");
      this.mGrpAffinity.ResumeLayout(false);
      this.mGrpAffinity.PerformLayout();
      this.mGrpHtSharing.ResumeLayout(false);
      this.ResumeLayout(false);

   }
   #endregion
   /// <summary>
   /// Casts the selected index to the enum and always updates the description label. The flag
   /// string and the list summary change only after activation.
   /// </summary>
   private void OnHtSharingSelected(object sender, EventArgs e) {
      if (mCmbHtSharing.SelectedIndex >= 0) {
         Vmomi.Vm.FlagInfo.HtSharing htSharing =
            (Vmomi.Vm.FlagInfo.HtSharing)mCmbHtSharing.SelectedIndex;
         String key = string.Empty;
         switch (htSharing) {
         case Vmomi.Vm.FlagInfo.HtSharing.any:
            key = Resource.GetString("CfgEdit.RPCpuAdvanced.HtSharingTextAny");
            break;
         case Vmomi.Vm.FlagInfo.HtSharing.none:
            key = Resource.GetString("CfgEdit.RPCpuAdvanced.HtSharingTextNone");
            break;
         case Vmomi.Vm.FlagInfo.HtSharing.@internal:
            key = Resource.GetString("CfgEdit.RPCpuAdvanced.HtSharingTextInternal");
            break;
         }
         mLblHtSharing.Text = key;
         if (mIsActivated) {
            mCE.OutSpec.Flags.HtSharing_ = ConfigHelpers.HtSharingToString(htSharing);
            mCE.UpdateSummary(mList, mListItem);
         }
      }
   }
}
}
