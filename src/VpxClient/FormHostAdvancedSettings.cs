/*
 * Shows the host's advanced options as a tree of dot-separated name segments and lets the user
 * edit their current values, then sends only the changed ones back to the host. When the handle is
 * created, the supported option definitions are fetched, sorted by key and grouped by segment, and
 * the tree is built from them. A background thread at once posts the loading of current values
 * back to the UI thread, so that loading runs after the tree exists. Selecting a node fills the
 * right panel with one editor row per option, and editors write into the shared mProps table. OK
 * compares that table with the fetched values and sends the differences.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using EvteTo.CustomControls;
using VpxClientCommon.Util;
using VpxClient.Common.Localization;
using VpxClient.Common.Util;
using Helper = VpxClient.Common.Util.Helper;
using VpxClient.Common.Controls;
using System.Threading;

namespace VpxClient
{
	public class FormHostAdvancedSettings: System.Windows.Forms.Form
	{
		const string ADV_OPTIONS_HELP_ID = "IDH_HOST_ADV";

		EvteTo.CustomControls.TreeViewEx mTreeViewEx;
		Vmomi.HostSystem mHost;
		Vmomi.Host.ConfigManager mCnfgMan;
		Vmomi.Option.OptionManager mOptnMan;
		/// <summary>
		/// Maps each non-final segment of an option key to the options whose keys contain that
		/// segment, so "A.B.C" is listed under both "A" and "B".
		/// </summary>
		String2AdvancedOptionArray mAdvancedOptionsByNamePrefix;
		/// <summary>
		/// Current value of each option, keyed by full option key; loaded from the host, then
		/// overwritten by the editors as the user types.
		/// </summary>
		Hashtable mProps ;
		EvteTo.CustomControls.PanelEx mPanelEx1;
		private System.Windows.Forms.Button mOkBtn;
		private System.Windows.Forms.Button mCancelBtn;
		/// <summary>
		/// Values as fetched from the host; on OK they are the baseline for finding changes, and
		/// the changed entries themselves are edited and sent.
		/// </summary>
		Vmomi.Option.OptionValueArray mOpVal;
		bool mPropChanged;
		Thread mFillPropsThread;
      private System.Windows.Forms.Button mButtonHelp;
      string mHelpIDTopic;
      private System.Windows.Forms.Panel mPropertiesPanel;
      private System.Windows.Forms.Label mBanner;
      /// <summary>
      /// Stays false until current values are loaded; until then node selection builds no editors.
      /// </summary>
      bool mPropertiesFilled;

		private System.ComponentModel.Container components = null;

		public FormHostAdvancedSettings(Vmomi.HostSystem host)
		{
			InitializeComponent();
         
         DialogsDisplayParams.SetDialogDisplayParams(this);
			
			mHost = host;
         mHelpIDTopic = ADV_OPTIONS_HELP_ID;
		}

      /// <summary>
      /// Runs on each handle creation and rebuilds both tables; if the host has no config manager,
      /// mOptnMan stays null and nothing is loaded, leaving the tree empty.
      /// </summary>
      protected override void OnHandleCreated(EventArgs e)
      {
         mAdvancedOptionsByNamePrefix = new String2AdvancedOptionArray();

         mProps = new Hashtable();

         Text = string.Format(Resource.GetString("vpxClient.FormHostAdvancedSettings.AdvancedSettingsFor"),mHost.Service.Inventory.GetName(mHost));

         mCnfgMan = mHost.GetConfigManager();
         if (mCnfgMan != null)
         {
            mOptnMan = mCnfgMan.AdvancedOption;
            BuildHash();
         }

         base.OnHandleCreated(e);
      }

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
      #endregion
      #region First Level

		/// <summary>
		/// Returns null for a null or empty key, otherwise its dot segments, e.g. "Net.TcpAckDelay"
		/// gives ["Net","TcpAckDelay"].
		/// </summary>
		string[] SplitPropertyName(string fullOption)
		{
			if(fullOption == null || fullOption == string.Empty )
			{
				return null;
			}
			return fullOption.Split('.');
		}

      /// <summary>
      /// Orders option definitions by Key; an item that is not an OptionDef sorts before any
      /// OptionDef, and two such items compare equal.
      /// </summary>
      private class OptionDefComparer : System.Collections.IComparer
      {
         public int Compare(Object x, Object y)
         {
            Vmomi.Option.OptionDef o1 = x as Vmomi.Option.OptionDef;
            Vmomi.Option.OptionDef o2 = y as Vmomi.Option.OptionDef;
            if (o1 != null && o2 != null)
            {
               return String.Compare(o1.Key, o2.Key);
            }
            if (o1 != null)
            {
               return 1;
            }
            if (o2 != null)
            {
               return -1;
            }
            return 0;
         }
      }

      /// <summary>
      /// Sorts in place: directly when the array is backed by an ArrayList, otherwise by copying,
      /// sorting and re-appending into the same array. Null or single-item arrays are left as they
      /// are.
      /// </summary>
      private static void SortOptions(Vmomi.Option.OptionDefArray options)
      {
         if (options == null || options.Count < 2)
         {
            return;
         }

         ArrayList arrayList = options.List as ArrayList;
         if (arrayList != null)
         {
            arrayList.Sort(new OptionDefComparer());
         }
         else
         {
            Array sortedArray = options.ToArray();
            Array.Sort(sortedArray, new OptionDefComparer());
            options.Clear();
            foreach (Vmomi.Option.OptionDef option in sortedArray)
            {
               options.Append(option);
            }
         }
      }

		/// <summary>
		/// Builds the segment table from the supported definitions, or shows the no-settings banner
		/// when there are none, then starts the value loader and builds the tree. A key without a
		/// dot has no non-final segment and so is never listed.
		/// </summary>
		void BuildHash()
		{
			Vmomi.Option.OptionDefArray support = mOptnMan.GetSupportedOption();

         SortOptions(support);

			if(support != null && support.Count!=0 )
			{
				foreach (Vmomi.Option.OptionDef supTemp in support)
				{
					string[] tokens = SplitPropertyName(supTemp.Key);
					if(tokens != null)
					{
						// Stops before the last token, so the final segment (the option's own
						// name) never becomes a group.
						for (int i=0;i<tokens.Length-1;i++)
						{
							string temp = tokens[i];
							if(supTemp.Key.Contains(temp))
							{
								List<AdvancedOption> tempArray = mAdvancedOptionsByNamePrefix[temp];

								if(tempArray == null)
								{
									tempArray = new List<AdvancedOption>();
									mAdvancedOptionsByNamePrefix[temp] = tempArray;
								}

								// A fresh AdvancedOption is made for each group, so an option
								// listed under two segments has two separate objects.
								AdvancedOption advTemp = new AdvancedOption();
								advTemp.Name = supTemp.Key;
								advTemp.Description = supTemp.Summary;

                        if (supTemp.OptionType is Vmomi.Option.IntOption)
                        {
                           Vmomi.Option.IntOption intOption = (Vmomi.Option.IntOption)supTemp.OptionType;
                           advTemp.Type = typeof(System.Int32);
                           advTemp.Min = intOption.Min;
                           // A Max of -1 is read as unbounded and mapped to the type's largest
                           // value.
                           if (intOption.Max != -1)
                           {
                              advTemp.Max = intOption.Max;
                           }
                           else
                           {
                              advTemp.Max = Int32.MaxValue;
                           }
                        }
                        else if (supTemp.OptionType is Vmomi.Option.LongOption)
                        {
                           Vmomi.Option.LongOption longOption = (Vmomi.Option.LongOption)supTemp.OptionType;
                           advTemp.Type = typeof(System.Int64);
                           advTemp.Min = longOption.Min;
                           if (longOption.Max != -1)
                           {
                              advTemp.Max = longOption.Max;
                           }
                           else
                           {
                              advTemp.Max = Int64.MaxValue;
                           }
                        }
                        else if (supTemp.OptionType is Vmomi.Option.StringOption)
                        {
                           advTemp.Type = typeof(System.String);
                        }
                        else if (supTemp.OptionType is Vmomi.Option.BoolOption)
                        {
                           advTemp.Type = typeof(System.Boolean);
                        }
                        else if (supTemp.OptionType is Vmomi.Option.ChoiceOption)
                        {
                           advTemp.Type = typeof(System.String);
                           Vmomi.Option.ChoiceOption choiceOption = (Vmomi.Option.ChoiceOption)supTemp.OptionType;
                           // A choice option is edited as a string; only the choice keys are kept
                           // as allowed values.
                           advTemp.Choices = new QuabeVia.StringArray();
                           foreach (Vmomi.ElementDescription desc in choiceOption.ChoiceInfo)
                           {
                              advTemp.Choices.Append(desc.Key);
                           }
                        }

                        if (supTemp.OptionType.ValueIsReadonly.Value)
                        {
                           advTemp.Readonly = true;
                        }
                        
                        tempArray.Add(advTemp);
							}
						}																
					}
				}
         }
         else
         {
            mBanner.Text = Resource.GetString("vpxClient.FormHostAdvancedSettings.NoSettings");
			}

         // The thread only posts FillProperties back to the UI thread; BeginInvoke queues it
         // behind the current message, so BuildTree below finishes first.
         mFillPropsThread =
            new Thread(new ThreadStart(this.FillProperties));
         mFillPropsThread.IsBackground = true;
         mFillPropsThread.Start();

			BuildTree();
		}

		void FillProperties()
		{
         if (Thread.CurrentThread == mFillPropsThread)
         {
            // We can't update the UI on this thread directly.  We invoke back to the UI thread
            // and process it again. The thread is asked, not InvokeRequired: under Mono that holds
            // only once the handle is complete, after OnHandleCreated, and Invoke then runs here.
            this.BeginInvoke(new QuabeVia.SimpleDelegate(FillProperties));
            return;
         }

         // Runs on the UI thread. Values are stored boxed as the host returned them, and
         // PropsHandler and the OK handler later branch on that runtime type.
         mOpVal = mOptnMan.GetSetting();
         foreach (Vmomi.Option.OptionValue optional in mOpVal)
         {
            mProps[optional.Key] = optional.Value;
			}

         VmomiSupport.HostSystemNode serviceNode = (VmomiSupport.HostSystemNode)mHost.Service.Inventory.GetNode(mHost);
         // OK is enabled only when the user holds the advanced-config privilege on the host and
         // the host is connected; otherwise the dialog can only be viewed.
         mOkBtn.Enabled = (Helper.CheckPrivilegeOnEntity(mHost, VmomiSupport.PrivilegeIds.Host.Config.AdvancedConfig)
            && (serviceNode.ConnectionState == Vmomi.HostSystem.ConnectionState.connected));
            // Clearing the selection first makes the next assignment a change of selection, so
            // AfterSelect runs now that values are loaded and the first group is shown.
            mTreeViewEx.SelectedNode= null;
            mPropertiesFilled = true;
            if(mTreeViewEx.Nodes.Count>0)
               mTreeViewEx.SelectedNode = mTreeViewEx.Nodes[0];
      
      }

		/// <summary>
		/// Adds one root per distinct first segment and, through BuildNode, the middle segments
		/// below it. An option listed under several groups is walked more than once, but
		/// find-or-create keeps the tree free of duplicates.
		/// </summary>
		void BuildTree()
		{
			foreach(List<AdvancedOption> array in mAdvancedOptionsByNamePrefix.Values)
			{
				foreach(AdvancedOption tempapp in array)
				{
					TreeNode thisNode = null;
					string[] temp = SplitPropertyName(tempapp.Name);
					if(temp!=null)
					{
						foreach(TreeNode node in mTreeViewEx.Nodes)
						{
							if (node.Text == temp[0])
							{
							thisNode = node;
							break;
						}
					}
					if(thisNode == null)
					{
						thisNode = new TreeNode();
						thisNode.Text = temp[0];
						mTreeViewEx.Nodes.Add(thisNode);
					}
					BuildNode(thisNode,temp);
				}
			}
			}
		}
		/// <summary>
		/// Walks tokens 1 to Length-2 from the given root, reusing a child with the same text or
		/// adding one, and descends each time. For "A.B.C.D" it ensures A→B→C; the last token is
		/// left out.
		/// </summary>
		void BuildNode(TreeNode node,string[] propTokens)
		{
			if(propTokens != null)
			{
			for (int i=1;i < propTokens.Length-1;i++)
			{
				TreeNode temp = new TreeNode();
				temp.Text = propTokens[i];
				bool found = false;
				for (int j= 0;j< node.Nodes.Count;j++)
				{
					if(node.Nodes[j].Text == temp.Text)
					{
						node = node.Nodes[j];
						found = true;
						break;
					}
				}
				if(!found)
				{
					node.Nodes.Add(temp);
					node = temp;
				}
			}
		}
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormHostAdvancedSettings));
			mTreeViewEx = new EvteTo.CustomControls.TreeViewEx();
			mPanelEx1 = new EvteTo.CustomControls.PanelEx();
			this.mPropertiesPanel = new System.Windows.Forms.Panel();
			this.mBanner = new System.Windows.Forms.Label();
			this.mOkBtn = new System.Windows.Forms.Button();
			this.mCancelBtn = new System.Windows.Forms.Button();
			this.mButtonHelp = new System.Windows.Forms.Button();
			this.mPanelEx1.SuspendLayout();
			this.mPropertiesPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// mTreeViewEx
			// 
			this.mTreeViewEx.AntiAliasedText = false;
			this.mTreeViewEx.BackColor = System.Drawing.Color.White;
			this.mTreeViewEx.DisplayMessage = "";
			resources.ApplyResources(this.mTreeViewEx, "mTreeViewEx");
			this.mTreeViewEx.FireNodeAddedEvent = false;
			this.mTreeViewEx.IsSelectionOnly = true;
			this.mTreeViewEx.ItemHeight = 16;
			this.mTreeViewEx.LabelEdit = false;
			this.mTreeViewEx.MaxLengthInlineEditing = 80;
			this.mTreeViewEx.Name = "mTreeViewEx";
			this.mTreeViewEx.PropagateUp = true;
			this.mTreeViewEx.TopLevelContextMenu = false;
			this.mTreeViewEx.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.mTreeViewEx_AfterSelect);
			// 
			// mPanelEx1
			// 
			resources.ApplyResources(this.mPanelEx1, "mPanelEx1");
			this.mPanelEx1.BorderStyleEx = System.Windows.Forms.Border3DStyle.Raised;
			this.mPanelEx1.Controls.Add(this.mPropertiesPanel);
			this.mPanelEx1.Controls.Add(this.mTreeViewEx);
			this.mPanelEx1.Name = "mPanelEx1";
			this.mPanelEx1.Side = System.Windows.Forms.Border3DSide.All;
			// 
			// mPropertiesPanel
			// 
			resources.ApplyResources(this.mPropertiesPanel, "mPropertiesPanel");
			this.mPropertiesPanel.BackColor = System.Drawing.SystemColors.Control;
			this.mPropertiesPanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.mPropertiesPanel.Controls.Add(this.mBanner);
			this.mPropertiesPanel.Name = "mPropertiesPanel";
			// 
			// mBanner
			// 
			resources.ApplyResources(this.mBanner, "mBanner");
			this.mBanner.Name = "mBanner";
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
			// FormHostAdvancedSettings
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
			this.Name = "FormHostAdvancedSettings";
			this.ShowInTaskbar = false;
			this.mPanelEx1.ResumeLayout(false);
			this.mPropertiesPanel.ResumeLayout(false);
			this.ResumeLayout(false);

		}
      #endregion
      #region Second Level

      /// <summary>
      /// Rebuilds the panel for the selected node. Options are found by the node's own text alone,
      /// not its path, so it shows every option listed under that segment.
      /// </summary>
      private void mTreeViewEx_AfterSelect(object sender,System.Windows.Forms.TreeViewEventArgs e)
		{
         if (mPropertiesFilled)
         {
            mPropertiesPanel.Controls.Clear();
			
            int height = 0;
            TreeNode node = mTreeViewEx.SelectedNode;
            string treeNodeName = node.Text;

            bool lastAdvSetting = true;
            AdvancedOption advOpt = mAdvancedOptionsByNamePrefix[treeNodeName][0];
            if (advOpt!=null && advOpt.Name !=null && mProps!=null && mProps.ContainsKey(advOpt.Name))
            {
               // The help topic follows the group's first option: a name containing "Syslog."
               // selects the syslog topic, anything else the general one.
               if (advOpt.Name.IndexOf("Syslog.") != -1)
               {
                  mHelpIDTopic = "IDH_HOST_SYSLOG";
               }
               else
               {
                  mHelpIDTopic = ADV_OPTIONS_HELP_ID;
               }
            }

            // Only options that have a loaded value get a row; others in the group are skipped.
            foreach (AdvancedOption temp in mAdvancedOptionsByNamePrefix[treeNodeName])
            {
               if (temp.Name != null)
               {
                  string tempName = temp.Name;
                  string propVal = "";

                  // Flips before each shown row, so the first row gets false and rows alternate,
                  // which Init receives for its styling.
                  lastAdvSetting = !lastAdvSetting;
                  if (mProps != null && mProps.ContainsKey(tempName))
                  {
                     AdvancedSetting advSetting = new AdvancedSetting();
                     if (temp.Type == typeof(System.Boolean))
                     {
                        propVal = mProps[tempName].ToString();
                        // The tag carries the full option key, which PropsHandler uses to find the
                        // mProps entry to update.
                        advSetting.CheckBox.Tag = tempName;
                        advSetting.CheckBox.CheckedChanged += new EventHandler(PropsHandler);
                     }
                     else
                     {
                        TextBox ctrl = advSetting.StringTxt;
                        if (temp.Type == typeof(System.Int32))
                        {
                           NumericTextBox txtBox = advSetting.NumTxt;
                           // The host's value, the definition's Min and its Max (unless -1) set up
                           // the numeric box; OnNumericalValueEntered reports out-of-range input.
                           txtBox.Default = (System.Int32)mProps[tempName];
                           txtBox.Min = (System.Int32)temp.Min;
                           if (temp.Max != -1)
                           {
                              txtBox.Max = (System.Int32)temp.Max;
                           }
                           txtBox.OnInputCompleted += new OnInputCompleted(OnNumericalValueEntered);
                           ctrl = txtBox;
                           ctrl.MaxLength = 10;
                        }
                        else if (temp.Type == typeof(System.Int64))
                        {
                           Numeric64TextBox txtBox = advSetting.Num64Txt;
                           txtBox.Default = (System.Int64)mProps[tempName];
                           txtBox.Min = (System.Int64)temp.Min;
                           if (temp.Max != -1)
                           {
                              txtBox.Max = (System.Int64)temp.Max;
                           }
                           txtBox.OnInputCompleted += new OnInputCompleted(OnNumericalValueEntered);
                           ctrl = txtBox;
                           ctrl.MaxLength = 20;
                        }
                        // The text is set before TextChanged is hooked, so filling the row does
                        // not mark the settings as changed.
                        ctrl.Text = mProps[tempName].ToString();
                        ctrl.Tag = tempName;
                        ctrl.TextChanged += new EventHandler(PropsHandler);

                        propVal = mProps[tempName].ToString();
                     }
                                    
                     advSetting.Init(temp, propVal, lastAdvSetting);
                     // Rows are stacked by accumulated height: rows 30 px tall land at y = 0, 30,
                     // 60.
                     advSetting.Location = new Point(0, height);
                     advSetting.Width = mPropertiesPanel.ClientSize.Width;
                     advSetting.Anchor = (AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right);
                     height += advSetting.Height;
                     mPropertiesPanel.BackColor = advSetting.BackColor;
                     if (temp.Readonly)
                     {
                        advSetting.Enabled = false;
                     }
                     mPropertiesPanel.Controls.Add(advSetting);

                  }
               }
            }
         }

         mPropertiesPanel.Invalidate(true);
		}

		/// <summary>
		/// Copies an editor's value into mProps and marks the dialog changed. The sender type is
		/// inferred from the type of the value already stored, so a stored int expects a
		/// NumericTextBox and a bool a CheckBox.
		/// </summary>
		void PropsHandler(object sender,System.EventArgs e)
		{
			mPropChanged = true;
			string tag = ((Control)sender).Tag.ToString();

			if(mProps[tag] is int)
			{
				NumericTextBox txtCtrl = (NumericTextBox)sender;
				mProps[tag] = txtCtrl.Value;
			}
			else if(mProps[tag] is long)
			{
				Numeric64TextBox txtCtrl = (Numeric64TextBox)sender;
				mProps[tag] = txtCtrl.Value;
			}
			else if(mProps[tag] is string)
			{
				mProps[tag] = ((TextBox)sender).Text;
			}
			else if(mProps[tag] is bool)
			{
            CheckBox chkBox = (CheckBox)sender;
				bool temp = chkBox.Checked;
				mProps[tag] = temp;
			}
		}
		
		/// <summary>
		/// Invalid numeric input shows an error and puts focus back on the field; valid input needs
		/// no action here.
		/// </summary>
		void OnNumericalValueEntered(Control editCtrl, InputCorrectness validity)
		{
			if(validity == InputCorrectness.Incorrect)
			{
				Dialogs.ShowError(Resource.GetString("vpxClient.FormHostAdvancedSettings.ValueNotValid"), 
					Resource.GetString("Common.Util.Error"));
				editCtrl.Focus();
			}
		}

		void KillThread()
		{
			if(mFillPropsThread != null)
			{
				if (mFillPropsThread.IsAlive)
					mFillPropsThread.Abort();
			}
		}

    /// <summary>
    /// With no edits the dialog just closes. With edits, changed values are sent; an
    /// invalid-argument fault restores the fetched values, reports the error and keeps the dialog
    /// open, while any other exception is shown and the dialog still closes.
    /// </summary>
    private void mOkBtn_Click(object sender, System.EventArgs e)
		{
			if(mPropChanged)
			{
				try
				{
					Cursor = Cursors.WaitCursor;
					// Moving focus to OK ends editing in the current field; if focus does not
					// arrive, the click returns and the dialog stays open, with the cursor reset
					// by the finally block.
					mOkBtn.Focus();

					if (!mOkBtn.Focused)
					{
						return;
					}

					Vmomi.Option.OptionValueArray tempArray = new Vmomi.Option.OptionValueArray();
					ArrayList originalValues = new ArrayList();

					foreach (Vmomi.Option.OptionValue supTemp in mOpVal)
					{
						// Changes are found by string comparison, so an int 5 in both tables
						// counts as unchanged.
						if(supTemp.Value.ToString() !=
							mProps[supTemp.Key].ToString())
						{
							// originalValues is filled in the same order as tempArray, so index i
							// in one matches entry i in the other when restoring.
							originalValues.Add(supTemp.Value);
							if(mProps[supTemp.Key] is int)
							{
								supTemp.Value = mProps[supTemp.Key] ;
							}
							else if(mProps[supTemp.Key] is long)
							{
								supTemp.Value = mProps[supTemp.Key] ;
							}
							else if(mProps[supTemp.Key] is string)
							{
								// Strings are trimmed only in the value sent; mProps keeps the
								// text as typed.
								supTemp.Value = mProps[supTemp.Key].ToString().Trim();
							}
							else if(mProps[supTemp.Key] is bool)
							{
								supTemp.Value = (bool) mProps[supTemp.Key];
							}
							tempArray.Append(supTemp);
						}
					}

					if(tempArray.Count > 0)
					{
               try
               {
                  mOptnMan.UpdateValues(tempArray);
               }
               catch(Vmomi.Fault.InvalidArgument iae)
               {
                  int index = 0;
                  foreach (Vmomi.Option.OptionValue changed in tempArray)
                  {
                     // The entries in tempArray are the same objects as in mOpVal, so restoring
                     // here also resets the baseline for another attempt.
                     changed.Value = originalValues[index++];
                  }
                  ErrorInfo error = new ErrorInfo();
                  if(tempArray.Count > 1)
                  {
                     error.ErrorMessage = Resource.GetString("vpxClient.FormHostAdvancedSettings.ValuesNotValid");
                  }
                  else
                  {
                     error.ErrorMessage = Resource.GetString("vpxClient.FormHostAdvancedSettings.ValueNotValid");
                  }
                  error.Error = iae;
                  Dialogs.ShowException(error);
                  return;
               }
					}
				}
				catch(Exception ex)
				{
               Dialogs.ShowException(ex, Resource.GetString("vpxClient.FormHostAdvancedSettings.AdvancedSettings"));
				}
				finally
				{
					Cursor = Cursors.Default;
				}
			}
			KillThread();
			Close();
		}

		/// <summary>
		/// The Cancel button's DialogResult closes the dialog; this only stops the loader thread
		/// first.
		/// </summary>
		void OnCancelBtn(object sender,System.EventArgs e)
		{
			KillThread();
      }

      private void mButtonHelp_Click(object sender, EventArgs e)
      {
         VmHelp.ShowHTMLHelp(mHelpIDTopic);
      }

      #endregion
	}
}
