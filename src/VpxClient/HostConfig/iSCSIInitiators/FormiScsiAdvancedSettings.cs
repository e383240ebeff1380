/*
 * Builds and runs a modal dialog for editing the advanced iSCSI settings of an adapter, a static
 * target or a send target. One of the three LoadSettings overloads has to run before the dialog is
 * shown. It collects the special digest and IP values into mSpecialProps and the server-defined
 * options into mProps, describes each row in mAdvancedOptions, and then fills the scroll panel
 * with one iSCSIAdvancedSetting row per described option. Edit handlers write the user's changes
 * back into those tables. On OK, changed values are compared with the host objects and sent
 * through the StorageSystem update calls, with inherited values taken from the parent table built
 * by CollectParentSettings.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Web;
using System.ComponentModel;
using System.Windows.Forms;

using Vmomi;
using QuabeVia;
using Vmomi.Host;
using Vmomi.Option;

using EvteTo.CustomControls;

using VpxClientCommon.Util;
using VpxClient.Common.Localization;
using VpxClient.Common.Util;
using QuabeVia.Utils;

namespace VpxClient.HostConfig.iSCSIInitiators
{
   /// <summary>
   /// The dialog owns all edit state in its hashtables until OK is pressed. Cancel discards that
   /// state simply by closing, because nothing is written to the host objects before mOkBtn_Click.
   /// </summary>
   public class FormiScsiAdvancedSettings : Form
   {
      /// <summary>
      /// These localized labels are used both as row names and as keys into mSpecialProps and
      /// mParentOps. PropsHandler and mOkBtn_Click find the special settings through these same
      /// strings.
      /// </summary>
      private string HeaderDigest = Resource.GetString("HostConfig.FormiScsiAdvancedSettings.HeaderDigest");
      private string DataDigest = Resource.GetString("HostConfig.FormiScsiAdvancedSettings.DataDigest");
      private string ARPRedirect = Resource.GetString("HostConfig.FormiScsiAdvancedSettings.ARPRedirect");
      private string JumboFrame = Resource.GetString("HostConfig.FormiScsiAdvancedSettings.JumboFrame");
      private string MTU = Resource.GetString("HostConfig.FormiScsiAdvancedSettings.MTU");
      /// <summary>
      /// The four digest labels are what the combo boxes show. mDigestDisplayToVal maps them to the
      /// server's enum names before anything is sent.
      /// </summary>
      private string DigestDiscouraged = Resource.GetString("HostConfig.FormiScsiAdvancedSettings.DigestDiscouraged");
      private string DigestPreferred = Resource.GetString("HostConfig.FormiScsiAdvancedSettings.DigestPreferred");
      private string DigestProhibited = Resource.GetString("HostConfig.FormiScsiAdvancedSettings.DigestProhibited");
      private string DigestRequired = Resource.GetString("HostConfig.FormiScsiAdvancedSettings.DigestRequired");

      private PanelEx mPanelEx1;
      private Button mOkBtn;
      private Button mCancelBtn;
      private Button mButtonHelp;
      private Panel mPropertiesPanel;

      private StorageSystem mStorageSystem;
      private InternetScsiHba miScsiHba;
      private InternetScsiHba.StaticTarget mStaticTarget;
      private InternetScsiHba.SendTarget mSendTarget;

      /// <summary>
      /// Row descriptions in display order. The special rows are created first by the
      /// Create*AdvancedOption helpers, and BuildHash then appends one row per server option
      /// definition.
      /// </summary>
      private List<iScsiAdvancedOption> mAdvancedOptions;
      /// <summary>
      /// Server-defined option values, keyed by option key, each wrapped in an OptionValue that
      /// also carries the inherit flag and the row control.
      /// </summary>
      private Hashtable mProps;
      /// <summary>
      /// Digest, ARP redirect, jumbo frame and MTU values, keyed by the localized labels above,
      /// because they are not part of the server's advanced option list.
      /// </summary>
      private Hashtable mSpecialProps;

      /// <summary>
      /// Two-way mapping between the localized digest labels and the server's digest enum names.
      /// For example, DigestPreferred maps to the name of DigestType.preferred, and back again.
      /// </summary>
      private Hashtable mDigestDisplayToVal;
      private Hashtable mDigestValToDisplay;

      /// <summary>
      /// Current values and option definitions of whichever object LoadSettings last loaded: the
      /// adapter, the static target or the send target.
      /// </summary>
      private InternetScsiHba.ParamValueArray mOpVal;
      // directly inherited options from the parent
      private Dictionary<string, object> mParentOps;
      private Vmomi.Option.OptionDefArray mOpDef;
      /// <summary>
      /// Set by PropsHandler or OnInheritanceChanged. While it is false, OK closes the dialog
      /// without sending anything.
      /// </summary>
      private bool mPropChanged;
      /// <summary>
      /// Prefix used in the descriptions of the special rows, so each reads as "&lt;label&gt; :
      /// &lt;name&gt;".
      /// </summary>
      private string mDescLabel;

      private System.ComponentModel.Container components = null;

      /// <summary>
      /// Only stores the storage system and adapter and builds the digest maps. No rows exist until
      /// a LoadSettings overload runs.
      /// </summary>
      public FormiScsiAdvancedSettings(StorageSystem storageSystem, InternetScsiHba iScsiHba)
      {
         mStorageSystem = storageSystem;
         miScsiHba = iScsiHba;

         mAdvancedOptions = new List<iScsiAdvancedOption>();
         mProps = new Hashtable();
         mSpecialProps = new Hashtable();

         mDigestDisplayToVal = new Hashtable();
         mDigestValToDisplay = new Hashtable();
         mParentOps = new Dictionary<string, object>();

         mDigestDisplayToVal[DigestDiscouraged] = TypeOps.ServerGivenEnumName(InternetScsiHba.DigestType.discouraged);
         mDigestDisplayToVal[DigestPreferred] = TypeOps.ServerGivenEnumName(InternetScsiHba.DigestType.preferred);
         mDigestDisplayToVal[DigestProhibited] = TypeOps.ServerGivenEnumName(InternetScsiHba.DigestType.prohibited);
         mDigestDisplayToVal[DigestRequired] = TypeOps.ServerGivenEnumName(InternetScsiHba.DigestType.required);

         // The reverse map is keyed by the values just stored, so it must be filled after
         // mDigestDisplayToVal. It turns a host digest type into the label a combo box shows.
         mDigestValToDisplay[mDigestDisplayToVal[DigestDiscouraged]] = DigestDiscouraged;
         mDigestValToDisplay[mDigestDisplayToVal[DigestPreferred]] = DigestPreferred;
         mDigestValToDisplay[mDigestDisplayToVal[DigestProhibited]] = DigestProhibited;
         mDigestValToDisplay[mDigestDisplayToVal[DigestRequired]] = DigestRequired;


         //
         // Required for Windows Form Designer support
         //
         InitializeComponent();
         VpxClient.Common.Util.DialogsDisplayParams.SetDialogDisplayParams(this);
      }

      /// <summary>
      /// StaticTarget and SendTarget report whichever target the last LoadSettings call loaded.
      /// Each LoadSettings overload sets one of them and clears the other, and the adapter overload
      /// clears both.
      /// </summary>
      public InternetScsiHba iScsiHba { get { return miScsiHba; } }
      public InternetScsiHba.StaticTarget StaticTarget { get { return mStaticTarget; } }
      public InternetScsiHba.SendTarget SendTarget { get { return mSendTarget; } }

      /// <summary>
      /// Lets the caller tell whether any edit handler ran, which also means an update may have
      /// been sent on OK.
      /// </summary>
      public bool PropChanged { get { return mPropChanged; } }

      #region Settings for Adapter

      /// <summary>
      /// Loads the adapter's own settings. The adapter has no parent, so mParentOps is only cleared
      /// here. Digest rows appear only when the capability says the digest is settable and the
      /// current type is known. ARP redirect needs its capability and a current value. Jumbo frames
      /// and MTU are added only together, and only when the MTU is settable and both current values
      /// exist.
      /// </summary>
      public void LoadSettings()
      {
         // Without a host object or adapter there is nothing to load or save, so OK is disabled
         // and the panel stays empty.
         if ((mStorageSystem == null) || (miScsiHba == null))
         {
            mOkBtn.Enabled = false;
            return;
         }

         mStaticTarget = null;
         mSendTarget = null;

         mAdvancedOptions.Clear();
         mProps.Clear();
         mSpecialProps.Clear();
         mParentOps.Clear();

         // The adapter's advanced options are both the values to edit and, for targets, the parent
         // values that inherited target options fall back to.
         mOpVal = miScsiHba.AdvancedOptions;
         mOpDef = miScsiHba.SupportedAdvancedOptions;
         mDescLabel = Resource.GetString("HostConfig.FormiScsiAdvancedSettings.AdapterOption");

         mSpecialProps.Clear();
         if (miScsiHba.DigestCapabilities_ != null)
         {
            if ((miScsiHba.DigestCapabilities_.HeaderDigestSettable != null) &&
                (bool)miScsiHba.DigestCapabilities_.HeaderDigestSettable)
            {
               if (miScsiHba.DigestProperties_.HeaderDigestType != null)
               {
                  OptionValue headerDigest = new OptionValue();
                  // Maps the server's digest type to its localized label. The combo box and
                  // mDigestDisplayToVal both work on labels, not on server names.
                  headerDigest.Value = mDigestValToDisplay[miScsiHba.DigestProperties_.HeaderDigestType];
                  mSpecialProps[HeaderDigest] = headerDigest;
                  CreateDigestChoiceAdvancedOption(HeaderDigest, headerDigest.IsInherited);
               }
            }
            if ((miScsiHba.DigestCapabilities_.DataDigestSettable != null) &&
                (bool)miScsiHba.DigestCapabilities_.DataDigestSettable)
            {
               if (miScsiHba.DigestProperties_.DataDigestType != null)
               {
                  OptionValue dataDigest = new OptionValue();
                  dataDigest.Value = mDigestValToDisplay[miScsiHba.DigestProperties_.DataDigestType];
                  mSpecialProps[DataDigest] = dataDigest;
                  CreateDigestChoiceAdvancedOption(DataDigest, dataDigest.IsInherited);
               }
            }
         }
         if (miScsiHba.IpCapabilities != null)
         {
            if ((miScsiHba.IpCapabilities.ArpRedirectSettable != null) &&
                (bool)miScsiHba.IpCapabilities.ArpRedirectSettable &&
                (miScsiHba.IpProperties.ArpRedirectEnabled != null))
            {
               OptionValue arpRedirect = new OptionValue();
               arpRedirect.Value = miScsiHba.IpProperties.ArpRedirectEnabled;
               mSpecialProps[ARPRedirect] = arpRedirect;
               CreateBoolAdvancedOption(ARPRedirect, arpRedirect.IsInherited);
            }
            if ((miScsiHba.IpCapabilities.MtuSettable != null) &&
                (bool)miScsiHba.IpCapabilities.MtuSettable &&
                (miScsiHba.IpProperties.JumboFramesEnabled != null) &&
                (miScsiHba.IpProperties.Mtu != null))
            {
               OptionValue jumboFrames = new OptionValue();
               jumboFrames.Value = miScsiHba.IpProperties.JumboFramesEnabled;
               mSpecialProps[JumboFrame] = jumboFrames;

               OptionValue mtu = new OptionValue();
               mtu.Value = miScsiHba.IpProperties.Mtu;
               mSpecialProps[MTU] = mtu;

               CreateBoolAdvancedOption(JumboFrame, jumboFrames.IsInherited);
               // MTU is edited as an int row bounded from 0 to Int32.MaxValue. Nothing here
               // restricts it to typical MTU sizes, so range checking is left to the numeric box
               // and the host.
               CreateIntAdvancedOption(MTU, 0, Int32.MaxValue, mtu.IsInherited);
            }
         }
         // Must come after the special rows so that they appear above the server-defined options.
         BuildHash();
      }

      #endregion

      #region Settings for StaticTarget

      /// <summary>
      /// Loads a static target's settings. The digest capability flags still come from the adapter,
      /// but the values and inherit flags come from the target. CollectParentSettings runs before
      /// any rows are built so that inherited values can be resolved when OK is pressed.
      /// </summary>
      public void LoadSettings(InternetScsiHba.StaticTarget staticTarget)
      {
         mStaticTarget = staticTarget;
         mSendTarget = null;
         if ((mStorageSystem == null) || (miScsiHba == null) || (mStaticTarget == null))
         {
            mOkBtn.Enabled = false;
            return;
         }

         mAdvancedOptions.Clear();
         mProps.Clear();
         mSpecialProps.Clear();

         mOpVal = mStaticTarget.AdvancedOptions;
         mOpDef = mStaticTarget.SupportedAdvancedOptions;
         mDescLabel = Resource.GetString("HostConfig.FormiScsiAdvancedSettings.TargetOption");

         // Fills mParentOps from the adapter or from the send target that discovered this static
         // target. GetAdvancedOption and the digest code in mOkBtn_Click read it when an option is
         // marked inherited.
         CollectParentSettings();

         mSpecialProps.Clear();
         if (miScsiHba.DigestCapabilities_ != null)
         {
            if ((miScsiHba.DigestCapabilities_.HeaderDigestSettable != null) &&
                (bool)miScsiHba.DigestCapabilities_.HeaderDigestSettable)
            {
               if (mStaticTarget.DigestProperties.HeaderDigestType != null)
               {
                  OptionValue headerDigest = new OptionValue();
                  headerDigest.Value =
                     mDigestValToDisplay[mStaticTarget.DigestProperties.HeaderDigestType];
                  // A null inherit flag from the host leaves the OptionValue's own default in
                  // place. BuildTable hides the inherit check box only when IsInherited is null.
                  if (mStaticTarget.DigestProperties.HeaderDigestInherited != null)
                  {
                     headerDigest.IsInherited = mStaticTarget.DigestProperties.HeaderDigestInherited;
                  }
                  mSpecialProps[HeaderDigest] = headerDigest;
                  CreateDigestChoiceAdvancedOption(HeaderDigest, headerDigest.IsInherited);
               }
            }
            if ((miScsiHba.DigestCapabilities_.DataDigestSettable != null) &&
                (bool)miScsiHba.DigestCapabilities_.DataDigestSettable)
            {
               if (mStaticTarget.DigestProperties.DataDigestType != null)
               {
                  OptionValue dataDigest = new OptionValue();
                  dataDigest.Value =
                     mDigestValToDisplay[mStaticTarget.DigestProperties.DataDigestType];
                  if (mStaticTarget.DigestProperties.DataDigestInherited != null)
                  {
                     dataDigest.IsInherited = mStaticTarget.DigestProperties.DataDigestInherited;
                  }
                  mSpecialProps[DataDigest] = dataDigest;
                  CreateDigestChoiceAdvancedOption(DataDigest, dataDigest.IsInherited);
               }
            }
         }
         BuildHash();
      }

      #endregion

      #region Settings for SendTarget

      /// <summary>
      /// Same as the static target overload, but for a send target. A send target's parent is
      /// always the adapter. The settable check and the non-null current type are tested in one
      /// condition here.
      /// </summary>
      public void LoadSettings(InternetScsiHba.SendTarget sendTarget)
      {
         mStaticTarget = null;
         mSendTarget = sendTarget;
         if ((mStorageSystem == null) || (miScsiHba == null) || (mSendTarget == null))
         {
            mOkBtn.Enabled = false;
            return;
         }

         mAdvancedOptions.Clear();
         mProps.Clear();
         mSpecialProps.Clear();

         mOpVal = mSendTarget.AdvancedOptions;
         mOpDef = mSendTarget.SupportedAdvancedOptions;
         mDescLabel = Resource.GetString("HostConfig.FormiScsiAdvancedSettings.TargetOption");

         CollectParentSettings();

         mSpecialProps.Clear();
         if (miScsiHba.DigestCapabilities_ != null)
         {
            if ((miScsiHba.DigestCapabilities_.HeaderDigestSettable != null) &&
                (bool)miScsiHba.DigestCapabilities_.HeaderDigestSettable &&
                (mSendTarget.DigestProperties.HeaderDigestType != null))
            {
               OptionValue headerDigest = new OptionValue();
               headerDigest.Value =
                  mDigestValToDisplay[mSendTarget.DigestProperties.HeaderDigestType];
               if (mSendTarget.DigestProperties.HeaderDigestInherited != null)
               {
                  headerDigest.IsInherited = mSendTarget.DigestProperties.HeaderDigestInherited;
               }
               mSpecialProps[HeaderDigest] = headerDigest;
               CreateDigestChoiceAdvancedOption(HeaderDigest, headerDigest.IsInherited);
            }
            if ((miScsiHba.DigestCapabilities_.DataDigestSettable != null) &&
                (bool)miScsiHba.DigestCapabilities_.DataDigestSettable &&
                (mSendTarget.DigestProperties.DataDigestType != null))
            {
               OptionValue dataDigest = new OptionValue();
               dataDigest.Value =
                  mDigestValToDisplay[mSendTarget.DigestProperties.DataDigestType];
               if (mSendTarget.DigestProperties.DataDigestInherited != null)
               {
                  dataDigest.IsInherited = mSendTarget.DigestProperties.DataDigestInherited;
               }
               mSpecialProps[DataDigest] = dataDigest;
               CreateDigestChoiceAdvancedOption(DataDigest, dataDigest.IsInherited);
            }
         }
         BuildHash();
      }

      #endregion

      #region Helpers

      /// <summary>
      /// A software-based adapter offers all four digest choices, while any other adapter offers
      /// only prohibited and preferred. The choices are labels, so they can be passed to
      /// mDigestDisplayToVal unchanged.
      /// </summary>
      private void CreateDigestChoiceAdvancedOption(string name, bool? inherited)
      {
         iScsiAdvancedOption option = new iScsiAdvancedOption();
         option.Name = name;
         option.Type = typeof(string);
         option.Description = string.Format("{0} : {1}", mDescLabel, name);
         option.IsInherited = inherited;
         if (miScsiHba.IsSoftwareBased)
         {
            option.Choices.Append(DigestProhibited);
            option.Choices.Append(DigestDiscouraged);
            option.Choices.Append(DigestPreferred);
            option.Choices.Append(DigestRequired);
         }
         else
         {
            option.Choices.Append(DigestProhibited);
            option.Choices.Append(DigestPreferred);
         }
         mAdvancedOptions.Add(option);
      }

      /// <summary>
      /// Boolean rows have no range or choices. BuildTable gives them a check box whose tag is the
      /// row name.
      /// </summary>
      private void CreateBoolAdvancedOption(string name, bool? inherited)
      {
         iScsiAdvancedOption option = new iScsiAdvancedOption();
         option.Name = name;
         option.Type = typeof(bool);
         option.Description = string.Format("{0} : {1}", mDescLabel, name);
         option.IsInherited = inherited;
         mAdvancedOptions.Add(option);
      }

      /// <summary>
      /// The bounds are stored as the row's Min and Max. BuildTable copies them to the
      /// NumericTextBox, which enforces them.
      /// </summary>
      private void CreateIntAdvancedOption(string name, int min, int max, bool? inherited)
      {
         iScsiAdvancedOption option = new iScsiAdvancedOption();
         option.Name = name;
         option.Type = typeof(int);
         option.Description = string.Format("{0} : {1}", mDescLabel, name);
         option.Min = min;
         option.Max = max;
         option.IsInherited = inherited;
         mAdvancedOptions.Add(option);
      }

      /// <summary>
      /// Turns every server option definition into a row description, then wraps every current
      /// value into mProps. A definition with no matching value produces a row that BuildTable
      /// later skips. A value with no definition is still kept in mProps, and is compared and sent
      /// on OK.
      /// </summary>
      private void BuildHash()
      {
         foreach (OptionDef def in mOpDef)
         {
            iScsiAdvancedOption option = new iScsiAdvancedOption();
            option.Name = def.Key;
            option.Description = def.Summary;
            if (def.OptionType is IntOption)
            {
               IntOption optType = (IntOption)def.OptionType;
               option.Type = typeof(int);
               option.Min = optType.Min;
               // A Max of -1 means no upper bound, so the type's largest value is used. For
               // example, an IntOption with Min 1 and Max -1 becomes the range 1 to 2147483647.
               if (optType.Max != -1)
               {
                  option.Max = optType.Max;
               }
               else
               {
                  option.Max = Int32.MaxValue;
               }
            }
            else if (def.OptionType is LongOption)
            {
               LongOption optType = (LongOption)def.OptionType;
               option.Type = typeof(long);
               option.Min = optType.Min;
               if (optType.Max != -1L)
               {
                  option.Max = optType.Max;
               }
               else
               {
                  option.Max = Int64.MaxValue;
               }
            }
            else if (def.OptionType is StringOption)
            {
               option.Type = typeof(string);
            }
            else if (def.OptionType is BoolOption)
            {
               option.Type = typeof(bool);
            }
            else if (def.OptionType is ChoiceOption)
            {
               option.Type = typeof(string);
               ChoiceOption optType = (ChoiceOption)def.OptionType;
               // Choice rows store the choice keys, not localized text. PropsHandler later stores
               // the selected key itself as the option's string value.
               option.Choices = new StringArray();
               foreach (ElementDescription desc in optType.ChoiceInfo)
               {
                  option.Choices.Append(desc.Key);
               }
            }

            // A definition that does not report ValueIsReadonly is treated as editable.
            if (def.OptionType.ValueIsReadonly == true)
            {
               option.Readonly = true;
            }

            mAdvancedOptions.Add(option);
         }

         // Each current value keeps its type, such as int, long, string or bool. PropsHandler
         // picks the control to read from that type, and mOkBtn_Click picks how to convert the
         // value back.
         foreach (InternetScsiHba.ParamValue param in mOpVal)
         {
            OptionValue userOption = new OptionValue();
            userOption.Value = param.Value;
            if (param.IsInherited != null)
            {
               // Only a non-null inherit flag from the host is copied. Otherwise the OptionValue
               // default stays and decides whether the inherit box is shown.
               userOption.IsInherited = param.IsInherited;
            }
            mProps[param.Key] = userOption;
         }

         BuildTable();
      }

      /// <summary>
      /// Rebuilds the panel from scratch. Each row's data is looked up first in mProps and then in
      /// mSpecialProps, so a server option whose key equals a special label takes precedence. Rows
      /// stack vertically by their own heights, and every row stretches to the panel's width.
      /// </summary>
      private void BuildTable()
      {
         mPropertiesPanel.Controls.Clear();
         int y = 0;
         bool bColor = true;
         foreach (iScsiAdvancedOption option in mAdvancedOptions)
         {
            if (option.Name != null)
            {
               object value;
               string key;
               OptionValue optVal;

               if (mProps.ContainsKey(option.Name))
               {
                  optVal = (OptionValue)mProps[option.Name];
               }
               else if (mSpecialProps.ContainsKey(option.Name))
               {
                  optVal = (OptionValue)mSpecialProps[option.Name];
               }
               else
               {
                  // A described option with no current value gets no row. This happens, for
                  // example, for a definition the host reports but has no value for.
                  continue;
               }

               value = optVal.Value;
               // The row takes the stored inherit flag, so the inherit check box reflects the
               // host's or the user's last state rather than the description's.
               option.IsInherited = optVal.IsInherited;

               key = option.Name;
               string currentValue = value.ToString();

               // Flipped before use, so the first row gets false, the second true, and so on,
               // giving alternating row shading through Init.
               bColor = !bColor;
               iSCSIAdvancedSetting setting = new iSCSIAdvancedSetting();
               // Stored so that OnInheritanceChanged can reach the row from its key.
               optVal.Control = setting;

               if (option.IsInherited == null)
               {
                  setting.InheritCheckBox.Visible = false;
               }
               else
               {
                  setting.InheritCheckBox.Tag = key;
                  // Checked is set before the handler is attached, so loading the state does not
                  // raise OnInheritanceChanged or set mPropChanged.
                  setting.InheritCheckBox.Checked = (bool)option.IsInherited;
                  setting.InheritCheckBox.CheckedChanged += 
                     new EventHandler(OnInheritanceChanged);
               }
               setting.IsInherited = setting.InheritCheckBox.Checked;

               if (option.Type == typeof(bool))
               {
                  setting.CheckBox.Tag = key;
                  setting.CheckBox.CheckedChanged += 
                     new EventHandler(PropsHandler);
               }
               else if (option.Choices.Count > 0)
               {
                  ComboBox cb = setting.ComboBox;
                  cb.Tag = key;
                  cb.SelectedIndexChanged += new EventHandler(PropsHandler);
               }
               else
               {
                  TextBoxBase txt = null;

                  if (option.Type == typeof(int))
                  {
                     NumericTextBox numTxt = setting.NumTxt;
                     // Default must be set before the limits, because the box validates it against
                     // Min and Max.
                     numTxt.Default = (int)value; // validation will fail if it' set afterwards
                     // Allows as many characters as Int32.MaxValue has digits, which is 10. The
                     // long branch below allows 19, the digit count of Int64.MaxValue.
                     numTxt.MaxLength = Convert.ToString(Int32.MaxValue).Length;
                     numTxt.Min = (int)option.Min;
                     if (option.Max != -1L)
                     {
                        numTxt.Max = (int)option.Max;
                     }
                     // Numeric boxes report through OnInputCompleted, not TextChanged, so invalid
                     // input can be rejected before it reaches the tables.
                     numTxt.OnInputCompleted += new OnInputCompleted(OnNumericalValueEntered);
                     txt = numTxt;
                  }
                  else if (option.Type == typeof(long))
                  {
                     Numeric64TextBox numTxt = setting.Num64Txt;
                     numTxt.Default = (long)value; // validation will fail if it's set afterwards
                     numTxt.MaxLength = Convert.ToString(Int64.MaxValue).Length;
                     numTxt.Min = (long)option.Min;
                     if (option.Max != -1L)
                     {
                        numTxt.Max = (long)option.Max;
                     }
                     numTxt.OnInputCompleted += new OnInputCompleted(OnNumericalValueEntered);
                     txt = numTxt;
                  }
                  else
                  {
                     txt = setting.StringTxt;
                     setting.StringTxt.TextChanged += new EventHandler(PropsHandler);
                  }

                  // Tag is still null when Text is assigned. Any TextChanged this raises on a
                  // string box is therefore dropped by PropsHandler's null tag check, and loading
                  // does not mark the dialog as changed.
                  txt.Text = value.ToString();
                  txt.Tag = key;
               }

               // Passes the display text and shading to the row. The row decides which of its
               // editors to show from the option's type and choices.
               setting.Init(option, currentValue, bColor);
               setting.Location = new Point(0, y);
               setting.Width = mPropertiesPanel.ClientSize.Width;
               setting.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
               y += setting.Height;
               mPropertiesPanel.BackColor = setting.BackColor;

               // Read-only definitions still show their value, but the whole row is disabled.
               if (option.Readonly)
               {
                  setting.Enabled = false;
               }

               mPropertiesPanel.Controls.Add(setting);
            }
         }
         mPropertiesPanel.Invalidate(true);
      }
      
      #endregion

      /// <summary>
      /// Releases designer components. Controls added at run time belong to mPropertiesPanel's
      /// collection.
      /// </summary>
      protected override void Dispose(bool disposing)
         {
            if ( disposing )
            {
               if (components != null) 
               {
                  components.Dispose();
               }
            }
            base.Dispose(disposing);
         }

      #region Designer generated code
      /// <summary>
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormiScsiAdvancedSettings));
         this.mPanelEx1 = new EvteTo.CustomControls.PanelEx();
         this.mPropertiesPanel = new System.Windows.Forms.Panel();
         this.mOkBtn = new System.Windows.Forms.Button();
         this.mCancelBtn = new System.Windows.Forms.Button();
         this.mButtonHelp = new System.Windows.Forms.Button();
         this.mPanelEx1.SuspendLayout();
         this.SuspendLayout();
         // 
         // mPanelEx1
         // 
         resources.ApplyResources(this.mPanelEx1, "mPanelEx1");
         this.mPanelEx1.BorderStyleEx = System.Windows.Forms.Border3DStyle.Raised;
         this.mPanelEx1.Controls.Add(this.mPropertiesPanel);
         this.mPanelEx1.Name = "mPanelEx1";
         this.mPanelEx1.Side = System.Windows.Forms.Border3DSide.All;
         // 
         // mPropertiesPanel
         // 
         resources.ApplyResources(this.mPropertiesPanel, "mPropertiesPanel");
         this.mPropertiesPanel.BackColor = System.Drawing.SystemColors.Control;
         this.mPropertiesPanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
         this.mPropertiesPanel.Name = "mPropertiesPanel";
         // 
         // mOkBtn
         // 
         resources.ApplyResources(this.mOkBtn, "mOkBtn");
         this.mOkBtn.Name = "mOkBtn";
         this.mOkBtn.Click += new System.EventHandler(this.mOkBtn_Click);
         // 
         // mCancelBtn
         // 
         resources.ApplyResources(this.mCancelBtn, "mCancelBtn");
         this.mCancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
         this.mCancelBtn.Name = "mCancelBtn";
         this.mCancelBtn.Click += new System.EventHandler(this.OnCancelBtn);
         // 
         // mButtonHelp
         // 
         resources.ApplyResources(this.mButtonHelp, "mButtonHelp");
         this.mButtonHelp.Name = "mButtonHelp";
         this.mButtonHelp.Click += new System.EventHandler(this.mButtonHelp_Click);
         // 
         // FormiScsiAdvancedSettings
         // 
         this.AcceptButton = this.mOkBtn;
         resources.ApplyResources(this, "$this");
         this.CancelButton = this.mCancelBtn;
         this.Controls.Add(this.mButtonHelp);
         this.Controls.Add(this.mCancelBtn);
         this.Controls.Add(this.mOkBtn);
         this.Controls.Add(this.mPanelEx1);
         this.MaximizeBox = false;
         this.MinimizeBox = false;
         this.Name = "FormiScsiAdvancedSettings";
         this.ShowInTaskbar = false;
         this.mPanelEx1.ResumeLayout(false);
         this.ResumeLayout(false);

      }

      #endregion

      /// <summary>
      /// Shared change handler for check boxes, combo boxes and string boxes, and also called by
      /// OnNumericalValueEntered. It finds the row by the sender's Tag, then reads the new value
      /// from the sender, choosing the control type from the stored value's type. mPropChanged is
      /// set before the lookup, so even an unmatched key marks the dialog changed.
      /// </summary>
      private void PropsHandler(object sender, EventArgs e)
      {
         if (((Control)sender).Tag == null)
            return;

         mPropChanged = true;
         string key = ((Control)sender).Tag.ToString();

         Hashtable optsTable;
         if (mProps.ContainsKey(key))
         {
            optsTable = mProps;
         }
         else if (mSpecialProps.ContainsKey(key))
         {
            optsTable = mSpecialProps;
         }
         else
         {
            return;
         }

         OptionValue optVal = (OptionValue)optsTable[key];
         // check if value types are int, long or string
         if (optVal.Value is Int32)
         {
            // Int32 values are only ever edited through a NumericTextBox, so this cast matches how
            // BuildTable wired int rows.
            optVal.Value = ((NumericTextBox)sender).Value;
         }
         else if (optVal.Value is Int64)
         {
            optVal.Value = ((Numeric64TextBox)sender).Value;
         }
         else if (optVal.Value is string)
         {
            if (sender is TextBox)
            {
               optVal.Value = ((TextBox)sender).Text;
            }
            else if (sender is System.Windows.Forms.ComboBox)
            {
               // Combo boxes hold the digest labels or the choice keys, so the selected item's
               // string is stored as it is shown.
               optVal.Value = (string)((System.Windows.Forms.ComboBox)sender).SelectedItem;
            }
         }
         else if (optVal.Value is bool)
         {
            optVal.Value = ((System.Windows.Forms.CheckBox)sender).Checked;
         }
      }

      /// <summary>
      /// Runs when a numeric box finishes input. Invalid input shows an error and returns focus to
      /// the box. That focus is what lets mOkBtn_Click detect that validation failed.
      /// </summary>
      private void OnNumericalValueEntered(Control editCtrl, InputCorrectness validity)
      {
         if (validity == InputCorrectness.Invalid)
         {
            Dialogs.ShowError(
               Resource.GetString("HostConfig.FormiScsiAdvancedSettings.ValueNotValid"),
               Resource.GetString("Common.Util.Error"));
            editCtrl.Focus();
         }
         else
         {
            PropsHandler(editCtrl, new EventArgs());
         }
      }

      /// <summary>
      /// Flips both the row's visual inherit state and the stored flag. GetAdvancedOption and the
      /// digest comparison in mOkBtn_Click read the stored flag.
      /// </summary>
      private void OnInheritanceChanged(object sender, EventArgs e)
      {
         if (((Control)sender).Tag == null)
            return;

         mPropChanged = true;
         string key = ((Control)sender).Tag.ToString();

         Hashtable optsTable;
         if (mProps.ContainsKey(key))
         {
            optsTable = mProps;
         }
         else if (mSpecialProps.ContainsKey(key))
         {
            optsTable = mSpecialProps;
         }
         else
         {
            return;
         }

         iSCSIAdvancedSetting setting = ((OptionValue)optsTable[key]).Control;
         setting.IsInherited = setting.InheritCheckBox.Checked;
         ((OptionValue)optsTable[key]).IsInherited = setting.InheritCheckBox.Checked;
      }

      /// <summary>
      /// Writes changes only when an edit handler ran. It builds a digest update, an IP update for
      /// the adapter only, and a list of changed advanced options, then sends each non-empty part
      /// for the loaded object. Any exception is shown in a dialog, and the method still closes
      /// with OK afterwards.
      /// </summary>
      private void mOkBtn_Click(object sender, System.EventArgs e)
      {
         if (mPropChanged)
         {
            try
            {
               this.Cursor = Cursors.WaitCursor;
               // Moving focus to OK makes the focused numeric box finish its input. If that input
               // is invalid, OnNumericalValueEntered takes focus back, and the check below sees
               // it.
               mOkBtn.Focus();
               // Validate input fields, fail if none of them had opportunity to lose focus:
               if (!mOkBtn.Focused)
               {
                  // The return skips the Close call at the end, so the form stays open.
                  return;
               }

               // Picks the digest object of whatever LoadSettings loaded. This object is changed
               // in place and then sent.
               InternetScsiHba.DigestProperties digestProp = null;
               if (mStaticTarget != null)
               {
                  digestProp = mStaticTarget.DigestProperties;
               }
               else if (mSendTarget != null)
               {
                  digestProp = mSendTarget.DigestProperties;
               }
               else
               {
                  digestProp = miScsiHba.DigestProperties_;
               }

               bool bDigestChanged = false;
               if (mSpecialProps.ContainsKey(HeaderDigest) &&
                   mDigestDisplayToVal.ContainsKey(((OptionValue)mSpecialProps[HeaderDigest]).Value))
               {
                  OptionValue headerDigest = (OptionValue)mSpecialProps[HeaderDigest];
                  string val = (string)mDigestDisplayToVal[headerDigest.Value];
                  // Counts as changed when the chosen type differs, or when the row has an inherit
                  // flag that differs from the host's. For example, with type "preferred" on both
                  // sides but the inherit flag going from false to true, the condition is true and
                  // the type is replaced by the parent's.
                  if ((val != digestProp.HeaderDigestType) ||
                      ((headerDigest.IsInherited != null) &&
                       ((digestProp.HeaderDigestInherited != headerDigest.IsInherited) ||
                        ((digestProp.HeaderDigestInherited == null) ^ (headerDigest.IsInherited == null)))))
                  {
                     if ((headerDigest.IsInherited != null) && (bool)headerDigest.IsInherited)
                     {
                        // When inherited, the parent's digest type from mParentOps is sent instead
                        // of the row's own choice.
                        digestProp.HeaderDigestType = (string)mParentOps[HeaderDigest];
                     }
                     else
                     {
                        digestProp.HeaderDigestType = val;
                     }
                     digestProp.HeaderDigestInherited = headerDigest.IsInherited;
                     bDigestChanged = true;
                  }
               }
               if (mSpecialProps.ContainsKey(DataDigest) &&
                   mDigestDisplayToVal.ContainsKey(((OptionValue)mSpecialProps[DataDigest]).Value))
               {
                  OptionValue dataDigest = (OptionValue)mSpecialProps[DataDigest];
                  string val = (string)mDigestDisplayToVal[dataDigest.Value];
                  if ((val != digestProp.DataDigestType) ||
                      ((dataDigest.IsInherited != null) &&
                       ((digestProp.DataDigestInherited != dataDigest.IsInherited) ||
                        ((digestProp.DataDigestInherited == null) ^ (dataDigest.IsInherited == null)))))
                  {
                     if ((dataDigest.IsInherited != null) && (bool)dataDigest.IsInherited)
                     {
                        digestProp.DataDigestType = (string)mParentOps[DataDigest];
                     }
                     else
                     {
                        digestProp.DataDigestType = val;
                     }
                     digestProp.DataDigestInherited = dataDigest.IsInherited;
                     bDigestChanged = true;
                  }
               }

               // Adapter IP values are edited in place. DNS addresses the adapter cannot set are
               // cleared so that the update does not carry them.
               InternetScsiHba.IPProperties ipProp = miScsiHba.IpProperties;
               if (miScsiHba.IpCapabilities != null)
               {
                  if (!miScsiHba.IpCapabilities.AlternateDnsServerAddressSettable)
                  {
                     ipProp.AlternateDnsServerAddress = null;
                  }
                  if (!miScsiHba.IpCapabilities.PrimaryDnsServerAddressSettable)
                  {
                     ipProp.PrimaryDnsServerAddress = null;
                  }
               }
               else
               {
                  ipProp.AlternateDnsServerAddress = null;
                  ipProp.PrimaryDnsServerAddress = null;
               }
               bool bIpChanged = false;
               if (mSpecialProps.ContainsKey(ARPRedirect))
               {
                  bool val = (bool)((OptionValue)mSpecialProps[ARPRedirect]).Value;
                  // Counts as changed when the value differs or the host had none. The same test
                  // is used for jumbo frames and MTU.
                  if ((val != miScsiHba.IpProperties.ArpRedirectEnabled) ||
                      ((miScsiHba.IpProperties.ArpRedirectEnabled == null)))
                  {
                     ipProp.ArpRedirectEnabled = val;
                     bIpChanged = true;
                  }
               }
               if (mSpecialProps.ContainsKey(JumboFrame))
               {
                  bool val = (bool)((OptionValue)mSpecialProps[JumboFrame]).Value;
                  if ((val != miScsiHba.IpProperties.JumboFramesEnabled) ||
                      ((miScsiHba.IpProperties.JumboFramesEnabled == null)))
                  {
                     ipProp.JumboFramesEnabled = val;
                     bIpChanged = true;
                  }
               }
               if (mSpecialProps.ContainsKey(MTU))
               {
                  int val = (int)((OptionValue)mSpecialProps[MTU]).Value;
                  if ((val != miScsiHba.IpProperties.Mtu) ||
                      ((miScsiHba.IpProperties.Mtu == null)))
                  {
                     ipProp.Mtu = val;
                     bIpChanged = true;
                  }
               }

               // Only options whose text value or non-null inherit flag differs are sent. For
               // example, a stored int 8 against a user value of 8 with the same flag is skipped,
               // while 8 against 16 is sent. Each sent ParamValue is the host's own object,
               // updated in place.
               InternetScsiHba.ParamValueArray options = new InternetScsiHba.ParamValueArray();
               foreach (InternetScsiHba.ParamValue param in mOpVal)
               {
                  // Every key in mOpVal was placed in mProps by BuildHash, so this lookup always
                  // finds a value for loaded options.
                  OptionValue userOption = (OptionValue)mProps[param.Key];
                  if ((param.Value.ToString() == userOption.Value.ToString()) &&
                      ((userOption.IsInherited == null) ||
                       (param.IsInherited == userOption.IsInherited)))
                  {
                     continue;
                  }

                  if ((userOption.Value is Int32) || (userOption.Value is Int64))
                  {
                     param.Value = GetAdvancedOption(param.Key, userOption);
                  }
                  else if (userOption.Value is String)
                  {
                     // String values are trimmed before sending, so surrounding spaces typed in a
                     // string box are not stored.
                     param.Value = GetAdvancedOption(param.Key, userOption).ToString().Trim();
                  }
                  else if (userOption.Value is Boolean)
                  {
                     param.Value = (bool)GetAdvancedOption(param.Key, userOption);
                  }

                  if (userOption.IsInherited != null)
                  {
                     param.IsInherited = userOption.IsInherited;
                  }
                  options.Append(param);
               }

               // Targets send digest and option updates for a set that holds just that target. IP
               // changes are only sent on the adapter path.
               if (mStaticTarget != null)
               {
                  InternetScsiHba.TargetSet staticTargetSet = new InternetScsiHba.TargetSet();
                  staticTargetSet.StaticTargets = new InternetScsiHba.StaticTargetArray();
                  staticTargetSet.StaticTargets.Append(mStaticTarget);
                  if (bDigestChanged)
                  {
                     mStorageSystem.UpdateInternetScsiDigestProperties(
                        miScsiHba.Device, staticTargetSet, digestProp, AsyncError.Handler);
                     mStaticTarget.DigestProperties = digestProp;
                  }
                  if (options.Count > 0)
                  {
                     mStorageSystem.UpdateInternetScsiAdvancedOptions(
                        miScsiHba.Device, staticTargetSet, options, AsyncError.Handler);
                     // mOpVal holds the ParamValue objects changed above, so assigning it gives
                     // the target the edited values.
                     mStaticTarget.AdvancedOptions = mOpVal;
                  }
               }
               else if (mSendTarget != null)
               {
                  InternetScsiHba.TargetSet sendTargetSet = new InternetScsiHba.TargetSet();
                  sendTargetSet.SendTargets = new InternetScsiHba.SendTargetArray();
                  sendTargetSet.SendTargets.Append(mSendTarget);
                  if (bDigestChanged)
                  {
                     mStorageSystem.UpdateInternetScsiDigestProperties(
                        miScsiHba.Device, sendTargetSet, digestProp, AsyncError.Handler);
                     mSendTarget.DigestProperties = digestProp;
                  }
                  if (options.Count > 0)
                  {
                     mStorageSystem.UpdateInternetScsiAdvancedOptions(
                        miScsiHba.Device, sendTargetSet, options, AsyncError.Handler);
                     mSendTarget.AdvancedOptions = mOpVal;
                  }
               }
               else
               {
                  // A null target set addresses the adapter itself rather than any target.
                  if (bDigestChanged)
                  {
                     mStorageSystem.UpdateInternetScsiDigestProperties(
                        miScsiHba.Device, (Vmomi.Host.InternetScsiHba.TargetSet)null, digestProp, AsyncError.Handler);
                     miScsiHba.DigestProperties_ = digestProp;
                  }
                  if (bIpChanged)
                  {
                     mStorageSystem.UpdateInternetScsiIPProperties(
                        miScsiHba.Device, ipProp, AsyncError.Handler);
                  }
                  if (options.Count > 0)
                  {
                     mStorageSystem.UpdateInternetScsiAdvancedOptions(
                        miScsiHba.Device, (Vmomi.Host.InternetScsiHba.TargetSet)null, options, AsyncError.Handler);
                     miScsiHba.AdvancedOptions = mOpVal;
                  }
               }
            }
            catch (Exception ex)
            {
               Dialogs.ShowException(ex, Resource.GetString("vpxClient.FormiScsiAdvancedSettings.AdvancedSettings"));
            }
            finally
            {
               this.Cursor = Cursors.Default;
            }
         }
         // Reached both after saving and when nothing changed. Only the validation return above
         // keeps the dialog open.
         DialogResult = DialogResult.OK;
         Close();
      }

      /// <summary>
      /// Chooses the value to send for one option. If it is inherited, it takes the parent's value
      /// from mParentOps. Otherwise it takes the user's value. A key missing from mParentOps makes
      /// the dictionary indexer throw, and mOkBtn_Click reports that through its catch.
      /// </summary>
      private object GetAdvancedOption(string key, OptionValue userOption)
      {
         object result = null;
         if ((userOption.IsInherited != null) && ((bool)userOption.IsInherited))
         {
            result = mParentOps[key];
         }
         else
         {
            result = userOption.Value;
         }
         return result;
      }

      /// <summary>
      /// Finds a target's parent settings. A send target's parent is the adapter. A static target's
      /// parent is either the adapter's device name or the "address:port" of the send target that
      /// discovered it. If no send target matches, mParentOps keeps whatever it held before.
      /// </summary>
      private void CollectParentSettings()
      {
         if (mSendTarget != null)
         {
            BuildParentOptionsTable(miScsiHba.DigestProperties_, miScsiHba.AdvancedOptions);
         }
         else if (mStaticTarget != null)
         {
            // get the top level parent settings for the static target:
            if (mStaticTarget.Parent == miScsiHba.Device)
            {
               BuildParentOptionsTable(miScsiHba.DigestProperties_, miScsiHba.AdvancedOptions);
            }
            else
            {
               // iSCSI adapter doesn't have the static target configured, so
               // get ones set by send target:
               InternetScsiHba.SendTargetArray sendTargets = miScsiHba.ConfiguredSendTarget;
               foreach (InternetScsiHba.SendTarget t in sendTargets)
               {
                  string p = string.Format("{0}:{1}", t.Address, t.Port);
                  if (mStaticTarget.Parent == p)
                  {
                     BuildParentOptionsTable(t.DigestProperties, t.AdvancedOptions);
                     break;
                  }
               }
            }
         }
      }

      /// <summary>
      /// Dictionary.Add throws on a duplicate key. So no advanced option key may repeat, or equal
      /// either of the two digest labels added first.
      /// </summary>
      private void BuildParentOptionsTable(
         InternetScsiHba.DigestProperties digestProps,
         InternetScsiHba.ParamValueArray advOptions)
      {
         mParentOps.Clear();
         mParentOps.Add(HeaderDigest, digestProps.HeaderDigestType);
         mParentOps.Add(DataDigest, digestProps.DataDigestType);
         foreach (InternetScsiHba.ParamValue option in advOptions)
         {
            mParentOps.Add(option.Key, option.Value);
         }
      }

      /// <summary>
      /// Closing on cancel comes from the button's DialogResult being Cancel. Nothing needs
      /// undoing, because edits only live in the dialog's tables until OK.
      /// </summary>
      private void OnCancelBtn(object sender, System.EventArgs e)
      {
      }

      /// <summary>
      /// Opens the help topic for this dialog by its fixed topic identifier.
      /// </summary>
      private void mButtonHelp_Click(object sender, System.EventArgs e)
      {
         VmHelp.ShowHTMLHelp("IDH_ISCSI_ADVANCED");
      }
   }
}
