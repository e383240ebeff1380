/*
 * Runs a modal dialog that picks a property's type as either a static type string or a dynamic
 * macro expression, starting from an existing UiProperty and the network and property names passed
 * in. The Load handler fills the type and macro combo boxes, then Populate selects the entries
 * that match the existing property. Those selections fire the radio, type and macro change
 * handlers, which show the matching argument controls and fill them from the property or from
 * defaults. The OK handler checks the inputs for the chosen mode and sets exactly one of
 * StaticType or DynamicExpression before closing with DialogResult.OK.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Text;

using VpxClient.Voe.EditVApp;

namespace VpxClient.Voe
{
   public partial class PropertyTypeForm : Form
   {
      /// <summary>
      /// Property being edited; its concrete subtype decides which mode, type and argument start
      /// selected and which values fill the fields.
      /// </summary>
      private UiProperty mProperty;
      /// <summary>
      /// Names offered as network arguments; must be non-null, since Count is read on load and the
      /// list is enumerated by the handlers. An empty list hides every network-based macro unless
      /// the existing property already uses it.
      /// </summary>
      private List<string> mNetworkNames;
      /// <summary>
      /// Names offered as arguments for the property macro; must be non-null for the same reason as
      /// the network list.
      /// </summary>
      private List<string> mPropertyNames;

      /// <summary>
      /// Localized captions put into the shared argument labels, read from resources once per form
      /// instance when it is built.
      /// </summary>
      private readonly string CHOICE_LIST_LABEL = Common.Localization.Resource.GetString("vpxClient.PropertyTypeForm.ChoiceList");
      private readonly string MIN_MAX_LENGTH_LABEL = Common.Localization.Resource.GetString("vpxClient.PropertyTypeForm.Length");
      private readonly string MIN_MAX_RANGE_LABEL = Common.Localization.Resource.GetString("vpxClient.PropertyTypeForm.Range");
      private readonly string NETWORK_LABEL = Common.Localization.Resource.GetString("vpxClient.PropertyTypeForm.Network");
      private readonly string PROPERTY_LABEL = Common.Localization.Resource.GetString("vpxClient.PropertyTypeForm.Property");

      /// <summary>
      /// Result for static mode, written only when the matching validator succeeds; stays null
      /// after Cancel or in dynamic mode.
      /// </summary>
      private string mStaticType;
      /// <summary>
      /// Result for dynamic mode, built from the chosen macro and argument; stays null after Cancel
      /// or in static mode.
      /// </summary>
      private string mDynamicExpression;

      /// <summary>
      /// Read by the caller after the dialog returns OK in static mode; null otherwise.
      /// </summary>
      public string StaticType
      {
         get { return mStaticType; }
      }

      /// <summary>
      /// Read by the caller after the dialog returns OK in dynamic mode; null otherwise.
      /// </summary>
      public string DynamicExpression
      {
         get { return mDynamicExpression; }
      }

      /// <summary>
      /// Stores the inputs without touching the combo lists, which are filled only when the form
      /// loads.
      /// </summary>
      public PropertyTypeForm(
         UiProperty property,
         List<string> networkNames,
         List<string> propertyNames)
      {
         // Must run before any control is used, because it creates every control and wires the
         // change handlers that the later steps depend on.
         InitializeComponent();

         mProperty = property;
         mNetworkNames = networkNames;
         mPropertyNames = propertyNames;
         // Both results start null so the caller can tell a cancelled dialog from a completed one.
         mStaticType = null;
         mDynamicExpression = null;
      }

      /// <summary>
      /// Must run after the combo items are added in the Load handler, because selecting an item
      /// only works once it is in the list. Each assignment here fires a handler that lays out the
      /// matching controls.
      /// </summary>
      private void Populate()
      {
         if (mProperty is DynamicUiProperty)
         {
            // Preselects the plain string type for a dynamic property, so switching to static mode
            // shows ready length defaults (0 to 65535) and not an empty type.
            cbStaticType.Text = StaticUiProperty.UI_NAME_UiPropertyString;

            DynamicUiProperty dynamicProp = (DynamicUiProperty)mProperty;
            // Checking this radio fires rbStaticDynamic_CheckedChanged, which disables the static
            // controls and enables the macro controls.
            rbDynamic.Checked = true;
            string macroType = DynamicUiProperty.MacroTypeToUiString(dynamicProp.Macro);
            // The macro list can leave out entries when there are no networks or property names,
            // so the existing macro is selected only if its UI string was added.
            if (cbDynamicMacro.Items.Contains(macroType))
            {
               cbDynamicMacro.SelectedItem = macroType;
            }
            else
            {
               // The VimIp entry is the one macro the Load handler always adds, so it is a valid
               // fallback in every case.
               cbDynamicMacro.SelectedItem =
                  DynamicUiProperty.MacroTypeToUiString(DynamicUiProperty.MacroType.VimIp);
            }
         }
         else if (mProperty is StaticUiProperty)
         {
            // Preselects a macro even for a static property, so switching to dynamic mode shows a
            // selected macro and its argument controls right away.
            cbDynamicMacro.SelectedItem =
               DynamicUiProperty.MacroTypeToUiString(DynamicUiProperty.MacroType.VimIp);

            StaticUiProperty staticProp = (StaticUiProperty)mProperty;
            rbStatic.Checked = true;
            // On a DropDownList combo, setting Text picks the item with that text, which fires
            // cbStaticType_SelectedIndexChanged and fills the fields from this property.
            cbStaticType.Text = staticProp.GetUiType();
         }
      }

      /// <summary>
      /// Fills the type and macro lists, then calls Populate. The lists must be complete before
      /// Populate runs, since Populate selects from them.
      /// </summary>
      private void EditPropertyType_Load(object sender, EventArgs e)
      {
         cbStaticType.Items.Add(StaticUiProperty.UI_NAME_UiPropertyString);
         cbStaticType.Items.Add(StaticUiProperty.UI_NAME_UiPropertyStringChoice);
         cbStaticType.Items.Add(StaticUiProperty.UI_NAME_UiPropertyPassword);
         cbStaticType.Items.Add(StaticUiProperty.UI_NAME_UiPropertyInt);
         cbStaticType.Items.Add(StaticUiProperty.UI_NAME_UiPropertyReal);
         cbStaticType.Items.Add(StaticUiProperty.UI_NAME_UiPropertyBoolean);
         cbStaticType.Items.Add(StaticUiProperty.UI_NAME_UiPropertyIp);
         // The IP network type needs a network to point at, so it is offered only when networks
         // exist or the property already has this type, which keeps its current value selectable.
         if (mNetworkNames.Count > 0 || mProperty is UiPropertyIpNetwork)
         {
            cbStaticType.Items.Add(StaticUiProperty.UI_NAME_UiPropertyIpNetwork);
         }

         // Set when the existing dynamic property's macro takes a property name, so the property
         // macro stays in the list even when no property names were passed.
         bool propertyInExistingExpression = false;
         // Unknown matches none of the checks below, so for a static property only the network
         // count decides which network macros appear.
         DynamicUiProperty.MacroType oldMacroType = DynamicUiProperty.MacroType.Unknown;
         if (mProperty is DynamicUiProperty)
         {
            DynamicUiProperty dynamicProp = (DynamicUiProperty)mProperty;
            DynamicUiProperty.ArgumentType oldArgType =
               DynamicUiProperty.ArgumentTypeByMacroType(dynamicProp.Macro);
            oldMacroType = dynamicProp.Macro;
            propertyInExistingExpression =
               (oldArgType == DynamicUiProperty.ArgumentType.Property);
         }

         // Each network-based macro is listed when there are networks to choose from, or when it
         // is the existing property's macro, so an existing expression can still be shown and
         // kept.
         if (mNetworkNames.Count > 0 || oldMacroType == DynamicUiProperty.MacroType.AutoIp)
         {
            cbDynamicMacro.Items.Add(DynamicUiProperty.UI_NAME_EXPR_AUTOIP);
         }
         if (mNetworkNames.Count > 0 || oldMacroType == DynamicUiProperty.MacroType.Subnet)
         {
            cbDynamicMacro.Items.Add(DynamicUiProperty.UI_NAME_EXPR_SUBNET);
         }
         if (mNetworkNames.Count > 0 || oldMacroType == DynamicUiProperty.MacroType.Netmask)
         {
            cbDynamicMacro.Items.Add(DynamicUiProperty.UI_NAME_EXPR_NETMASK);
         }
         if (mNetworkNames.Count > 0 || oldMacroType == DynamicUiProperty.MacroType.Gateway)
         {
            cbDynamicMacro.Items.Add(DynamicUiProperty.UI_NAME_EXPR_GATEWAY);
         }
         if (mNetworkNames.Count > 0 || oldMacroType == DynamicUiProperty.MacroType.DomainName)
         {
            cbDynamicMacro.Items.Add(DynamicUiProperty.UI_NAME_EXPR_DOMAIN_NAME);
         }
         if (mNetworkNames.Count > 0 || oldMacroType == DynamicUiProperty.MacroType.HttpProxy)
         {
            cbDynamicMacro.Items.Add(DynamicUiProperty.UI_NAME_EXPR_HTTP_PROXY);
         }
         if (mNetworkNames.Count > 0 || oldMacroType == DynamicUiProperty.MacroType.HostPrefix)
         {
            cbDynamicMacro.Items.Add(DynamicUiProperty.UI_NAME_EXPR_HOST_PREFIX);
         }
         if (mNetworkNames.Count > 0 || oldMacroType == DynamicUiProperty.MacroType.Dns)
         {
            cbDynamicMacro.Items.Add(DynamicUiProperty.UI_NAME_EXPR_DNS);
         }
         if (mNetworkNames.Count > 0 || oldMacroType == DynamicUiProperty.MacroType.SearchPath)
         {
            cbDynamicMacro.Items.Add(DynamicUiProperty.UI_NAME_EXPR_SEARCH_PATH);
         }
         if (mNetworkNames.Count > 0 || oldMacroType == DynamicUiProperty.MacroType.NetworkName)
         {
            cbDynamicMacro.Items.Add(DynamicUiProperty.UI_NAME_EXPR_NETWORK_NAME);
         }
         // Added without a condition; Populate relies on this entry always being present as its
         // fallback.
         cbDynamicMacro.Items.Add(DynamicUiProperty.UI_NAME_EXPR_VIM_IP);
         if (mPropertyNames.Count > 0 || propertyInExistingExpression)
         {
            cbDynamicMacro.Items.Add(DynamicUiProperty.UI_NAME_EXPR_PROPERTY);
         }

         // Runs last so every item it selects is already in the lists.
         Populate();
      }

      /// <summary>
      /// Wired to both radio buttons, so one switch fires it twice: once for the button that clears
      /// and once for the one that checks. It reads only rbStatic.Checked, so both calls end in the
      /// same state.
      /// </summary>
      private void rbStaticDynamic_CheckedChanged(object sender, EventArgs e)
      {
         if (rbStatic.Checked)
         {
            cbStaticType.Enabled = true;
            // The static argument controls are only enabled here; whether they are visible is set
            // by cbStaticType_SelectedIndexChanged.
            cbStaticArgument.Enabled = true;
            tbStaticArgument.Enabled = true;
            tbMin.Enabled = true;
            tbMax.Enabled = true;
            cbDynamicMacro.Enabled = false;
            cbDynamicArgument.Enabled = false;
         }
         else
         {
            cbStaticType.Enabled = false;
            tbStaticArgument.Enabled = false;
            cbStaticArgument.Enabled = false;
            tbMin.Enabled = false;
            tbMax.Enabled = false;
            cbDynamicMacro.Enabled = true;
            cbDynamicArgument.Enabled = true;
         }
      }

      /// <summary>
      /// Lays out the shared argument area for the chosen static type. Ranges and lengths use the
      /// min and max boxes, choice lists use the text box, and networks use the argument combo.
      /// Values come from the existing property only when it has that same type; otherwise defaults
      /// are used.
      /// </summary>
      private void cbStaticType_SelectedIndexChanged(object sender, EventArgs e)
      {
         string uiType = cbStaticType.Text;

         if (uiType == StaticUiProperty.UI_NAME_UiPropertyInt)
         {
            lbStaticArgument.Visible = true;
            cbStaticArgument.Visible = false;
            tbStaticArgument.Visible = false;
            lbStaticArgument.Text = MIN_MAX_RANGE_LABEL;
            tbMin.Visible = true;
            lbDelimiter.Visible = true;
            tbMax.Visible = true;
            if (mProperty is UiPropertyInt)
            {
               UiPropertyInt intProp = (UiPropertyInt)mProperty;
               // Assigned straight to Text, so the int property keeps its bounds as strings.
               tbMin.Text = intProp.MinValue;
               tbMax.Text = intProp.MaxValue;
            }
            else
            {
               // Defaults for a new integer range: 0 to 5000.
               tbMin.Text = "0";
               tbMax.Text = "5000";
            }
         }
         else if (uiType == StaticUiProperty.UI_NAME_UiPropertyReal)
         {
            lbStaticArgument.Visible = true;
            cbStaticArgument.Visible = false;
            tbStaticArgument.Visible = false;
            lbStaticArgument.Text = MIN_MAX_RANGE_LABEL;
            tbMin.Visible = true;
            lbDelimiter.Visible = true;
            tbMax.Visible = true;
            if (mProperty is UiPropertyReal)
            {
               UiPropertyReal realProp = (UiPropertyReal)mProperty;
               // The "r" round-trip format gives text that parses back to the same double, so
               // opening and confirming the dialog does not change the bounds.
               tbMin.Text = realProp.MinValue.ToString("r");
               tbMax.Text = realProp.MaxValue.ToString("r");
            }
            else
            {
               // Defaults for a new real range: -1 to 1.
               tbMin.Text = "-1";
               tbMax.Text = "1";
            }
         }
         else if (uiType == StaticUiProperty.UI_NAME_UiPropertyBoolean)
         {
            // Boolean has no argument, so every argument control is hidden.
            lbStaticArgument.Visible = false;
            cbStaticArgument.Visible = false;
            tbStaticArgument.Visible = false;
            tbMin.Visible = false;
            lbDelimiter.Visible = false;
            tbMax.Visible = false;
         }
         else if (uiType == StaticUiProperty.UI_NAME_UiPropertyIp)
         {
            // A plain IP also has no argument.
            lbStaticArgument.Visible = false;
            cbStaticArgument.Visible = false;
            tbStaticArgument.Visible = false;
            tbMin.Visible = false;
            lbDelimiter.Visible = false;
            tbMax.Visible = false;
         }
         else if (uiType == StaticUiProperty.UI_NAME_UiPropertyString)
         {
            lbStaticArgument.Visible = true;
            cbStaticArgument.Visible = false;
            tbStaticArgument.Visible = false;
            lbStaticArgument.Text = MIN_MAX_LENGTH_LABEL;
            tbMin.Visible = true;
            lbDelimiter.Visible = true;
            tbMax.Visible = true;
            if (mProperty is UiPropertyString)
            {
               UiPropertyString strProp = (UiPropertyString)mProperty;
               tbMin.Text = strProp.MinLength.ToString();
               tbMax.Text = strProp.MaxLength.ToString();
            }
            else
            {
               tbMin.Text = "0";
               // 65535 matches the upper limit that StaticStringOk enforces, so the default passes
               // validation as it stands.
               tbMax.Text = 65535.ToString();
            }
         }
         else if (uiType == StaticUiProperty.UI_NAME_UiPropertyPassword)
         {
            lbStaticArgument.Visible = true;
            cbStaticArgument.Visible = false;
            tbStaticArgument.Visible = false;
            lbStaticArgument.Text = MIN_MAX_LENGTH_LABEL;
            tbMin.Visible = true;
            lbDelimiter.Visible = true;
            tbMax.Visible = true;
            if (mProperty is UiPropertyPassword)
            {
               UiPropertyPassword passProp = (UiPropertyPassword)mProperty;
               tbMin.Text = passProp.MinLength.ToString();
               tbMax.Text = passProp.MaxLength.ToString();
            }
            else
            {
               tbMin.Text = "0";
               // Same 65535 limit as StaticPasswordOk enforces.
               tbMax.Text = 65535.ToString();
            }
         }
         else if (uiType == StaticUiProperty.UI_NAME_UiPropertyStringChoice)
         {
            lbStaticArgument.Visible = true;
            cbStaticArgument.Visible = false;
            tbStaticArgument.Visible = true;
            lbDelimiter.Visible = false;
            tbMax.Visible = false;
            tbMin.Visible = false;

            // The label's text is switched between range, length, choice and network captions,
            // since one label serves all static types.
            lbStaticArgument.Text = CHOICE_LIST_LABEL;
            if (mProperty is UiPropertyStringChoice)
            {
               UiPropertyStringChoice choicesProp = (UiPropertyStringChoice)mProperty;
               tbStaticArgument.Text = choicesProp.GetChoiceListAsString();
            }
            else
            {
               // Sample choice list written as quoted items separated by commas, shown for a new
               // choice property.
               tbStaticArgument.Text = "\"A\", \"B\", \"C\"";
            }
         }
         else if (uiType == StaticUiProperty.UI_NAME_UiPropertyIpNetwork)
         {
            lbStaticArgument.Visible = true;
            cbStaticArgument.Visible = true;
            tbStaticArgument.Visible = false;
            lbDelimiter.Visible = false;
            tbMin.Visible = false;
            tbMax.Visible = false;

            lbStaticArgument.Text = NETWORK_LABEL;
            // The list is rebuilt on each selection so entries from an earlier pass do not pile
            // up.
            cbStaticArgument.Items.Clear();
            cbStaticArgument.Items.AddRange(mNetworkNames.ToArray());
            if (mProperty is UiPropertyIpNetwork)
            {
               UiPropertyIpNetwork netProp = (UiPropertyIpNetwork)mProperty;
               // A network that is no longer in the passed list is added back, so the property's
               // current value stays selected instead of being lost.
               if (!cbStaticArgument.Items.Contains(netProp.Network))
               {
                  cbStaticArgument.Items.Add(netProp.Network);
               }
               cbStaticArgument.SelectedItem = netProp.Network;
            }
            else
            {
               // Selects the last network. When the list is empty this sets -1, which leaves
               // nothing selected.
               cbStaticArgument.SelectedIndex = cbStaticArgument.Items.Count - 1;
            }

         }
         else
         {
            // Every item added in the Load handler has a branch above, so this is reached only if
            // the list and these branches stop matching.
            VpxDebug.Assert(false, "Unhandled static type");
         }
      }

      /// <summary>
      /// Looks up which argument kind the chosen macro takes and fills the argument combo to suit:
      /// network names, property names, or hidden when it takes none.
      /// </summary>
      private void cbDynamicMacro_SelectedIndexChanged(object sender, EventArgs e)
      {
         DynamicUiProperty.MacroType macroType =
            DynamicUiProperty.MacroTypeFromUiString(cbDynamicMacro.Text);
         DynamicUiProperty.ArgumentType argType =
            DynamicUiProperty.ArgumentTypeByMacroType(macroType);
         
         switch (argType)
         {
            case DynamicUiProperty.ArgumentType.Network:
               cbDynamicArgument.Items.Clear();
               foreach (string s in mNetworkNames)
               {
                  cbDynamicArgument.Items.Add(s);
               }
               // Selects the last entry by default; with an empty list the index is -1 and nothing
               // is selected.
               cbDynamicArgument.SelectedIndex = cbDynamicArgument.Items.Count - 1;
               if (mProperty is DynamicUiProperty)
               {
                  DynamicUiProperty prop = (DynamicUiProperty)mProperty;
                  // The saved argument is restored only when the chosen macro is the property's
                  // own. Picking another macro therefore starts from the default and does not
                  // carry over an argument meant for a different macro.
                  if (prop.Macro == macroType)
                  {
                     if (!cbDynamicArgument.Items.Contains(prop.Argument))
                     {
                        // A saved argument that is missing from the passed names is added back so
                        // it can still be selected.
                        cbDynamicArgument.Items.Add(prop.Argument);
                     }
                     cbDynamicArgument.SelectedItem = prop.Argument;
                  }
               }
               lbDynamicArgument.Text = NETWORK_LABEL;
               cbDynamicArgument.Visible = true;
               lbDynamicArgument.Visible = true;
               break;
            case DynamicUiProperty.ArgumentType.Property:
               cbDynamicArgument.Items.Clear();
               foreach (string s in mPropertyNames)
               {
                  cbDynamicArgument.Items.Add(s);
               }
               // Same default selection as the network case: the last name, or nothing when there
               // are no names.
               cbDynamicArgument.SelectedIndex = cbDynamicArgument.Items.Count - 1;
               if (mProperty is DynamicUiProperty)
               {
                  DynamicUiProperty prop = (DynamicUiProperty)mProperty;
                  if (prop.Macro == macroType)
                  {
                     if (!cbDynamicArgument.Items.Contains(prop.Argument))
                     {
                        cbDynamicArgument.Items.Add(prop.Argument);
                     }
                     cbDynamicArgument.SelectedItem = prop.Argument;
                  }
               }
               lbDynamicArgument.Text = PROPERTY_LABEL;
               cbDynamicArgument.Visible = true;
               lbDynamicArgument.Visible = true;
               break;
            // Hides the argument controls but keeps their items and selection.
            case DynamicUiProperty.ArgumentType.None:
               cbDynamicArgument.Visible = false;
               lbDynamicArgument.Visible = false;
               break;
            // Any other argument kind leaves the argument controls as the previous macro left
            // them.
            default:
               break;
         }
      }

      /// <summary>
      /// The radio state picks the validator. Each path sets DialogResult only on success, so a
      /// rejected input leaves the modal dialog open for correction.
      /// </summary>
      private void btOk_Click(object sender, EventArgs e)
      {
         if (rbStatic.Checked)
         {
            btOk_ClickStatic();
         }
         else
         {
            btOk_ClickDynamic();
         }
      }

      /// <summary>
      /// Dynamic input gets no validation here; the macro's UI string and the argument combo's text
      /// go straight to DynamicUiProperty.ToExpression.
      /// </summary>
      private void btOk_ClickDynamic()
      {
         DynamicUiProperty.MacroType macroType =
            DynamicUiProperty.MacroTypeFromUiString(cbDynamicMacro.Text);

         mDynamicExpression =
            DynamicUiProperty.ToExpression(macroType, cbDynamicArgument.Text);
            
         // Setting DialogResult on a modal form closes it and returns OK to the caller.
         DialogResult = DialogResult.OK;
      }

      /// <summary>
      /// Checks the length range in the min and max boxes and, on success only, writes the type
      /// string built by UiPropertyString.GetVcType into type. On failure it selects and focuses
      /// the bad box and shows an error. Min must parse as a non-negative int; max must parse, be
      /// at most 65535 and not be below min. Example: min "10", max "5" fails on the max box, while
      /// "5" and "5" pass.
      /// </summary>
      private bool StaticStringOk(ref string type)
      {
         int minLength;
         if (!int.TryParse(tbMin.Text, out minLength) || minLength < 0)
         {
            tbMin.SelectAll();
            tbMin.Focus();
            VpxClientCommon.Util.Dialogs.ShowError(VpxClient.Common.Localization.Resource.GetString("vpxClient.PropertyTypeForm.InvalidStringLength"));
            return false;
         }

         int maxLength;
         if (!int.TryParse(tbMax.Text, out maxLength) ||
             (maxLength > 65535) ||
             (minLength > maxLength))
         {
            tbMax.SelectAll();
            tbMax.Focus();
            VpxClientCommon.Util.Dialogs.ShowError(VpxClient.Common.Localization.Resource.GetString("vpxClient.PropertyTypeForm.InvalidStringLength"));
            return false;
         }
         type = UiPropertyString.GetVcType(minLength, maxLength);
         return true;
      }

      /// <summary>
      /// Same rules and error handling as StaticStringOk, with the password error message and
      /// UiPropertyPassword.GetVcType.
      /// </summary>
      private bool StaticPasswordOk(ref string type)
      {
         int minLength;
         if (!int.TryParse(tbMin.Text, out minLength) || minLength < 0)
         {
            tbMin.SelectAll();
            tbMin.Focus();
            VpxClientCommon.Util.Dialogs.ShowError(VpxClient.Common.Localization.Resource.GetString("vpxClient.PropertyTypeForm.InvalidPasswordLength"));
            return false;
         }

         int maxLength;
         if (!int.TryParse(tbMax.Text, out maxLength) ||
             (maxLength > 65535) ||
             (minLength > maxLength))
         {
            tbMax.SelectAll();
            tbMax.Focus();
            VpxClientCommon.Util.Dialogs.ShowError(VpxClient.Common.Localization.Resource.GetString("vpxClient.PropertyTypeForm.InvalidPasswordLength"));
            return false;
         }
         type = UiPropertyPassword.GetVcType(minLength, maxLength);
         return true;
      }

      /// <summary>
      /// Keeps the bounds as text and uses UiPropertyInt's string helpers for parsing and ordering
      /// instead of converting them to int. The max box gets the error when max is invalid or lower
      /// than min; equal bounds pass.
      /// </summary>
      private bool StaticIntOk(ref string type)
      {
         string minValue = tbMin.Text;
         string maxValue = tbMax.Text;

         if (!UiPropertyInt.IsInteger(minValue))
         {
            tbMin.SelectAll();
            tbMin.Focus();
            VpxClientCommon.Util.Dialogs.ShowError(VpxClient.Common.Localization.Resource.GetString("vpxClient.PropertyTypeForm.InvalidIntRange"));
            return false;
         }
         if (!UiPropertyInt.IsInteger(maxValue) ||
            UiPropertyInt.GreaterThan(minValue, maxValue))
         {
            tbMax.SelectAll();
            tbMax.Focus();
            VpxClientCommon.Util.Dialogs.ShowError(VpxClient.Common.Localization.Resource.GetString("vpxClient.PropertyTypeForm.InvalidIntRange"));
            return false;
         }
         type = UiPropertyInt.GetVcType(minValue, maxValue);
         return true;
      }

      private bool StaticRealOk(ref string type)
      {
         // The out parameter overwrites this starting value whether or not parsing succeeds.
         double minValue = Double.MinValue;
         if (!UiPropertyReal.TryParseReal(tbMin.Text, out minValue))
         {
            tbMin.SelectAll();
            tbMin.Focus();
            VpxClientCommon.Util.Dialogs.ShowError(VpxClient.Common.Localization.Resource.GetString("vpxClient.PropertyTypeForm.InvalidRealRange"));
            return false;
         }
         double maxValue = Double.MaxValue;
         if (!UiPropertyReal.TryParseReal(tbMax.Text, out maxValue))
         {
            tbMax.SelectAll();
            tbMax.Focus();
            VpxClientCommon.Util.Dialogs.ShowError(VpxClient.Common.Localization.Resource.GetString("vpxClient.PropertyTypeForm.InvalidRealRange"));
            return false;
         }

         // Equal bounds pass; an inverted range is reported on the min box, unlike the int and
         // length checks, which report it on the max box.
         if (minValue > maxValue)
         {
            tbMin.SelectAll();
            tbMin.Focus();
            VpxClientCommon.Util.Dialogs.ShowError(VpxClient.Common.Localization.Resource.GetString("vpxClient.PropertyTypeForm.InvalidRealRange"));
            return false;
         }
         type = UiPropertyReal.GetVcType(minValue, maxValue);
         return true;
      }

      /// <summary>
      /// ParseChoices only checks that the text parses; the parsed list is not used. The raw text
      /// is wrapped as it stands, so the default "A", "B", "C" becomes string["A", "B", "C"].
      /// </summary>
      private bool StaticStringChoiceOk(ref string type)
      {
         List<string> choiceList;
         if (!UiPropertyStringChoice.ParseChoices(tbStaticArgument.Text, out choiceList))
         {
            tbStaticArgument.SelectAll();
            tbStaticArgument.Focus();
            VpxClientCommon.Util.Dialogs.ShowError(VpxClient.Common.Localization.Resource.GetString("vpxClient.PropertyTypeForm.InvalidChoices"));
            return false;
         }
         type = string.Format("string[{0}]", tbStaticArgument.Text);
         return true;
      }

      /// <summary>
      /// Matches the type combo's text against each known type name and writes mStaticType directly
      /// through the validators' ref parameter. Any failure returns before DialogResult is set, so
      /// the dialog stays open.
      /// </summary>
      private void btOk_ClickStatic()
      {
         Dictionary<string, string> networkNamesToUris = new Dictionary<string, string>();
         foreach (string name in mNetworkNames)
         {
            networkNamesToUris[name] = name;
         }

         if (cbStaticType.Text == StaticUiProperty.UI_NAME_UiPropertyString)
         {
            if (!StaticStringOk(ref mStaticType))
               return;
         }
         else if (cbStaticType.Text == StaticUiProperty.UI_NAME_UiPropertyPassword)
         {
            if (!StaticPasswordOk(ref mStaticType))
               return;
         }
         else if (cbStaticType.Text == StaticUiProperty.UI_NAME_UiPropertyStringChoice)
         {
            if (!StaticStringChoiceOk(ref mStaticType))
               return;
         }
         else if (cbStaticType.Text == StaticUiProperty.UI_NAME_UiPropertyInt)
         {
            if (!StaticIntOk(ref mStaticType))
               return;
         }
         else if (cbStaticType.Text == StaticUiProperty.UI_NAME_UiPropertyReal)
         {
            if (!StaticRealOk(ref mStaticType))
               return;
         }
         else if (cbStaticType.Text == StaticUiProperty.UI_NAME_UiPropertyBoolean)
         {
            // Fixed type strings need no input; an IP network type instead adds the selected
            // network after "ip:", for example "ip:Net1" for a network named Net1.
            mStaticType = "boolean";
         }
         else if (cbStaticType.Text == StaticUiProperty.UI_NAME_UiPropertyIp)
         {
            mStaticType = "ip";
         }
         else if (cbStaticType.Text == StaticUiProperty.UI_NAME_UiPropertyIpNetwork)
         {
            mStaticType = string.Format("ip:{0}", cbStaticArgument.Text);
         }
         else
         {
            // Reached only when the type combo's text matches none of the names added in the Load
            // handler; the early return keeps the dialog open with no result.
            VpxDebug.Assert(false,
               "Unexpected static property type encountered: " + cbStaticType.Text);
            return;
         }

         DialogResult = DialogResult.OK;
      }
      /// <summary>
      /// Opens the help topic for this dialog by its fixed topic ID.
      /// </summary>
      private void mHelpButton_Click(object sender, EventArgs e)
      {
         VpxClientCommon.Util.VmHelp.ShowHTMLHelp("IDH_VSERVICE_ADVANCED_CUSTOM");
      }
   }
}
