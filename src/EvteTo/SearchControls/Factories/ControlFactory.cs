/*
 * Builds the WinForms controls used to edit search property tokens, plus the row view that holds
 * them. CreateTokenControl is the public entry point. It picks one of the private builders by the
 * token's Type, then applies the caller's flat setting to whatever control comes back. Most
 * builders wrap an inner editor in a BorderedTokenPanel. The size constants are the only values
 * the builders share. CreatePropertyControl builds a row and subscribes the caller's handler to
 * its Removed event.
 */
#region Using Directives

using System;
using System.Windows.Forms;

using EvteTo.SearchControls.Configuration;
using EvteTo.SearchControls.Results;
using EvteTo.SearchControls.Views;

#endregion

namespace EvteTo.SearchControls.Factories
{
    public static class ControlFactory
    {
        /// <summary>
        /// Row height in pixels for items in the list combo box.
        /// </summary>
        private const int COMBO_ITEM_HEIGHT = 13;
        /// <summary>
        /// A width of 90 pixels; it is applied only to the drop-down list combo box.
        /// </summary>
        private const int PROPERTY_TOKEN_TEXTBOX_WIDTH = 90;
        /// <summary>
        /// A width of 120 pixels; it is applied to the text box and the numeric box inside their
        /// panels.
        /// </summary>
        private const int PROPERTY_TOKEN_COMBO_WIDTH = 120;

        #region CreateTokenListControl

        /// <summary>
        /// Builds a pick-only list from PossibleValues, with each pair becoming one item that keeps
        /// both Key and Value. DropDownList style stops free-text entry. CreateTokenControl calls
        /// this only for Enum tokens with more than one value, so the selection there is always
        /// set.
        /// </summary>
        private static IPropertyTokenControl CreateTokenListControl(
            SearchPropertyTokenInfo tokenInfo)
        {
            var comboBox = new PropertyTokenComboBox();
            comboBox.TokenInfo = tokenInfo;
            comboBox.ItemHeight = COMBO_ITEM_HEIGHT;
            comboBox.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBox.Width = PROPERTY_TOKEN_TEXTBOX_WIDTH;
            // The first value is preselected so a list token always has a value.
            if (tokenInfo.PossibleValues.Count > 0)
            {
                foreach (var item in tokenInfo.PossibleValues)
                {
                    // Items keep the enumeration order of PossibleValues, so index 0 is the first
                    // pair enumerated.
                    comboBox.Items.Add(new TokenComboBoxItem(item.Key, item.Value));
                }
                comboBox.SelectedIndex = 0;
            }
            return new BorderedTokenPanel(comboBox);
        }

        #endregion

        #region CreateDeafultTokenControl

        /// <summary>
        /// Fallback free-text editor for any token type without a dedicated builder. The panel is
        /// painted white so the inset around the text box shows as part of the field.
        /// </summary>
        private static IPropertyTokenControl CreateDeafultTokenControl(
            SearchPropertyTokenInfo tokenInfo)
        {
            var comboBox = new BorderedTokenPanel(
                new PropertyTokenTextBox
                    {
                        TokenInfo = tokenInfo,
                        // ReSharper disable AccessToStaticMemberViaDerivedType
                        Width = PROPERTY_TOKEN_COMBO_WIDTH
                    });
            comboBox.BackColor = System.Drawing.Color.White;
            // Replaces the 1-pixel padding with a wider inset; it takes effect in size only on the
            // next inner resize.
            comboBox.Padding = new Padding(4,4,1,4);
            return comboBox;
        }

        #endregion

        #region CreateTokenDateControl

        /// <summary>
        /// Short-format date picker that is not wrapped in a panel. Dates earlier than MinDate
        /// cannot be picked. Its Flat = true is later overwritten by CreateTokenControl.
        /// </summary>
        private static IPropertyTokenControl CreateTokenDateControl(
            SearchPropertyTokenInfo tokenInfo)
        {
            return new PropertyTokenDataTimePicker
                       {
                           TokenInfo = tokenInfo,
                           Format = DateTimePickerFormat.Short,
                           MinDate = new DateTime(1990, 1, 1),
                           Flat = true,
                       };
        }

        #endregion

        #region CreateStaticTokenControl

        /// <summary>
        /// Read-only token, AutoSize so the label's width follows its text, with 3 pixels of
        /// padding above and below.
        /// </summary>
        private static IPropertyTokenControl CreateStaticTokenControl(
            SearchPropertyTokenInfo tokenInfo)
        {
            var staticLabel = new PropertyTokenLabel();
            staticLabel.Padding = new Padding(0,3,0,3);
            staticLabel.AutoSize = true;
            staticLabel.TokenInfo = tokenInfo;
            // Only a single possible value is expected; with none, the index access below throws.
            VpxClient.VpxDebug.Assert(tokenInfo.PossibleValues.Count == 1,
                                            "LabelToken always should have only one possible value");
            // The Key of the pair is shown, not its Value.
            staticLabel.Text = tokenInfo.PossibleValues[0].Key;
            return staticLabel;
        }

        #endregion

        #region CreateTokenNumericControl

        /// <summary>
        /// Numeric editor for UInt32 tokens, limited to 0 through Int32.MaxValue (2,147,483,647).
        /// Thousands separators are on, so 1234567 displays as 1,234,567.
        /// </summary>
        private static IPropertyTokenControl CreateTokenNumericControl(
            SearchPropertyTokenInfo tokenInfo)
        {
            var comboBox = new BorderedTokenPanel(
                new PropertyTokenNumericBox
                {
                    TokenInfo = tokenInfo,
                    // ReSharper disable AccessToStaticMemberViaDerivedType
                    Width = PROPERTY_TOKEN_COMBO_WIDTH,
                    Minimum = 0m, 
                    Maximum = Int32.MaxValue,
                    ThousandsSeparator = true,
                });
            comboBox.BackColor = System.Drawing.Color.White;
            // Uses the same 4/4/1/4 inset as the text box panel, so both field kinds line up.
            comboBox.Padding = new Padding(4, 4, 1, 4);
            return comboBox;
        }

        #endregion

        /// <summary>
        /// The flat argument is applied after construction, so it overrides any Flat value a
        /// builder set.
        /// </summary>
        public static IPropertyTokenControl CreateTokenControl(
            SearchPropertyTokenInfo tokenInfo, bool flat)
        {
            IPropertyTokenControl control;
            // Dispatch compares the exact Type instance; Enum tokens with one value or fewer
            // become a static label, and unknown types get a text box.
            if (ReferenceEquals(typeof (Enum), tokenInfo.Type))
            {
                if (tokenInfo.PossibleValues.Count > 1)
                    // ReSharper disable ConvertIfStatementToReturnStatement
                    control = CreateTokenListControl(tokenInfo);
                else control = CreateStaticTokenControl(tokenInfo);
            }
            else if (ReferenceEquals(typeof (DateTime), tokenInfo.Type))
                control = CreateTokenDateControl(tokenInfo);
            else if (ReferenceEquals(typeof (UInt32), tokenInfo.Type))
                control = CreateTokenNumericControl(tokenInfo);
            else control = CreateDeafultTokenControl(tokenInfo);
            // Every branch has assigned control by this point, so Flat is set on exactly one new
            // control.
            control.Flat = flat;
            // ReSharper restore ConvertIfStatementToReturnStatement
            return control;
        }

        /// <summary>
        /// The caller owns the handler; the row itself never removes itself and only raises
        /// Removed.
        /// </summary>
        public static ISearchPropertyView CreatePropertyControl(
            bool flat, EventHandler<EventArgs> OnRemovedHendler)
        {
            var control = new SearchPropertyControl();
            control.Flat = flat;
            // The container's handler removes the row when the control raises Removed.
            control.Removed += OnRemovedHendler;
            return control;
        }
    }
}
