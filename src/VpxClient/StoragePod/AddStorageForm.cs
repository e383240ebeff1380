/*
 * Shows a dialog that lists datastores from the storage pod's datacenter that are not yet in the
 * pod, and moves the checked ones into the pod. The constructor starts an asynchronous
 * property-collector request for each datastore's summary and host mounts. Its callback fills
 * mHashDatastoreInfo, drops pod members and datastores with an empty connection status, then
 * fetches capability labels before filling the list view. mHashDatastoreInfo is shared state:
 * GetAllHostMount reads it to collect the hosts of the pod's current datastores, and each
 * candidate's status is derived against those hosts. OK starts a MoveInto task and closes the
 * form, and NewStorageAdded is raised later if the task succeeds.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using vimVmomi = Vmomi;
using System.Windows.Forms;
using System.ComponentModel;
using VpxClientCommon;
using VpxClientCommon.Util;
using EvteTo.CustomControls.GridViewEx.Data;
using VpxClient.Common.Localization;

using QuabeVia;
using QuabeVia.Utils;
using static Vmomi.Core.PropertyCollector;

using VpxClient.StoragePBM;

namespace VpxClient.StoragePod {
	public class AddStorageForm : Form {
		#region Designer generated Member Variable

		/// <summary>
		/// Container for designer components, released in Dispose.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private DatastoresListViewEx mDatastoresListViewEx;
		private System.Windows.Forms.Label mAvailableDatastoresLabel;
		private System.Windows.Forms.Label mSelectDatastoresLabel;
		private System.Windows.Forms.Button mButtonHelp;
		private System.Windows.Forms.Button mCancelBtn;
		private System.Windows.Forms.Button mOkBtn;
		private System.Windows.Forms.Label mSelectDatastoresTextlabel;
		private System.Windows.Forms.Panel mSelectdatastoresPanel;
		private System.Windows.Forms.Panel mSelectDatastoreTextPanel;
		private System.Windows.Forms.Panel mAvailableDatastorePanel;
		private System.Windows.Forms.Panel mDatastoreListPanel;
		private System.Windows.Forms.Panel mButtonsPanel;

		#endregion

		#region Fields

		/// <summary>
		/// Pod that receives the datastores; when it is null, no retrieval starts and the list
		/// stays in its loading state.
		/// </summary>
		Vmomi.StoragePod mStoragePod = null;
		/// <summary>
		/// Keys are Vmomi.Datastore objects and values are DatastoreInfo; filled by
		/// OnRetrieveContents and read by PopulateDatastoreList and GetAllHostMount.
		/// </summary>
		Hashtable mHashDatastoreInfo = null;
		/// <summary>
		/// Hosts that mount any datastore already in the pod, recomputed on each populate.
		/// </summary>
		Vmomi.HostSystemArray mHosts = null;

		/// <summary>
		/// Raised only after the MoveInto task completes without error; callers subscribe to this
		/// public field directly.
		/// </summary>
		public EventHandler NewStorageAdded = null;

		#endregion

		#region Constructor/destructor

		// Constructor
		public AddStorageForm( Vmomi.StoragePod pod ) {
			InitializeComponent();
			
			this.Text = Resource.GetString("AddStorageForm.Title");
			mStoragePod = pod;
			// Stays true until the retrieval callback runs.
			mDatastoresListViewEx.Loading = true;
			mHashDatastoreInfo = new Hashtable();
			// Runs after the pod and table are set, because the callback reads the pod and writes
			// to the table.
			this.CreateDatastoreFilter();
		}

		// Local function to retrieve the summary and host mounts of all datastores in the pod's datacenter
		private void CreateDatastoreFilter() {
			if( mStoragePod != null ) {
				Vmomi.Datacenter datacenter  = mStoragePod.Service.Inventory.DatacenterFor[ mStoragePod ];
				Vmomi.Core.PropertyCollector.FilterSpec filterSpec = FilterSpec.NewInstance();
				Vmomi.Core.PropertyCollector.ObjectSpec objSpec = ObjectSpec.NewInstance();
				objSpec.Obj = datacenter;
				// Traverses from the datacenter along its Datastore property, so the result
				// includes the datacenter's datastores; any non-datastore objects are skipped in
				// the callback.
				Vmomi.Core.PropertyCollector.TraversalSpec traversalSpec = TraversalSpec.NewInstance();
				traversalSpec.Type = typeof( Vmomi.Datacenter );
				traversalSpec.Path = VmomiSupport.MetaTypes.Vmomi.Datacenter.PropertyPath.Datastore;
				objSpec.SelectSet.Append( traversalSpec );
				// Only Summary and Host are requested, the two fields DatastoreInfo keeps.
				Vmomi.Core.PropertyCollector.PropertySpecArray pathSet = PropertyCollectorOps.ToPropSpecs(
					new QuabeVia.PropertyPath[] {
						VmomiSupport.MetaTypes.Vmomi.Datastore.PropertyPath.Summary_,
						VmomiSupport.MetaTypes.Vmomi.Datastore.PropertyPath.Host
					});
				filterSpec.ObjectSet.Append( objSpec );
				filterSpec.PropSet = pathSet;
				FilterSpecArray filterSpecs = new FilterSpecArray();
				filterSpecs.Append( filterSpec );
				// Asynchronous; OnRetrieveContents receives the result or the error.
				datacenter.Service.UpdatesManager.PropertyCollector.RetrieveContents( filterSpecs, OnRetrieveContents );
			}
		}

		// Local function to process the contents retrieved from the datacenter & fill
		// mHashDatastoreInfo with the summary and host mounts of each datastore
		private void OnRetrieveContents( MethodInvocation method ) {
			// Cleared first so that the error and empty-result returns below also leave the
			// loading state.
			mDatastoresListViewEx.Loading = false;
			if( method.Error != null ) {
				Dialogs.ShowException( method.Error );
				return;
			}
			Vmomi.Core.PropertyCollector.ObjectContentArray oca =
				method.ReturnValue as Vmomi.Core.PropertyCollector.ObjectContentArray;
			// A null result leaves the list empty.
			if( oca == null ) {
				return;
			}
			foreach( Vmomi.Core.PropertyCollector.ObjectContent objContent in oca ) {
				Vmomi.Datastore datastore = objContent.Obj as Vmomi.Datastore;
				if( datastore != null ) {
					// Reuses an existing entry, so properties for the same datastore from several
					// ObjectContent entries merge into one DatastoreInfo.
					DatastoreInfo datastoreInfo = (DatastoreInfo) mHashDatastoreInfo[datastore];
					if( datastoreInfo == null ) {
						datastoreInfo = new DatastoreInfo();
						mHashDatastoreInfo[datastore] = datastoreInfo;
					}
					foreach( Vmomi.DynamicProperty dynProp in objContent.PropSet ) {
						// Null values are skipped and the field stays null; a datastore without a
						// summary is later left out of the list.
						if( dynProp.Val != null ) {
							if( dynProp.Name == VmomiSupport.MetaTypes.Vmomi.Datastore.PropertyPath.Summary_ ) {
								datastoreInfo.summary = dynProp.Val as Vmomi.Datastore.Summary;
							} else if( dynProp.Name == VmomiSupport.MetaTypes.Vmomi.Datastore.PropertyPath.Host ) {
								Vmomi.Datastore.HostMountArray hostMountArray = dynProp.Val as Vmomi.Datastore.HostMountArray;
								datastoreInfo.hostMount = hostMountArray;
							}
						}
					}
				}
			}
			PopulateDatastoreList();
		}

		// Here, populate the list view with those datastore entities which are not part of the pod !
		private void PopulateDatastoreList() {
			string strConnectionState = string.Empty;
			List<DatastoresListViewEx.DatastoreListViewData> list = 
				new List<DatastoresListViewEx.DatastoreListViewData>();

			// Current pod members, used to exclude datastores already in the pod.
			Vmomi.ManagedEntityArray meArray = mStoragePod.GetChildEntity();
			// Must run after the table is filled, since it reads host mounts from it.
			mHosts = GetAllHostMount();
			foreach( Vmomi.Datastore datastore in mHashDatastoreInfo.Keys ) {
				DatastoreInfo datastoreInfo = (DatastoreInfo) mHashDatastoreInfo[datastore];
				ArrayObject hostMountInfo = Util.ConvertToHostSystemArray( datastoreInfo.hostMount );
				// An empty status string drops the datastore from the list.
				strConnectionState = Util.GetDatastoreConnectionStatus( hostMountInfo, mHosts );
				if( datastoreInfo.summary != null && strConnectionState != string.Empty ) {
					if( !meArray.Contains( datastore ) ) { 
						DatastoresListViewEx.DatastoreListViewData data = new DatastoresListViewEx.DatastoreListViewData();
						data.Datastore = datastore;
						data.DatastoreName = datastoreInfo.summary.Name;
						data.Capacity = datastoreInfo.summary.Capacity;
						data.FreeSpace = datastoreInfo.summary.FreeSpace;
						data.Accessible = datastoreInfo.summary.Accessible;
						data.ConnectionStatus = strConnectionState;
						// Placeholder labels that remain unless the capability lookup supplies a
						// label.
						data.SystemCapabilityLabel = Resource.GetString("vpxClient.NA");
						data.CustomCapabilityLabel = Resource.GetString("vpxClient.NA");
						data.Type = datastoreInfo.summary.Type;
						list.Add( data );
					}
				}
			}
			RetrieveDatastoreCapabilityInfos( list );
		}	

		// Add capability info to the datastores to be added to the pod and refresh the UI:
		private void RetrieveDatastoreCapabilityInfos(
				List<DatastoresListViewEx.DatastoreListViewData> list ) {
			// Only accessible datastores are queried; inaccessible ones keep the N/A labels.
			List<Vmomi.Datastore> resultList = new List<Vmomi.Datastore>();
			foreach( DatastoresListViewEx.DatastoreListViewData item in list ) {
				if( item.Accessible ) {
					resultList.Add( item.Datastore );
				}
			}
			StoragePbmUtil.RetrieveDatastoreCapabilityInfo( 
				VpxClient.Common.Globals.TheApp.VimContext.Service, resultList,
				delegate( Map<Vmomi.Datastore, StoragePbmUtil.CapabilityInfoPair> result ) {
					// A null or empty result still fills the list, with N/A labels everywhere.
					if( result != null && result.Count > 0 ) {
						foreach( DatastoresListViewEx.DatastoreListViewData item in list ) {
							Vmomi.Datastore datastore = item.Datastore;
							if( result.ContainsKey( datastore ) && result[datastore] != null ) {
								StoragePbmUtil.CapabilityInfoPair pair = result[datastore];
								if( pair.SystemLabelInfo != null ) {
									item.SystemCapabilityLabel = pair.SystemLabelInfo.Label;
								}
								if( pair.CustomLabelInfo != null ) {
									item.CustomCapabilityLabel = pair.CustomLabelInfo.Label;
								}
							}
						}
					}
					// The list view is filled only here, inside the capability callback, after the
					// labels are applied.
					mDatastoresListViewEx.PopulateListViewEx( list );
				} );
		}

		// Local function to get a list of all hosts mounting the pod's datastores
		private Vmomi.HostSystemArray GetAllHostMount() {
			// Duplicates are skipped: two pod datastores both mounted on host H yield H once.
			Vmomi.HostSystemArray hostSystemArray = new Vmomi.HostSystemArray();
			Vmomi.ManagedEntityArray meArray = mStoragePod.GetChildEntity();
			foreach( Vmomi.Datastore datastore in meArray ) {
				// Pod datastores absent from the retrieved table contribute no hosts.
				if( mHashDatastoreInfo.ContainsKey( datastore ) ) {
					DatastoreInfo dsInfo = (DatastoreInfo) mHashDatastoreInfo[datastore];
					if( dsInfo != null ) {
						if( dsInfo.hostMount != null ) {
							foreach( Vmomi.Datastore.HostMount mountInfo in dsInfo.hostMount ) {
								if( !hostSystemArray.Contains( mountInfo.Key ) ) {
									hostSystemArray.Append( mountInfo.Key );
								}
							}
						}
					}
				}
			}
			return hostSystemArray;
		}		

		#endregion


		#region UI events, and local functions to enable ok button, Ok handling

		// Local function to enable the ok button on selection
		private void EnableOKButton() {
			Vmomi.ManagedEntityArray meArray = mDatastoresListViewEx.GetSelectedDatastores();
			// OK is enabled only when at least one datastore is selected.
			mOkBtn.Enabled = ( ( meArray != null ) && ( meArray.Count != 0 ) );
		}			

		// Local function to handle move into completion
		private void OnMoveDatastoreComplete( TaskMonitor tm ) {
			if( tm == null ) {
				return;
			}
			Vmomi.TaskInfo taskInfo = tm.TaskInfo;
			if( taskInfo == null ) {
				return;
			}
			// On a task error, the error is shown and NewStorageAdded is not raised.
			if( taskInfo.Error != null ) {
				Dialogs.ShowTaskError( taskInfo );
				return;
			}
			if( NewStorageAdded != null ) {
				NewStorageAdded( this, EventArgs.Empty );
			}
		}		

		private void OnOkBtn_Click( object sender, EventArgs e ) {
			try {
				Vmomi.ManagedEntityArray meArray = mDatastoresListViewEx.GetSelectedDatastores();
				// MoveInto receives all selected datastores in one call; completion is reported to
				// OnMoveDatastoreComplete by the task monitor.
				Vmomi.Task task = mStoragePod.MoveInto( meArray );
				TaskMonitor.Watch( task, OnMoveDatastoreComplete );
			} catch( Exception ex ) {
				Dialogs.ShowException( ex );
			}
			// Closes whether or not the call threw, so the completion callback runs after the form
			// is closed.
			this.Close();
		}

		private void OnCancelBtn_Click( object sender, EventArgs e ) {
			this.Close();
		}
		
		private void OnHelpBtn_Click( object sender, EventArgs e ) {
			VmHelp.ShowHTMLHelp( "IDH_POD_ADD_STOR" );
		}	

		// Event handler to handle the check box state changed on the Data Store List View Ex
		private void DatastoreCheckBoxStateChanged( object sender, 
				EvteTo.CustomControls.CheckBoxStateChangedEventArgs e ) {
			// Recomputes the OK button state on every check box change.
			EnableOKButton();
		}
		
		/// <summary>
		/// Disposes designer components before the base form.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			if( disposing && components != null ) {
				components.Dispose();
			}
			base.Dispose( disposing );
		}			

		#endregion			
				
			

		#region Component Initialization Code

		/// <summary>
		/// Per-datastore cache of the two retrieved properties; either field may stay null if the
		/// value was absent.
		/// </summary>
		public class DatastoreInfo {
			public Vmomi.Datastore.HostMountArray hostMount = null;
			public Vmomi.Datastore.Summary summary = null;
		}
		
		/// <summary>
		/// Designer layout; also wires the list view's check box event and the button click
		/// handlers.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddStorageForm));
			this.mDatastoresListViewEx = new VpxClient.StoragePod.DatastoresListViewEx();
			this.mAvailableDatastoresLabel = new System.Windows.Forms.Label();
			this.mSelectDatastoresLabel = new System.Windows.Forms.Label();
			this.mButtonHelp = new System.Windows.Forms.Button();
			this.mCancelBtn = new System.Windows.Forms.Button();
			this.mOkBtn = new System.Windows.Forms.Button();
			this.mSelectDatastoresTextlabel = new System.Windows.Forms.Label();
			this.mSelectdatastoresPanel = new System.Windows.Forms.Panel();
			this.mSelectDatastoreTextPanel = new System.Windows.Forms.Panel();
			this.mAvailableDatastorePanel = new System.Windows.Forms.Panel();
			this.mDatastoreListPanel = new System.Windows.Forms.Panel();
			this.mButtonsPanel = new System.Windows.Forms.Panel();
			this.mSelectdatastoresPanel.SuspendLayout();
			this.mSelectDatastoreTextPanel.SuspendLayout();
			this.mAvailableDatastorePanel.SuspendLayout();
			this.mDatastoreListPanel.SuspendLayout();
			this.mButtonsPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// mDatastoresListViewEx
			// 
			this.mDatastoresListViewEx.AllowColumnReorder = true;
			this.mDatastoresListViewEx.AlwaysFireBeforeAfterSelectEvent = false;
			resources.ApplyResources(this.mDatastoresListViewEx, "mDatastoresListViewEx");
			this.mDatastoresListViewEx.AntiAliasedText = false;
			this.mDatastoresListViewEx.ApplyMultiSelectionChanges = false;
			this.mDatastoresListViewEx.AutoResizeVertical = false;
			this.mDatastoresListViewEx.AutoSizeColumn = false;
			this.mDatastoresListViewEx.AutoSizeLastCol = false;
			this.mDatastoresListViewEx.CacheFilteredItems = true;
			this.mDatastoresListViewEx.CanSelectColumn = true;
			this.mDatastoresListViewEx.CanSelectSubItem = true;
			this.mDatastoresListViewEx.CanShowHeaderContextMenu = true;
			this.mDatastoresListViewEx.CategoryFont = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.mDatastoresListViewEx.CenterDraw = true;
			this.mDatastoresListViewEx.ChangeSelectionOnRightClick = true;
			this.mDatastoresListViewEx.CollapseExpandColumn = null;
			this.mDatastoresListViewEx.ComboBoxAutoSuggest = false;
			this.mDatastoresListViewEx.DefaultFilterColumns = null;
			this.mDatastoresListViewEx.DefaultImageColumn = 0;
			this.mDatastoresListViewEx.DefaultImageColumnIndex = -1;
			this.mDatastoresListViewEx.DefaultInlineEditColumnIndex = -1;
			this.mDatastoresListViewEx.DefaultShowFiltering = true;
			this.mDatastoresListViewEx.DesignProp = true;
			this.mDatastoresListViewEx.DisplayMessage = "";
			this.mDatastoresListViewEx.DoubleBuffer = true;
			this.mDatastoresListViewEx.DrawGrid = false;
			this.mDatastoresListViewEx.EnableClipboardCopying = true;
			this.mDatastoresListViewEx.EnableContextMenu = true;
			this.mDatastoresListViewEx.EnableDelete = false;
			this.mDatastoresListViewEx.EnableDrag = true;
			this.mDatastoresListViewEx.EnableRename = true;
			this.mDatastoresListViewEx.EnableSetRedraw = true;
			this.mDatastoresListViewEx.EnableShowInView = false;
			this.mDatastoresListViewEx.EnableShowInViewColor = false;
			this.mDatastoresListViewEx.EnableSubitemSelection = false;
			this.mDatastoresListViewEx.EndDrag = false;
			this.mDatastoresListViewEx.EndTrack = false;
			this.mDatastoresListViewEx.EscapeEdit = false;
			this.mDatastoresListViewEx.FullRowSelect = true;
			this.mDatastoresListViewEx.HasEmbeddedControls = false;
			this.mDatastoresListViewEx.HasFilterControl = true;
			this.mDatastoresListViewEx.HeaderColumnsWidthProp = "";
			this.mDatastoresListViewEx.HeaderControlHeight = 47;
			this.mDatastoresListViewEx.HeaderControlIntegral = 1;
			this.mDatastoresListViewEx.HeaderDrawStyle = EvteTo.CustomControls.HeaderDrawStyle.None;
			this.mDatastoresListViewEx.InitialExpandState = true;
			this.mDatastoresListViewEx.InsertItems = false;
			this.mDatastoresListViewEx.IntegralHeight = false;
			this.mDatastoresListViewEx.ItemHeight = 17;
			this.mDatastoresListViewEx.Loading = true;
			this.mDatastoresListViewEx.MatrixView = false;
			this.mDatastoresListViewEx.MaxLengthInlineEditing = 80;
			this.mDatastoresListViewEx.Name = "mDatastoresListViewEx";
			this.mDatastoresListViewEx.PropagateCheckboxStates = true;
			this.mDatastoresListViewEx.RemoveSelectionOnClick = true;
			this.mDatastoresListViewEx.RemovingItems = false;
			this.mDatastoresListViewEx.SavePropWhenDestroyed = false;
			this.mDatastoresListViewEx.SavePropWhenModified = true;
			this.mDatastoresListViewEx.ShowLines = false;
			this.mDatastoresListViewEx.SingleSelect = true;
			this.mDatastoresListViewEx.SortedColumnProp = "";
			this.mDatastoresListViewEx.SubitemSelectionIndex = -1;
			this.mDatastoresListViewEx.TopLevelContextMenu = true;
			this.mDatastoresListViewEx.UseCompatibleStateImageBehavior = false;
			this.mDatastoresListViewEx.UseDefaultLinkColor = true;
			this.mDatastoresListViewEx.UseHeaderFont = true;
			this.mDatastoresListViewEx.UseInitialExpandState = true;
			this.mDatastoresListViewEx.View = System.Windows.Forms.View.Details;
			this.mDatastoresListViewEx.DatastoreCheckBoxStateChanged += new VpxClient.StoragePod.DatastoresListViewEx.DatastoreCheckBoxStateChangedHandler(this.DatastoreCheckBoxStateChanged);
			// 
			// mAvailableDatastoresLabel
			// 
			resources.ApplyResources(this.mAvailableDatastoresLabel, "mAvailableDatastoresLabel");
			this.mAvailableDatastoresLabel.Name = "mAvailableDatastoresLabel";
			// 
			// mSelectDatastoresLabel
			// 
			resources.ApplyResources(this.mSelectDatastoresLabel, "mSelectDatastoresLabel");
			this.mSelectDatastoresLabel.Name = "mSelectDatastoresLabel";
			// 
			// mButtonHelp
			// 
			resources.ApplyResources(this.mButtonHelp, "mButtonHelp");
			this.mButtonHelp.Name = "mButtonHelp";
			this.mButtonHelp.Click += new System.EventHandler(this.OnHelpBtn_Click);
			// 
			// mCancelBtn
			// 
			resources.ApplyResources(this.mCancelBtn, "mCancelBtn");
			this.mCancelBtn.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.mCancelBtn.Name = "mCancelBtn";
			this.mCancelBtn.Click += new System.EventHandler(this.OnCancelBtn_Click);
			// 
			// mOkBtn
			// 
			resources.ApplyResources(this.mOkBtn, "mOkBtn");
			this.mOkBtn.Name = "mOkBtn";
			this.mOkBtn.Click += new System.EventHandler(this.OnOkBtn_Click);
			// 
			// mSelectDatastoresTextlabel
			// 
			resources.ApplyResources(this.mSelectDatastoresTextlabel, "mSelectDatastoresTextlabel");
			this.mSelectDatastoresTextlabel.Name = "mSelectDatastoresTextlabel";
			// 
			// mSelectdatastoresPanel
			// 
			this.mSelectdatastoresPanel.Controls.Add(this.mSelectDatastoresLabel);
			resources.ApplyResources(this.mSelectdatastoresPanel, "mSelectdatastoresPanel");
			this.mSelectdatastoresPanel.Name = "mSelectdatastoresPanel";
			// 
			// mSelectDatastoreTextPanel
			// 
			this.mSelectDatastoreTextPanel.Controls.Add(this.mSelectDatastoresTextlabel);
			resources.ApplyResources(this.mSelectDatastoreTextPanel, "mSelectDatastoreTextPanel");
			this.mSelectDatastoreTextPanel.Name = "mSelectDatastoreTextPanel";
			// 
			// mAvailableDatastorePanel
			// 
			this.mAvailableDatastorePanel.Controls.Add(this.mAvailableDatastoresLabel);
			resources.ApplyResources(this.mAvailableDatastorePanel, "mAvailableDatastorePanel");
			this.mAvailableDatastorePanel.Name = "mAvailableDatastorePanel";
			// 
			// mDatastoreListPanel
			// 
			this.mDatastoreListPanel.Controls.Add(this.mDatastoresListViewEx);
			resources.ApplyResources(this.mDatastoreListPanel, "mDatastoreListPanel");
			this.mDatastoreListPanel.Name = "mDatastoreListPanel";
			// 
			// mButtonsPanel
			// 
			this.mButtonsPanel.Controls.Add(this.mButtonHelp);
			this.mButtonsPanel.Controls.Add(this.mOkBtn);
			this.mButtonsPanel.Controls.Add(this.mCancelBtn);
			resources.ApplyResources(this.mButtonsPanel, "mButtonsPanel");
			this.mButtonsPanel.Name = "mButtonsPanel";
			// 
			// AddStorageForm
			// 
			resources.ApplyResources(this, "$this");
			this.Controls.Add(this.mButtonsPanel);
			this.Controls.Add(this.mDatastoreListPanel);
			this.Controls.Add(this.mAvailableDatastorePanel);
			this.Controls.Add(this.mSelectDatastoreTextPanel);
			this.Controls.Add(this.mSelectdatastoresPanel);
			this.Name = "AddStorageForm";
			this.mSelectdatastoresPanel.ResumeLayout(false);
			this.mSelectdatastoresPanel.PerformLayout();
			this.mSelectDatastoreTextPanel.ResumeLayout(false);
			this.mAvailableDatastorePanel.ResumeLayout(false);
			this.mAvailableDatastorePanel.PerformLayout();
			this.mDatastoreListPanel.ResumeLayout(false);
			this.mButtonsPanel.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
