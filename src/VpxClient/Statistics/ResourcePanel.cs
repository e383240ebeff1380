/*
 * A WinForms user control that shows CPU or memory statistics for one resource as stacked bar
 * graphs with legends. Setting a non-None Id creates the graphs and legends, builds the
 * StatisticData items and places them in the graphs and legends. The HostClientConnected and
 * IsVMRelated setters then add bars or change visibility on those controls. RefreshViewData passes
 * each incoming value through SetValue and then redraws. Id must be set to CPU or Memory before
 * RefreshViewData or ResetResources is called, because the graphs and data items stay null until
 * then.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using EvteTo.CustomControls;
using VpxClient.Common.Controls;
using VpxClient.Common.Localization;
using ColumnStyle = System.Windows.Forms.ColumnStyle;

namespace VpxClient.Statistics
{
	public class ResourcePanel : UserControl
	{

		/// <summary>
		/// Left margin, in pixels, applied to every legend so it lines up inside the table layout.
		/// </summary>
		private const int LEFT_COMPONENTS_PADDING = 6;
		/// <summary>
		/// The two legend column styles split the legend width evenly, 50 percent each.
		/// </summary>
		private const float LEGEND_FIRST_COLUMN_PERCENT = 50;
		private const float LEGEND_SECOND_COLUMN_PERCENT = 50;
		/// <summary>
		/// Shared by the host graph and, for memory, the guest graph, so both bars are drawn at the
		/// same size.
		/// </summary>
		private readonly System.Drawing.Size STACK_BAR_GRAPH_SIZE = new System.Drawing.Size(365, 65);
		private readonly System.Drawing.Size LEGEND_SIZE = new System.Drawing.Size(360, 40);

		/// <summary>
		/// Next free row in mResourceTableLayoutPanel. LayoutComponents advances it once for each
		/// control it adds. It is never reset, so each call appends after the rows already used.
		/// </summary>
		private int mNextLayoutIndex;
		/// <summary>
		/// Defaults to true, so the guest graph and the VM-only items are visible until a caller
		/// sets this to false.
		/// </summary>
		private bool mIsVMRelated = true;
		private ResourceID mId;
		private bool mHostClientConnected;

		/// <summary>
		/// Created in LayoutComponents. mMemoryMetricsLegend is always created but is only added to
		/// the layout for memory, and mGuestGraph exists only for memory.
		/// </summary>
		private Legend mMetricsLegend;
		private Legend mSettingsLegend;
		private Legend mMemoryMetricsLegend;
		private StackBarGraph mHostGraph;
		private StackBarGraph mGuestGraph;

		/// <summary>
		/// Built in InitDataObjects. The memory breakdown items stay null on a CPU panel.
		/// </summary>
		private StatisticData mStatDataUsage;
		private StatisticData mStatDataDemand;
		private StatisticData mStatDataOverheadReservation;
		private StatisticData mStatDataOverhead;
		private StatisticData mStatDataPrivate;
		private StatisticData mStatDataShared;
		private StatisticData mStatDataSwapped;
		private StatisticData mStatDataCompressedMemory;
		private StatisticData mStatDataBallooned;
		private StatisticData mStatDataConfigured;
		private StatisticData mStatDataWorstCaseAllocation;
		private StatisticData mStatDataReservation;
		private StatisticData mStatDataShares;
		private StatisticData mStatDataLimit;
		private StatisticData mStatDataActiveMemory;
		private StatisticData mStatDataUnaccessed;
		/// <summary>
		/// Blank placeholder item that pads the last cell of the memory settings legend. It has a
		/// null value and an empty name.
		/// </summary>
		private StatisticData mStatNone;

		#region Handlers

		/// <summary>
		/// Raised with no arguments when the edit link is clicked.
		/// </summary>
		public delegate void EditActionHandler();
		/// <summary>
		/// Raised when the help link is clicked, with this panel passed as the sender.
		/// </summary>
		public delegate void HeplpActionHandler(Object sender);

		#endregion

		/// <summary>
		/// Setting the Id rebuilds the whole panel through InitBaseControls. Setting it to None
		/// only stores the value.
		/// </summary>
		public ResourceID Id
		{
			get
			{
				return mId;
			}

			set
			{
				mId = value;
				InitBaseControls();
			}
		}

		/// <summary>
		/// Every assignment calls InitHostDependentControls, even when the value does not change.
		/// When the value is false, each assignment appends another set of bars.
		/// </summary>
		public bool HostClientConnected
		{
			get {
				return mHostClientConnected;
			}
		
			set
			{
				mHostClientConnected = value;
				InitHostDependentControls();
			}
		}

		/// <summary>
		/// Every assignment reapplies visibility through UpdateResourceDependantControls. That
		/// method does nothing unless HostClientConnected is true.
		/// </summary>
		public bool IsVMRelated
		{
			get
			{
				return mIsVMRelated;
			}
			set
			{
				mIsVMRelated = value;
				UpdateResourceDependantControls();
			}
		}

		public event EditActionHandler OnEditAction;
		public event HeplpActionHandler OnHelpAction;

		/// <summary>
		/// The order matters. LayoutComponents creates the graphs and legends, and InitDataObjects
		/// creates the items they hold. Both must run before InitStackBars and the legend setup,
		/// which read those fields.
		/// </summary>
		private void InitBaseControls()
		{
			
			// A None Id leaves every graph, legend and StatisticData field unset.
			if (Id == ResourceID.None)
			{
				return;
			}

			LayoutComponents();
			InitDataObjects();

			InitStackBars();
			InitMetricsLegend();
			InitSettingsLegend();

			if (Id == ResourceID.Memory)
			{
				InitMemoryMetricsLegend(); 
			}
		}

		/// <summary>
		/// Chooses the unit text from the Id: the CPU quantity or the memory quantity. For any
		/// other Id the unit stays null. The memory-only items are created just for Memory, and the
		/// shared items are created for every Id.
		/// </summary>
		private void InitDataObjects()
		{
			string unitString = null;
			if(Id.Equals(ResourceID.CPU))
			{
				unitString = Resource.GetString("VpxClient.Statistics.ResourcePanel.CPUQuantity");
			}
			else if ( Id.Equals(ResourceID.Memory) )
			{
				unitString = Resource.GetString("VpxClient.Statistics.ResourcePanel.MemoryQuantity");
				mStatDataPrivate = new StatisticData(StatsId.Private.ToString(), 0, Resource.GetString("VpxClient.Statistics.PrivateName"), unitString, ColorFor(StatsId.Private));
				mStatDataShared = new StatisticData(StatsId.Shared.ToString(), 0, Resource.GetString("VpxClient.Statistics.SharedName"), unitString, ColorFor(StatsId.Shared));
				mStatDataSwapped = new StatisticData(StatsId.Swapped.ToString(), 0, Resource.GetString("VpxClient.Statistics.SwappedName"), unitString, ColorFor(StatsId.Swapped));
				mStatDataCompressedMemory = new StatisticData(StatsId.CompressedMemory.ToString(), 0, Resource.GetString("VpxClient.Statistics.CompressedMemoryName"), unitString, ColorFor(StatsId.CompressedMemory));
				mStatDataBallooned = new StatisticData(StatsId.Ballooned.ToString(), 0, Resource.GetString("VpxClient.Statistics.BalloonedName"), unitString, ColorFor(StatsId.Ballooned));
				mStatDataOverheadReservation = new StatisticData(StatsId.OverheadReservation.ToString(), 0, Resource.GetString("VpxClient.Statistics.OverheadReservationName"), unitString, ColorFor(StatsId.OverheadReservation));
				mStatDataOverhead = new StatisticData(StatsId.OverheadConsumption.ToString(), 0, Resource.GetString("VpxClient.Statistics.OverheadConsumptionName"), unitString, ColorFor(StatsId.OverheadConsumption));
				mStatDataConfigured = new StatisticData(StatsId.Configured.ToString(), 0, Resource.GetString("VpxClient.Statistics.ConfiguredName"), unitString, ColorFor(StatsId.Configured));
				mStatDataActiveMemory = new StatisticData(StatsId.ActiveMemory.ToString(), 0, Resource.GetString("VpxClient.Statistics.ActiveMemoryName"), unitString, ColorFor(StatsId.ActiveMemory));
				mStatDataUnaccessed = new StatisticData(StatsId.Unaccessed.ToString(), 0, Resource.GetString("VpxClient.Statistics.UnaccessedName"), unitString, ColorFor(StatsId.Unaccessed));
			}

			mStatDataUsage = new StatisticData(StatsId.Usage.ToString(), 0, Resource.GetString("VpxClient.Statistics.UsageName"), unitString, ColorFor(StatsId.Usage));

			mStatDataDemand = new StatisticData(StatsId.Demand.ToString(), 0, Resource.GetString("VpxClient.Statistics.DemandName"), unitString, ColorFor(StatsId.Demand));

			// Limit, worst-case allocation and reservation are drawn as icon markers rather than
			// coloured bars. They are aligned left, middle and right, in that order.
			mStatDataLimit = new StatisticData(StatsId.Limit.ToString(), 0, Resource.GetString("VpxClient.Statistics.LimitName"), unitString, (System.Drawing.Bitmap)Resource.GetImage("icons/limit"),false, Alignment.LEFT);

			mStatDataWorstCaseAllocation = new StatisticData(StatsId.WorstCaseAllocation.ToString(), 0, Resource.GetString("VpxClient.Statistics.WorstCaseAllocationName"), unitString, (System.Drawing.Bitmap)Resource.GetImage("icons/entitlement"), true, Alignment.MIDDLE);
			// Hidden at first; SetValue shows it only after a value other than FloatUtils.INVALID
			// arrives.
			mStatDataWorstCaseAllocation.Visible = false;
			mStatDataReservation = new StatisticData(StatsId.Reservation.ToString(), 0, Resource.GetString("VpxClient.Statistics.ReservationName"), unitString, (System.Drawing.Bitmap)Resource.GetImage("icons/reservation"), false, Alignment.RIGHT);

			// The unit is empty because FormatSharesValue later writes the level name and the
			// share count into Unit.
			mStatDataShares = new StatisticData(StatsId.Shares.ToString(), 0, Resource.GetString("VpxClient.Statistics.SharesName"), "", ColorFor(StatsId.Shares));
			// Reuses the Configured id string, with a null value and white colour, so it draws as
			// an empty legend cell.
			mStatNone = new StatisticData(StatsId.Configured.ToString(), null, "", "", System.Drawing.Color.White);
		}
		/// <summary>
		/// When connected, the memory metrics legend is cleared and rebuilt to hold only active
		/// memory. When not connected, each graph gets a new stack, indexed by its current
		/// StacksCount so it follows the existing ones. The host graph gets overhead (memory) or
		/// demand (CPU), and the guest graph gets the six memory breakdown bars. The null checks
		/// cover the case where this runs before Id has built the controls.
		/// </summary>
		private void InitHostDependentControls()
		{
			if ( HostClientConnected )
			{
				if ( mMemoryMetricsLegend != null )
				{
					mMemoryMetricsLegend.ClearLegendData();
					mMemoryMetricsLegend.SetItemsPerRowAndColumn(1, 1);
					mMemoryMetricsLegend.AddColumnStyle(0, new ColumnStyle(SizeType.Percent, LEGEND_FIRST_COLUMN_PERCENT));
					mMemoryMetricsLegend.AddColumnStyle(1, new ColumnStyle(SizeType.Percent, LEGEND_SECOND_COLUMN_PERCENT));
					mMemoryMetricsLegend.AddItem(mStatDataActiveMemory, 0, 0);
				}
			}
			else
			{
				if (mHostGraph != null && mMetricsLegend != null)
				{
					int hostStackIndex = mHostGraph.StacksCount;
					if (Id.Equals(ResourceID.Memory))
					{
						mHostGraph.AddBar(hostStackIndex, mStatDataOverhead);
						// Placed beside usage, in the cell that InitMetricsLegend leaves free.
						mMetricsLegend.AddItem(mStatDataOverhead, 0, 1);
					}
					else if (Id.Equals(ResourceID.CPU))
					{
						mHostGraph.AddBar(hostStackIndex, mStatDataDemand);
						mMetricsLegend.AddItem(mStatDataDemand, 0, 1);
					}
				}
				if (mGuestGraph != null && Id.Equals(ResourceID.Memory))
				{
					int guestStackIndex = mGuestGraph.StacksCount;
					mGuestGraph.AddBar(guestStackIndex, mStatDataPrivate);
					mGuestGraph.AddBar(guestStackIndex, mStatDataShared);
					mGuestGraph.AddBar(guestStackIndex, mStatDataSwapped);
					mGuestGraph.AddBar(guestStackIndex, mStatDataCompressedMemory);
					mGuestGraph.AddBar(guestStackIndex, mStatDataBallooned);
					mGuestGraph.AddBar(guestStackIndex, mStatDataUnaccessed);
				}
			}
		}

		/// <summary>
		/// Stack 0 of the host graph always holds usage, with the three setting markers drawn over
		/// it. For memory, the guest graph starts with active memory on its own stack, and both
		/// graphs get their headers and memory units.
		/// </summary>
		protected void InitStackBars()
		{
			// add stack bar data
			mHostGraph.AddBar(0, mStatDataUsage);
			mHostGraph.AddMarker(mStatDataWorstCaseAllocation);
			mHostGraph.AddMarker(mStatDataLimit);
			mHostGraph.AddMarker(mStatDataReservation);

			if (Id.Equals(ResourceID.Memory))
			{
				string unitString = Resource.GetString("VpxClient.Statistics.ResourcePanel.MemoryQuantity");
				mHostGraph.Header = Resource.GetString("VpxClient.Statistics.ResourcePanel.HostMemoryLabel");
				mHostGraph.Unit = unitString;
			
				mGuestGraph.Header = Resource.GetString("VpxClient.Statistics.ResourcePanel.GuestMemoryLabel");
				mGuestGraph.Unit = unitString;
				int guestStackIndex = mGuestGraph.StacksCount;
				mGuestGraph.AddBar(guestStackIndex, mStatDataActiveMemory);
				}
			else if (Id.Equals(ResourceID.CPU))
			{
				mHostGraph.Header = Resource.GetString("VpxClient.Statistics.ResourcePanel.HostCPULabel");
				mHostGraph.Unit = Resource.GetString("VpxClient.Statistics.ResourcePanel.CPUQuantity");
			}
		}

		/// <summary>
		/// Each id is routed to SetValue, with two exceptions. OverheadReservation is first
		/// resolved against DrsOverheadLimit. Shares is formatted only when SharesLevel is also
		/// present and is otherwise ignored. The graphs and legends are redrawn only once, after
		/// all ids are applied.
		/// </summary>
		public void RefreshViewData(PropertiesDataObject updateObject)
		{
			float overheadValue, overheadReservationValue;
			float? limitValue;
			foreach (StatsId id in updateObject.GetIDs())
			{
				switch (id)
				{
					case StatsId.OverheadReservation:
						overheadValue = updateObject[StatsId.OverheadReservation];
						limitValue = null;
						if (updateObject.ContainsId(StatsId.DrsOverheadLimit))
						{
							limitValue = updateObject[StatsId.DrsOverheadLimit];	
						}
						// Example: an overhead of 120 with a limit of 80 stores 80. The same
						// overhead with a limit of -1, or with no limit id, stores 120.
						overheadReservationValue = GetMemoryOverhead(overheadValue, limitValue);
						SetValue(StatsId.OverheadReservation, overheadReservationValue);
						break;
					case StatsId.Shares:
						if (updateObject.ContainsId(StatsId.SharesLevel))
						{
							FormatSharesValue(updateObject[id], updateObject[StatsId.SharesLevel]);
						}
						break;
					default:
						SetValue(id, updateObject[id]);
						break;
				}
			}

			InvalidateControls();
		}

		/// <summary>
		/// Returns the limit when it is present and zero or more; otherwise it returns the raw
		/// overhead.
		/// </summary>
		private float GetMemoryOverhead(float memoryOverhead, float? overheadLimit)
		{
			if ( !overheadLimit.HasValue || (overheadLimit.Value < 0) )
			{
				return memoryOverhead;
			}
			else
			{
				return (overheadLimit.Value);
			}
		}

		/// <summary>
		/// Value is cleared so the legend shows only the Unit text. That text is the localized
		/// level name followed by the formatted share count. An unknown level adds no name, and an
		/// INVALID count adds no number. The level arrives as a float and is truncated to a long
		/// before it is matched against the SharesInfo.Level values.
		/// </summary>
		private void FormatSharesValue(float sharesValue, float floatSharesLevelId)
		{
			long sharesLevelId = (long)floatSharesLevelId;
			
			mStatDataShares.Value = null;
			string level = "";
			switch (sharesLevelId)
			{
				case ((int)Vmomi.SharesInfo.Level.custom):
					level = Resource.GetString("VpxClient.Statistics.ResourcePanel.SharesInfo.Level.Custom");
					break;
				case ((int)Vmomi.SharesInfo.Level.low):
					level = Resource.GetString("VpxClient.Statistics.ResourcePanel.SharesInfo.Level.Low");
					break;
				case ((int)Vmomi.SharesInfo.Level.normal):
					level = Resource.GetString("VpxClient.Statistics.ResourcePanel.SharesInfo.Level.Normal");
					break;
				case ((int)Vmomi.SharesInfo.Level.high):
					level = Resource.GetString("VpxClient.Statistics.ResourcePanel.SharesInfo.Level.High");
					break;					
			}

			string shares = "";
			if ( sharesValue != FloatUtils.INVALID ) 
			{
				shares = String.Format(Resource.GetString("VpxClient.Statistics.ResourcePanel.FormatedSharesString"), sharesValue);
			}
			mStatDataShares.Unit = level + shares;
		}

		/// <summary>
		/// Applies IsVMRelated to the guest graph, the memory legend and the configured and
		/// overhead-reservation items, but only while a host client is connected. A later SetValue
		/// for OverheadReservation sets that item's visibility again from its value.
		/// </summary>
		private void UpdateResourceDependantControls()
		{
			if ( !mHostClientConnected ) {
				return;
			}

			bool visible = mIsVMRelated;
			if( mGuestGraph != null )
			{
				mGuestGraph.Visible = visible;
			}
			if ( mMemoryMetricsLegend != null )
			{
				mMemoryMetricsLegend.Visible = visible;
			}
			if ( mStatDataConfigured != null )
			{
				mStatDataConfigured.Visible = visible;
			}
			if ( mStatDataOverheadReservation != null )
			{
				mStatDataOverheadReservation.Visible = visible;
			}
		}

		/// <summary>
		/// Copies one incoming value into the matching StatisticData item or graph bound. Ids with
		/// no case here are ignored.
		/// </summary>
		private void SetValue(StatsId id, float newValue)
		{
			string unitString;
			switch (id)
			{
				case StatsId.Usage:
					mStatDataUsage.Value = newValue;
					break;
				case StatsId.Demand:
					mStatDataDemand.Value = newValue;
					break;
				case StatsId.OverheadReservation:
					mStatDataOverheadReservation.Value = newValue;
					// The overhead reservation item is shown only when a real value arrives, and
					// hidden for FloatUtils.INVALID.
					if ( !( newValue.Equals(FloatUtils.INVALID) ))
					{
						mStatDataOverheadReservation.Visible = true;
					}
					else
					{
						mStatDataOverheadReservation.Visible = false;
					}
					break;
				case StatsId.OverheadConsumption:
					mStatDataOverhead.Value = newValue;
					break;
				case StatsId.Private:
					mStatDataPrivate.Value = newValue;
					break;
				case StatsId.Shared:
					mStatDataShared.Value = newValue;
					break;
				case StatsId.Swapped:
					mStatDataSwapped.Value = newValue;
					break;
				case StatsId.Ballooned:
					mStatDataBallooned.Value = newValue;
					break;
				case StatsId.Configured:
					mStatDataConfigured.Value = newValue;
					break;
				case StatsId.WorstCaseAllocation:
					mStatDataWorstCaseAllocation.Value = newValue;
					if ( !(newValue.Equals(FloatUtils.INVALID)) )
					{
						mStatDataWorstCaseAllocation.Visible = true;
					}
					else
					{
						mStatDataWorstCaseAllocation.Visible = false;
						// When the value is INVALID, the marker is hidden and added to the host
						// graph again.
						mHostGraph.AddMarker(mStatDataWorstCaseAllocation);
					}
					break;
				case StatsId.Reservation:
					mStatDataReservation.Value = newValue;
					break;
				case StatsId.Limit:
					// A limit of -1 means unlimited. In that case the value is cleared and the
					// localized unlimited text takes the unit's place; any other number gets the
					// unit that matches the Id.
					if (newValue != -1)
					{
						mStatDataLimit.Value = newValue;
						unitString = "";
						if ( Id.Equals(ResourceID.CPU) )
						{
							unitString = Resource.GetString("VpxClient.Statistics.ResourcePanel.CPUQuantity");
						}
						else if ( Id.Equals(ResourceID.Memory) )
						{
							unitString = Resource.GetString("VpxClient.Statistics.ResourcePanel.MemoryQuantity");
						}
						mStatDataLimit.Unit = unitString;
					}
					else
					{
						mStatDataLimit.Value = null;
						mStatDataLimit.Unit = Resource.GetString("VpxClient.Statistics.ResourcePanel.UnlimitedValue");
					}
					break;
				// Sets the top of the host graph's scale, which LayoutComponents starts at 100.
				case StatsId.HostMaximum:
					mHostGraph.Maximum = newValue;
					break;
				case StatsId.GuestMaximum:
					// Checked because only memory panels have a guest graph.
					if (mGuestGraph != null)
					{
						mGuestGraph.Maximum = newValue;
					}
					break;
				case StatsId.ActiveMemory:
					mStatDataActiveMemory.Value = newValue;
					break;
				case StatsId.CompressedMemory:
					mStatDataCompressedMemory.Value = newValue;
					break;
				case StatsId.Unaccessed:
					mStatDataUnaccessed.Value = newValue;
					break;
				default:
					break;
			}
		}

		/// <summary>
		/// Designer constructor: leaves Id as None, so no statistics controls exist until Id is
		/// assigned.
		/// </summary>
		public ResourcePanel()
			: base()
		{
			mId = ResourceID.None;
			InitializeComponent();
		}

		/// <summary>
		/// Builds the full panel straight away for the given resource.
		/// </summary>
		public ResourcePanel(ResourceID id)
			: base()
		{
			mId = id;
			InitializeComponent();
			InitBaseControls();
		}

		/// <summary>
		/// Turns the edit link on or off; the picture box beside it is not changed.
		/// </summary>
		public void EnableEditLink(bool enable)
		{
			mResourceEditLink.Enabled = enable;
		}

		/// <summary>
		/// Usage takes the first cell. The second cell is filled later by InitHostDependentControls
		/// with overhead or demand.
		/// </summary>
		private void InitMetricsLegend()
		{
			mMetricsLegend.SetItemsPerRowAndColumn(1, 2);
			mMetricsLegend.AddColumnStyle(0, new ColumnStyle(SizeType.Percent, LEGEND_FIRST_COLUMN_PERCENT));
			mMetricsLegend.AddColumnStyle(1, new ColumnStyle(SizeType.Percent, LEGEND_SECOND_COLUMN_PERCENT));
			mMetricsLegend.AddItem(mStatDataUsage, 0, 0);
		}

		/// <summary>
		/// All resources get reservation, shares, limit and worst-case allocation. Memory adds
		/// configured and overhead reservation, with mStatNone padding the remaining cell.
		/// </summary>
		private void InitSettingsLegend()
		{
			mSettingsLegend.HeaderText = Resource.GetString("VpxClient.Statistics.ResourcePanel.ResourceSettingsLabel");
			mSettingsLegend.SetItemsPerRowAndColumn(2, 4);
			mSettingsLegend.AddColumnStyle(0, new ColumnStyle(SizeType.Percent, LEGEND_FIRST_COLUMN_PERCENT));
			mSettingsLegend.AddColumnStyle(1, new ColumnStyle(SizeType.Percent, LEGEND_SECOND_COLUMN_PERCENT));
			mSettingsLegend.AddItem(mStatDataReservation, 0, 0);
			mSettingsLegend.AddItem(mStatDataShares, 1, 0);
			mSettingsLegend.AddItem(mStatDataLimit, 0, 1);
			mSettingsLegend.AddItem(mStatDataWorstCaseAllocation, 1, 1);

			if (Id == ResourceID.Memory)
			{
				mSettingsLegend.AddItem(mStatDataConfigured, 0, 2);
				mSettingsLegend.AddItem(mStatDataOverheadReservation, 1, 2);
				mSettingsLegend.AddItem(mStatNone, 0, 3);
			}
		}

		/// <summary>
		/// Lays out the seven memory breakdown items. InitHostDependentControls later replaces them
		/// with active memory alone when a host client connects.
		/// </summary>
		private void InitMemoryMetricsLegend()
		{
			mMemoryMetricsLegend.SetItemsPerRowAndColumn(2, 4);
			mMemoryMetricsLegend.AddColumnStyle(0, new ColumnStyle(SizeType.Percent, LEGEND_FIRST_COLUMN_PERCENT));
			mMemoryMetricsLegend.AddColumnStyle(1, new ColumnStyle(SizeType.Percent, LEGEND_SECOND_COLUMN_PERCENT));
			mMemoryMetricsLegend.AddItem(mStatDataPrivate, 0, 0);
			mMemoryMetricsLegend.AddItem(mStatDataBallooned, 1, 0);
			mMemoryMetricsLegend.AddItem(mStatDataShared, 0, 1);
			mMemoryMetricsLegend.AddItem(mStatDataUnaccessed, 1, 1);
			mMemoryMetricsLegend.AddItem(mStatDataSwapped, 0, 2);
			mMemoryMetricsLegend.AddItem(mStatDataCompressedMemory, 0, 3);
			mMemoryMetricsLegend.AddItem(mStatDataActiveMemory, 1, 2);
		}

		/// <summary>
		/// Clears the cached graph images so the graphs redraw, and invalidates the metrics and
		/// settings legends so they repaint.
		/// </summary>
		private void InvalidateControls()
		{
			mHostGraph.CleanGraphImage();
			mSettingsLegend.Invalidate();
			mMetricsLegend.Invalidate();
			if( mGuestGraph != null )
			{
				mGuestGraph.CleanGraphImage();
			}
		}

		/// <summary>
		/// Creates the graphs and legends and adds them to mResourceTableLayoutPanel, one row each.
		/// For memory the rows are: host graph 0, metrics legend 1, guest graph 2, memory legend 3
		/// and settings legend 4. Suspending layout batches all of these changes into a single
		/// layout pass.
		/// </summary>
		private void LayoutComponents()
		{
			// Stack Bar Graphs and Legend(s)
			mHostGraph = new StackBarGraph();
			mMetricsLegend = new Legend();
			mSettingsLegend = new Legend();
			mMemoryMetricsLegend = new Legend();

			// start layout control
			this.SuspendLayout();

			// mHostGraph
			this.mHostGraph.Size = STACK_BAR_GRAPH_SIZE;
			this.mHostGraph.Margin = new System.Windows.Forms.Padding(0);
			this.mHostGraph.Maximum = 100F;
			this.mHostGraph.Minimum = 0F;
			this.mHostGraph.Name = "mHostGraph";
			this.mHostGraph.TabIndex = 2;
			this.mResourceTableLayoutPanel.Controls.Add(this.mHostGraph, 0, mNextLayoutIndex++);

			// mMetricsLegend
			this.mMetricsLegend.Name = "mLegendPanel";
			this.mMetricsLegend.SetLegendSize(LEGEND_SIZE);
			this.mMetricsLegend.TabIndex = 3;
			this.mMetricsLegend.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
			this.mMetricsLegend.Margin = new System.Windows.Forms.Padding(LEFT_COMPONENTS_PADDING, 0, 0, 0);
			this.mResourceTableLayoutPanel.Controls.Add(this.mMetricsLegend, 0, mNextLayoutIndex++);
 
			if (Id == ResourceID.Memory)
			{
				// mGuestGraph
				this.mGuestGraph = new StackBarGraph();
				this.mGuestGraph.Margin = new System.Windows.Forms.Padding(0, 5, 0, 0);
				this.mGuestGraph.Maximum = 100F;
				this.mGuestGraph.Minimum = 0F;
				this.mGuestGraph.Name = "mGuestGraph";
				this.mGuestGraph.Size = STACK_BAR_GRAPH_SIZE;
				this.mGuestGraph.TabIndex = 4;
				this.mResourceTableLayoutPanel.Controls.Add(this.mGuestGraph, 0, mNextLayoutIndex++);

				// mMemoryMetricsLegend
				this.mMemoryMetricsLegend.Name = "mMemoryLegend";
				this.mMemoryMetricsLegend.SetLegendSize(LEGEND_SIZE);
				this.mMemoryMetricsLegend.TabIndex = 5;
				this.mMemoryMetricsLegend.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
				this.mMemoryMetricsLegend.Margin = new System.Windows.Forms.Padding(LEFT_COMPONENTS_PADDING, 0, 0, 0);
				this.mResourceTableLayoutPanel.Controls.Add(this.mMemoryMetricsLegend, 0, mNextLayoutIndex++);
			}
			else
			{
				// CPU skips the two memory rows, so its settings legend ends up in the same row as
				// on a memory panel.
				mNextLayoutIndex += 2;
			}

			// mSettingsLegend
			this.mSettingsLegend.Name = "mSettingsLegend";
			this.mSettingsLegend.SetLegendSize(LEGEND_SIZE);
			this.mSettingsLegend.AutoSize = true;
			this.mSettingsLegend.TabIndex = 5;
			this.mSettingsLegend.HeaderPadding = new System.Windows.Forms.Padding(0, 10, 0, 5);
			this.mSettingsLegend.Margin = new System.Windows.Forms.Padding(LEFT_COMPONENTS_PADDING, 0, 0, 0);
			this.mResourceTableLayoutPanel.Controls.Add(this.mSettingsLegend, 0, mNextLayoutIndex++);

			// end layout code
			string baseHeaderString = Resource.GetString("VpxClient.Statistics.ResourcePanel.BaseMemoryLabel");
			if (Id == ResourceID.CPU)
			{
				baseHeaderString = Resource.GetString("VpxClient.Statistics.ResourcePanel.BaseCPULabel");
			}

			// header
			this.mResourceSlidePanel.HeaderText = baseHeaderString;
			
			// localize links.
			this.mResourceHelpLink.Text = Resource.GetString("VpxClient.Statistics.ResourcePanel.HelpLink");
			this.mResourceEditLink.Text = Resource.GetString("VpxClient.Statistics.ResourcePanel.EditLink");
			this.mResourceEditLinkPictureBox.Image = Resource.GetImage("icons/edit");
			
			// end layout control
			this.ResumeLayout();
		}

		/// <summary>
		/// Zeroes every displayed value and clears the graph images. The memory-only items and the
		/// guest graph are reset only when the Id is Memory, because they are null otherwise.
		/// </summary>
		public void ResetResources()
		{
			this.mStatDataUsage.Value = 0;
			this.mStatDataDemand.Value = 0;
			this.mStatDataWorstCaseAllocation.Value = 0;
			this.mStatDataReservation.Value = 0;
			this.mStatDataShares.Value = 0;
			this.mStatDataLimit.Value = 0;

			if (Id.Equals(ResourceID.Memory))
			{
				this.mStatDataOverheadReservation.Value = 0;
				this.mStatDataOverhead.Value = 0;
				this.mStatDataPrivate.Value = 0;
				this.mStatDataShared.Value = 0;
				this.mStatDataSwapped.Value = 0;
				this.mStatDataCompressedMemory.Value = 0;
				this.mStatDataBallooned.Value = 0;
				this.mStatDataConfigured.Value = 0;
				this.mStatDataActiveMemory.Value = 0;
				this.mStatDataUnaccessed.Value = 0;

				this.mGuestGraph.CleanGraphImage();
			}
			this.mHostGraph.CleanGraphImage();
		}

		/// <summary>
		/// Raises OnEditAction only when a handler is attached.
		/// </summary>
		private void mEditLinkClicked(object sender, EventArgs e)
		{
			if (this.OnEditAction != null)
			{
				this.OnEditAction();
			}
		}
		/// <summary>
		/// Raises OnHelpAction with this panel as the sender, only when a handler is attached.
		/// </summary>
		private void mHelpLinkClicked(object sender, EventArgs e)
		{
			if (this.OnHelpAction != null)
			{
				this.OnHelpAction(this);
			}
		}

		/// <summary>
		/// Fixed palette for each statistic. The settings-type items (configured, reservations,
		/// shares, limit) are all white, and any id not listed also falls back to white.
		/// </summary>
		private static System.Drawing.Color ColorFor(StatsId id)
		{
			switch (id)
			{
				case StatsId.Usage: return System.Drawing.Color.FromArgb(156, 207, 255);
				case StatsId.Demand: return System.Drawing.Color.FromArgb(99, 154, 206); 
				case StatsId.OverheadConsumption: return System.Drawing.Color.FromArgb(154, 129, 186);
				case StatsId.Private: return System.Drawing.Color.FromArgb(8, 89, 41);
				case StatsId.Shared: return System.Drawing.Color.FromArgb(49, 190, 115);
				case StatsId.Swapped: return System.Drawing.Color.Red;
				case StatsId.Ballooned: return System.Drawing.Color.FromArgb(255, 207, 0);
				case StatsId.Configured: return System.Drawing.Color.White;
				case StatsId.OverheadReservation: return System.Drawing.Color.White;
				case StatsId.WorstCaseAllocation: return System.Drawing.Color.White;
				case StatsId.Reservation: return System.Drawing.Color.White;
				case StatsId.Shares: return System.Drawing.Color.White;
				case StatsId.Limit: return System.Drawing.Color.White;
				case StatsId.ActiveMemory: return System.Drawing.Color.FromArgb(173,173,3);
				case StatsId.Unaccessed: return System.Drawing.Color.FromArgb(165,165,165);
				case StatsId.None: return System.Drawing.Color.FromArgb(231, 231, 231);
				case StatsId.CompressedMemory: return System.Drawing.Color.FromArgb(0, 148, 255);
				default: return System.Drawing.Color.White;
			}
		}

		/// <summary>
		/// Releases the designer container before the base control disposes its child controls.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
        
        #region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ResourcePanel));
			this.mResourceSlidePanel = new SlidePanel();
			this.mResourceTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
			this.mEditAmdHelpTableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
			this.mResourceHelpLink = new LinkLabelEx();
			this.mResourceEditLink = new LinkLabelEx();
			this.mResourceEditLinkPictureBox = new System.Windows.Forms.PictureBox();
			this.mResourceSlidePanel.SuspendLayout();
			this.mResourceTableLayoutPanel.SuspendLayout();
			this.mEditAmdHelpTableLayoutPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.mResourceEditLinkPictureBox)).BeginInit();
			this.SuspendLayout();
			// 
			// mResourceSlidePanel
			// 
			resources.ApplyResources(this.mResourceSlidePanel, "mResourceSlidePanel");
			this.mResourceSlidePanel.BackColor = System.Drawing.Color.White;
			this.mResourceSlidePanel.Controls.Add(this.mResourceTableLayoutPanel);
			this.mResourceSlidePanel.HeaderLink = null;
			this.mResourceSlidePanel.HeaderText = null;
			this.mResourceSlidePanel.Name = "mResourceSlidePanel";
			this.mResourceSlidePanel.SlideDownOnCollapse = false;
			// 
			// mResourceTableLayoutPanel
			// 
			resources.ApplyResources(this.mResourceTableLayoutPanel, "mResourceTableLayoutPanel");
			this.mResourceTableLayoutPanel.Controls.Add(this.mEditAmdHelpTableLayoutPanel, 0, 5);
			this.mResourceTableLayoutPanel.Name = "mResourceTableLayoutPanel";
			// 
			// mEditAmdHelpTableLayoutPanel
			// 
			resources.ApplyResources(this.mEditAmdHelpTableLayoutPanel, "mEditAmdHelpTableLayoutPanel");
			this.mEditAmdHelpTableLayoutPanel.Controls.Add(this.mResourceHelpLink, 0, 0);
			this.mEditAmdHelpTableLayoutPanel.Controls.Add(this.mResourceEditLink, 2, 0);
			this.mEditAmdHelpTableLayoutPanel.Controls.Add(this.mResourceEditLinkPictureBox, 1, 0);
			this.mEditAmdHelpTableLayoutPanel.Name = "mEditAmdHelpTableLayoutPanel";
			// 
			// mResourceHelpLink
			// 
			resources.ApplyResources(this.mResourceHelpLink, "mResourceHelpLink");
			this.mResourceHelpLink.Name = "mResourceHelpLink";
			this.mResourceHelpLink.TabStop = true;
			this.mResourceHelpLink.Click += new EventHandler(this.mHelpLinkClicked);
			// 
			// mResourceEditLink
			// 
			resources.ApplyResources(this.mResourceEditLink, "mResourceEditLink");
			this.mResourceEditLink.Name = "mResourceEditLink";
			this.mResourceEditLink.TabStop = true;
			this.mResourceEditLink.Click += new EventHandler(this.mEditLinkClicked);
			// 
			// mResourceEditLinkPictureBox
			// 
			resources.ApplyResources(this.mResourceEditLinkPictureBox, "mResourceEditLinkPictureBox");
			this.mResourceEditLinkPictureBox.Name = "mResourceEditLinkPictureBox";
			this.mResourceEditLinkPictureBox.TabStop = false;
			// 
			// ResourcePanel
			// 
			this.BackColor = System.Drawing.Color.White;
			this.Controls.Add(this.mResourceSlidePanel);
			resources.ApplyResources(this, "$this");
			this.Name = "ResourcePanel";
			this.mResourceSlidePanel.ResumeLayout(false);
			this.mResourceTableLayoutPanel.ResumeLayout(false);
			this.mResourceTableLayoutPanel.PerformLayout();
			this.mEditAmdHelpTableLayoutPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.mResourceEditLinkPictureBox)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Designer component container that Dispose releases when it is not null.
		/// </summary>
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Collapsible panel that holds the table layout; LayoutComponents sets its header text
		/// from the Id.
		/// </summary>
		private SlidePanel mResourceSlidePanel;
		/// <summary>
		/// Receives the graphs and legends in rows from mNextLayoutIndex; row 5 holds the edit and
		/// help link panel.
		/// </summary>
		private System.Windows.Forms.TableLayoutPanel mResourceTableLayoutPanel;
		private System.Windows.Forms.TableLayoutPanel mEditAmdHelpTableLayoutPanel;
		private LinkLabelEx mResourceHelpLink;
		/// <summary>
		/// Its click handler raises OnEditAction, and EnableEditLink turns it on or off.
		/// </summary>
		private LinkLabelEx mResourceEditLink;
		private System.Windows.Forms.PictureBox mResourceEditLinkPictureBox;

	}
}
