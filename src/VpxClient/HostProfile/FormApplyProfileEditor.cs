using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Reflection;
using System.Threading;
using System.Drawing;
using System.Windows.Forms;
using EvteTo.CustomControls;
using Vmomi;
using Vmomi.Profile;
using Vmomi.Profile.Host;
using VpxClient.Common.Localization;
using VpxClient.Common.Util;
using VpxClient.HostConfig;
using VpxClientCommon.Util;
using VpxClientCommon;
using QuabeVia;
using QuabeVia.Utils;

namespace VpxClient.HostProfile {
    public partial class FormApplyProfileEditor : Form
    {
       /// <summary>
       /// Chooses the flow for the whole dialog: EditProfile keeps the compliance tab, the context
       /// menu and the editable name fields, while ApplyProfile and UpdateAnswerFile remove the
       /// compliance tab and turn the form into a page-by-page wizard over deferred parameters.
       /// </summary>
       public enum DialogMode {
         EditProfile,
         ApplyProfile,
         UpdateAnswerFile
      };

      /// <summary>
      /// These delegates wrap UI-thread methods so worker threads can run them through
      /// Control.Invoke, which blocks the worker until the UI thread has finished the call.
      /// </summary>
      private delegate void DoInvoke();
      private delegate void DoPostError(string error);
      private delegate void DoPostExecuteResult(ExecuteResult exRes);
      private delegate void DoPostForTaskList(Vmomi.Host.ConfigSpec cfgSpec);
      private delegate void Iterate(int i);
      private delegate void UseItemOnPost(ListViewItem item);

      /// <summary>
      /// The numeric values must follow the order in which the constructor adds images to
      /// mProfileColumn (host profile, policy, inheritance, folder), because GetImageIndex casts
      /// them straight to image indexes 0 through 3.
      /// </summary>
      private enum ProfileImages {
         Profile,
         Policy,
         PolicyOption,
         Folder
      }

      #region members
      /// <summary>
      /// Set once in the constructor and read by almost every method to branch between the edit,
      /// apply and answer-file flows.
      /// </summary>
      private DialogMode mMode;
      /// <summary>
      /// Each metadata thread appends its exception under a lock on this list; after all threads
      /// are joined only the first entry is rethrown, so later errors are dropped.
      /// </summary>
      private List<Exception> mInitializationErrors = new List<Exception>();
      
      private Vmomi.Profile.Host.ProfileManager  mProfileManager;
      private Vmomi.Profile.ComplianceManager  mComplianceManager;
      /// <summary>
      /// Catalog used to turn message keys and prefixes into localized labels and summaries
      /// throughout the dialog.
      /// </summary>
      QuabeVia.CatalogManager mCatalogManager;

      private Vmomi.Profile.Host.HostProfile mHostProfile;
      /// <summary>
      /// Working copy of the profile name; AdjustProfileName updates it from the text box and
      /// UpdateProfile sends it to the server.
      /// </summary>
      private string mProfileName;
      /// <summary>
      /// Keyed by ProfileTypeName for generic profile types and by the full type name otherwise;
      /// BuildTree and TreeBuilder look names up with keys built the same way.
      /// </summary>
      private Dictionary<string, ProfileMetadata> mProfileMetadataMap;
      /// <summary>
      /// Keyed by policy id; AddOtherItemPropertiesIfAny reads it with the indexer, so every policy
      /// in the profile must have an entry or the lookup throws.
      /// </summary>
      private Dictionary<string, PolicyMetadata> mPolicyMetadataMap;
      /// <summary>
      /// Filled only in edit mode and read by PopulateComplianceTab for simple expressions.
      /// </summary>
      private Dictionary<string, ExpressionMetadata> mExpressionMetadataMap;
      /// <summary>
      /// Maps a property path string to the list row for that profile; deferred parameters locate
      /// their rows through their InputPath.ProfilePath.Value.
      /// </summary>
      private Dictionary<string, ListViewItem> mPropertyPathMapToItem;
      /// <summary>
      /// Reverse of mPropertyPathMapToItem, used to build compliance locator keys and to match
      /// deferred parameters back to rows.
      /// </summary>
      private Dictionary<ListViewItem, PropertyPath> mItemMapToPropertyPath;
      /// <summary>
      /// Child row to parent row; the root row has no entry, which is how the ancestor walks and
      /// the control-panel recursion detect the top of the tree.
      /// </summary>
      private Dictionary<ListViewItem, ListViewItem> mChildParentMap;
      /// <summary>
      /// Result of executing the profile against the host with no parameters, fetched during
      /// initialization in the apply and answer-file modes to learn which inputs are required.
      /// </summary>
      private ExecuteResult mInitialExecuteResult;
      
      /// <summary>
      /// Parameters that will be sent to Execute or written into the answer file;
      /// SaveDeferredParameter replaces any entry with the same profile path and policy id rather
      /// than adding a second one.
      /// </summary>
      private DeferredPolicyOptionParameterArray mDefParamArr;
      /// <summary>
      /// Links each relevant deferred parameter to the tag that holds its metadata, current values
      /// and page position.
      /// </summary>
      private Dictionary<DeferredPolicyOptionParameter, HostProfileTags.DeferredParameterTag> mDeferredParameters; 
      /// <summary>
      /// The relevant deferred parameters in page order; SortUserInputList rewrites this order to
      /// match the rows' positions in the list.
      /// </summary>
      private List<DeferredPolicyOptionParameter> mUserInputList;
      /// <summary>
      /// Index of the page the wizard shows next; the worker loop ends once it reaches
      /// mUserInputList.Count.
      /// </summary>
      private int mUserInputPositionTracker;
      private ListViewItem mSelectedItem;
      /// <summary>
      /// Created signaled; the worker resets it at the top of each loop pass and then waits on it,
      /// and the button handlers set it to let the worker continue.
      /// </summary>
      private ManualResetEvent mUserInputEvent;

      /// <summary>
      /// Layout cursor for the dynamically created controls; PopulateControlPanel resets both
      /// coordinates to 5 and each added control advances mLocationY.
      /// </summary>
      private int mLocationX;
      private int mLocationY;

      private Vmomi.ManagedEntity mManagedEntity;
      /// <summary>
      /// The host that Execute, answer-file and apply calls target; for a standalone compute
      /// resource it is that resource's host, otherwise the entity itself cast to a host.
      /// </summary>
      private QuabeVia.ManagedObject mManagedObject;
      /// <summary>
      /// Tag of the page currently shown; UIGenerator passes it to the editor control and
      /// SaveDeferredParameter writes the entered values into it.
      /// </summary>
      private HostProfileTags.DeferredParameterTag mDefParamTag;
      /// <summary>
      /// Subscribed only in the apply and answer-file modes, where it refreshes progress, button
      /// states and the page counter.
      /// </summary>
      private event Iterate IterateEvent;
      
      /// <summary>
      /// Value clone of the server configuration; the tree, the tags and the disabled-expression
      /// list all edit this copy until UpdateProfile sends it.
      /// </summary>
      private Vmomi.Profile.Host.HostProfile.ConfigInfo mProfileConfig;
      /// <summary>
      /// The configuration as fetched from the server, kept apart from the clone so
      /// HasDisabledExpressionListChanged can detect edits.
      /// </summary>
      private Vmomi.Profile.Host.HostProfile.ConfigInfo mProfileConfigActual;

      /// <summary>
      /// Same list object as the clone's DisabledExpressionList; compliance checkboxes add and
      /// remove expression ids here.
      /// </summary>
      private StringArray mDisabledExpressionList;
      /// <summary>
      /// Expression id to expression, filled by InitComplianceData from the default compliance
      /// profile.
      /// </summary>
      private Dictionary<string, Expression> mNameToExpressionMap;
      /// <summary>
      /// Key is a profile path string, a dot and a policy id; value is the expression name to look
      /// up in mNameToExpressionMap.
      /// </summary>
      private Dictionary<string, string> mApplyPropPathToExpressionNameMap;
      /// <summary>
      /// Used as a set (values are empty strings) of every row on the path from a deferred
      /// parameter's profile row up to the root; RecreateListForApply keeps these rows.
      /// </summary>
      private Dictionary<ListViewItem, string> mAncestorsOfInputParameterMap;
      /// <summary>
      /// Policy row to wizard page index, so clicking a row in the list can jump the wizard to that
      /// page.
      /// </summary>
      private Dictionary<ListViewItem, int> mInputRequiredItemListOrder;
      
      /// <summary>
      /// Caps recursive calls within one PopulateControlPanel pass: the counter starts at 0 and
      /// calls return once it exceeds 500, so at most 501 calls do any work.
      /// </summary>
      const int POPULATE_CONTROLS_INVOCATION_LIMIT = 500;
      private bool mHasEditPrivilege;
      /// <summary>
      /// Row to the editor control built for it; BeforeSelect and ValidateInput ask this control to
      /// save its policy option before the selection moves or the dialog commits.
      /// </summary>
      private Dictionary<ListViewItem, EditPolicyOptionUserControl> mCurrentItemControlMap;
      private int mPopulateControlsInvocationCounter;
      /// <summary>
      /// Pixels by which the status label, progress bar and navigation buttons shift left in
      /// answer-file mode.
      /// </summary>
      const int NAVIGATION_UI_OFFSET_IN_UPDATE_AF_MODE = 90;

      /// <summary>
      /// Credentials handed in through SetAuthCredentials; PresetDomainCredentials copies them into
      /// empty credential parameters.
      /// </summary>
      private string mDomainUser = string.Empty;
      private string mDomainPass = string.Empty;
      public delegate void ApplyCompletedDelegate(Vmomi.ManagedEntity me);
      /// <summary>
      /// Raised after the apply task finishes without a task error.
      /// </summary>
      public event ApplyCompletedDelegate ApplyCompleted;
      public delegate void UpdateAnswerFileCompletedDelegate(Vmomi.HostSystem host);
      /// <summary>
      /// Raised after the answer-file update task finishes without a task error.
      /// </summary>
      public event UpdateAnswerFileCompletedDelegate UpdateAnswerFileCompleted;
      public delegate void CredentialsEnteredDelegate(string username, string pass);
      /// <summary>
      /// Raised from FireCredentialsEnteredEvent when a credential page yields a non-empty user
      /// name and password.
      /// </summary>
      public event CredentialsEnteredDelegate CredentialsEntered;

      /// <summary>
      /// Tags captured while scanning deferred parameters whose policy id is ADUserNamePolicy,
      /// ADPasswordPolicy or JoinDomainMethodPolicy; null when no such parameter is relevant.
      /// </summary>
      HostProfileTags.DeferredParameterTag mADUserNameParamTag;
      HostProfileTags.DeferredParameterTag mADPasswordParamTag;
      HostProfileTags.DeferredParameterTag mADCredentialsParamTag;

      #endregion

      /// <summary>
      /// Builds the controls only; the managers and the profile stay null, so the loading logic in
      /// OnLoad cannot run on an instance made this way.
      /// </summary>
      public FormApplyProfileEditor() {
         InitializeComponent();
      }
      public FormApplyProfileEditor(Vmomi.Profile.Host.HostProfile hostProfile,
                                    Vmomi.Profile.Host.ProfileManager profMan
                                    , ComplianceManager compMan
                                    , Vmomi.ManagedEntity entity
                                    , DialogMode mode
                                    , bool hasEditPrivilege) {
         // Fields are assigned before InitializeComponent; any exception is shown rather than
         // rethrown, so the form can be returned half initialized.
         try {
            mProfileManager = profMan;
            mComplianceManager = compMan;
            mCatalogManager = profMan.Service.CatalogManager;
            mHostProfile = hostProfile;
            mManagedEntity = entity;
            mMode = mode;
            InitializeComponent();
            mHasEditPrivilege = hasEditPrivilege;

            // Hidden without edit privilege; OnLoad hides it again until the data has loaded.
            mOkBtn.Visible = mHasEditPrivilege;

            // Image order here defines the indexes named by ProfileImages.
            mProfileColumn.AddColumnImage(Resource.GetImage("icons/HostProfile/host_profile"));
            mProfileColumn.AddColumnImage(Resource.GetImage("icons/HostProfile/policy"));
            mProfileColumn.AddColumnImage(Resource.GetImage("icons/inheritance"));
            mProfileColumn.AddColumnImage(Resource.GetImage("icons/folder"));

            // Configure the display parameters for this dialog.
            DialogsDisplayParams.SetDialogDisplayParams(this);

            // Starts signaled; the worker resets it before each wait, so the initial state does
            // not release a page early.
            mUserInputEvent = new ManualResetEvent(true);
         }
         catch (Exception e) {
            Dialogs.ShowException(e);
         }
      }
      /// <summary>
      /// Shows a wait cursor, locks the name fields and marks the list as loading, then starts the
      /// initialization thread and, in the apply and answer-file modes, drops the compliance tab,
      /// sets the title and resolves the target host.
      /// </summary>
      protected override void OnLoad(EventArgs e) {
         base.OnLoad(e);
         Cursor.Current = Cursors.WaitCursor;
         try {
               mProfileNameTxt.Enabled = false;
               mProfileDescriptionTxt.Enabled = false;
               mProfileList.Loading = true;
               mOkBtn.Visible = false; // until all data is available
               
               // A background thread does not keep the process alive if the dialog is closed while
               // metadata is still loading.
               Thread t = new Thread(new ThreadStart(DoInitializationOnThread));
               t.IsBackground = true;
               t.Start();

               if (mMode == DialogMode.ApplyProfile || mMode == DialogMode.UpdateAnswerFile) {
                  mTabControl.Controls.Remove(mComplyTab);
                  string name = mManagedEntity.Service.Inventory.Topology.NameOf(mManagedEntity);
                  string title = (mMode == DialogMode.ApplyProfile) ?
                     Resource.GetString("FormApplyProfileEditor.ApplyProfile.Title") :
                     Resource.GetString("FormApplyProfileEditor.UpdateAnswerFile.Title");
                  // The mode-specific title is followed directly by the entity's inventory name.
                  this.Text = title + name;
               
                  // A standalone compute resource is mapped to its host through the inventory; any
                  // other entity is cast to a host, which yields null if it is not one.
                  if (VpxClientCommon.Util.Inventory.GetType(mManagedEntity) == VpxClientCommon.Util.Inventory.Types.StandAloneComputeResource) {
                     ComputeResource res = mManagedEntity as ComputeResource;
                     mManagedObject = mManagedEntity.Service.Inventory.HostFor[res];
                  }
                  else {
                     mManagedObject = mManagedEntity as Vmomi.HostSystem;
                  }
               }
         } catch (Exception ex) {
            // Setting the dialog result closes a modal dialog after the error has been shown.
            Dialogs.ShowException(ex);
            this.DialogResult = DialogResult.Cancel;
         } finally {
            Cursor.Current = Cursors.Arrow;
         }
      }

      /// <summary>
      /// Runs on the UI thread through Invoke once metadata has loaded; it unlocks the name fields,
      /// prepares the wizard state or finishes loading in edit mode, and then calls Init, which
      /// disables the name fields again in the apply and answer-file modes.
      /// </summary>
      private void Initialize() {
          mProfileNameTxt.Enabled = true;
          mProfileDescriptionTxt.Enabled = true;
          if (mMode == DialogMode.ApplyProfile || mMode == DialogMode.UpdateAnswerFile) {
              // The handler drives the progress bar and page counter; only these two modes
              // subscribe, so edit mode never raises it.
              this.IterateEvent += new Iterate(FormHostApplyProfile_IterateEvent);
              // Fresh parameter array so values from any earlier pass do not leak into this one.
              mDefParamArr = new DeferredPolicyOptionParameterArray();

              // Task list is enabled only in apply mode.
              mTaskList.Visible = false;
              // The task list reappears only after all inputs are collected in apply mode.
              mTaskLbl.Visible = false;

              if (mMode == DialogMode.UpdateAnswerFile) {
                  SetupFormForUpdateAnswerFileMode();
              }
          }
          else {
              // Edit mode needs no wizard, so the list leaves its loading state here and OK
              // becomes available to users with edit privilege.
              mProfileList.Loading = false;
              mOkBtn.Visible = mHasEditPrivilege;
          }
          Init();
      }

      /// <summary>
      /// Relabels the caption and the OK button for answer-file editing and moves the navigation
      /// controls left; for example a control at Left 400 moves to 310 while its Top is unchanged.
      /// </summary>
      private void SetupFormForUpdateAnswerFileMode() {
          mUserInputLbl.Text = Resource.GetString("FormApplyProfileEditor.UpdateAnswerFile.EnterParameterValuesCaption");
          mOkBtn.Text = Resource.GetString("HostProfiles.FormApplyProfileEditor.Update");

          // Customized layout for UUpdate Answerfile mode.
          Control[] controls = {
                                   mUserInputStatusLbl,
                                   mProgress,
                                   mPrevBtn,
                                   mNextBtn
                               };
          foreach (Control ctrl in controls) {
              ctrl.Location = new Point(ctrl.Left - NAVIGATION_UI_OFFSET_IN_UPDATE_AF_MODE, ctrl.Top);
          }
      }

      /// <summary>
      /// Runs off the UI thread: it builds the maps, clones the configuration, gathers metadata on
      /// parallel threads, checks the initial execute result, then runs Initialize on the UI thread
      /// and continues on this same thread into the page-by-page input loop.
      /// </summary>
      private void DoInitializationOnThread() {            
         try {
            mProfileMetadataMap = new Dictionary<string, ProfileMetadata>();
            mPolicyMetadataMap = new Dictionary<string, PolicyMetadata>();
            mExpressionMetadataMap = new Dictionary<string, ExpressionMetadata>();
            mPropertyPathMapToItem = new Dictionary<string, ListViewItem>();
            mItemMapToPropertyPath = new Dictionary<ListViewItem, PropertyPath>();
            mChildParentMap = new Dictionary<ListViewItem, ListViewItem>();
            mCurrentItemControlMap = new Dictionary<ListViewItem, EditPolicyOptionUserControl>(1);
            
            // The fetched configuration is cloned so all edits in the dialog touch only the copy
            // until UpdateProfile sends it.
            mProfileConfigActual = mHostProfile.GetConfig() as Vmomi.Profile.Host.HostProfile.ConfigInfo;
            mProfileConfig = mProfileConfigActual.ValueClone() as Vmomi.Profile.Host.HostProfile.ConfigInfo;
                        
            this.mDisabledExpressionList = this.mProfileConfig.DisabledExpressionList;
            this.mProfileName = this.mProfileConfig.Name;
            
            // Profile and policy metadata are always queried; expression metadata only in edit
            // mode, where the compliance tab uses it, and the initial execute result only in the
            // two modes that collect input.
            List<Thread> threads = new List<Thread>();
            threads.Add(new Thread(new ThreadStart(DoInitializeProfileMetadata)));
            threads.Add(new Thread(new ThreadStart(DoInitializePolicyMetadata)));
            
            if (mMode == DialogMode.EditProfile) {
                threads.Add(new Thread(new ThreadStart(DoInitializeExpressionMetadata)));
            }
            if (mMode == DialogMode.ApplyProfile || mMode == DialogMode.UpdateAnswerFile) {
                threads.Add(new Thread(new ThreadStart(DoFetchInitialExecuteResult)));
            }

            foreach (Thread th in threads) {
                th.Start();
            }
            // Joining every thread before reading the maps guarantees they are complete before the
            // tree is built.
            foreach (Thread th in threads) {
                th.Join();
            }

            // Only the first recorded error is rethrown; the catch below reports it and cancels
            // the dialog.
            if (mInitializationErrors.Count > 0) {
                throw mInitializationErrors[0];
            }

            // Execution errors end the dialog only in ApplyProfile mode; in answer-file mode the
            // code below falls back to the answer file already stored on the host.
            if (mMode == DialogMode.ApplyProfile || mMode == DialogMode.UpdateAnswerFile) {
                if (mInitialExecuteResult.Error != null
                    && mInitialExecuteResult.Error.Count > 0
                    && mMode == DialogMode.ApplyProfile) {
                    ShowProfileExecuteError(this.mInitialExecuteResult.Error);
                    DialogResult = DialogResult.Cancel;
                }
            }

            // UI setup runs only while the form is visible and this thread is not the UI thread;
            // Invoke blocks until Initialize has built the tree, after which the input loop
            // continues on this thread.
            if (Visible && InvokeRequired) {
               Invoke(new DoInvoke(Initialize));

               if (mMode == DialogMode.ApplyProfile) {
                  mDeferredParameters = new Dictionary<DeferredPolicyOptionParameter, HostProfileTags.DeferredParameterTag>();
                  ProcessUserInputRequiredOnThread(mInitialExecuteResult);
               }
               else if (mMode == DialogMode.UpdateAnswerFile) {
                  // When the initial execute failed, the stored answer file supplies the user
                  // input; otherwise the parameters the execute result asked for are used.
                  AnswerFile af = new AnswerFile();
                  if (mInitialExecuteResult.Error != null && mInitialExecuteResult.Error.Count > 0) {
                      AnswerFile userInput = this.mProfileManager.RetrieveAnswerFile((Vmomi.HostSystem)this.mManagedObject); 
                      af.UserInput = userInput.UserInput;
                  }
                  else {
                      af.UserInput = mInitialExecuteResult.RequireInput;
                  }
                  mDeferredParameters = new Dictionary<DeferredPolicyOptionParameter, HostProfileTags.DeferredParameterTag>();
                  ProcessUserInputRequiredOnThread(af);
               }
            }             
             
         }
         catch (Exception e) {
             // Reporting needs a live window handle for Invoke; otherwise the error is only
             // traced, and the dialog result is set to Cancel in both cases.
             if (!IsDisposed && IsHandleCreated) {
                 Invoke(new DoPostError(OnInitializationError), new Object[] { e.Message });
             }
             else {
                 Log.Trace(e);
             }
             DialogResult = DialogResult.Cancel;
        }
     }
      
      /// <summary>
      /// Runs on its own thread, localizing each profile's label and summary in place before
      /// storing it; any exception is recorded for the initialization thread to rethrow.
      /// </summary>
      private void DoInitializeProfileMetadata() {
          try {
              ProfileMetadataArray meta = mProfileManager.QueryProfileMetadata(null, mHostProfile);
              foreach (ProfileMetadata m in meta) {
                  m.Description.Label = Util.GetLocalizedStringsForProfiles(
                      mCatalogManager,
                      m.Description.Label,
                      m.Description.MessageCatalogKeyPrefix,
                      ".label",
                      m.Description.MessageArg);
                  m.Description.Summary = Util.GetLocalizedStringsForProfiles(
                      mCatalogManager,
                      m.Description.Summary,
                      m.Description.MessageCatalogKeyPrefix,
                      ".summary",
                      m.Description.MessageArg);

                  // Generic profile types share one class, so their ProfileTypeName is the key
                  // that tells them apart; other profiles are keyed by the full class name.
                  String key = 
                     Util.IsGenericProfileType(m.Key) ? m.ProfileTypeName : m.Key.FullName;
                  mProfileMetadataMap[key] = m;
              }
          }
          catch (Exception e) {
              lock (mInitializationErrors) {
                  mInitializationErrors.Add(e);
              }
          }
      }

      /// <summary>
      /// Runs on its own thread and passes an empty id list to the policy metadata query; each
      /// entry is localized in place and keyed by Id.Key, the value policies carry as their Id.
      /// </summary>
      private void DoInitializePolicyMetadata() {
          try {
              PolicyMetadataArray pMeta = mProfileManager.QueryPolicyMetadata(new StringArray(), mHostProfile);
              foreach (PolicyMetadata m in pMeta) {
                  m.Id.Label = Util.GetLocalizedStringsForProfiles(
                      mCatalogManager,
                      m.Id.Label,
                      m.Id.MessageCatalogKeyPrefix,
                      ".label",
                      m.Id.MessageArg);
                  m.Id.Summary = Util.GetLocalizedStringsForProfiles(
                      mCatalogManager,
                      m.Id.Summary,
                      m.Id.MessageCatalogKeyPrefix,
                      ".summary",
                      m.Id.MessageArg);
                  mPolicyMetadataMap[m.Id.Key] = m;
              }
          }
          catch (Exception e) {
              lock (mInitializationErrors) {
                  mInitializationErrors.Add(e);
              }
          }
      }

      /// <summary>
      /// Runs on its own thread in edit mode only, localizing each expression's label and summary
      /// and keying it by ExpressionId.Key, which PopulateComplianceTab matches against a simple
      /// expression's ExpressionType.
      /// </summary>
      private void DoInitializeExpressionMetadata() {
          try {
              ExpressionMetadataArray eMeta = mComplianceManager.QueryExpressionMetadata(new StringArray(), mHostProfile);
              foreach (ExpressionMetadata m in eMeta) {
                  m.ExpressionId.Label = Util.GetLocalizedStringsForProfiles(
                      mCatalogManager,
                      m.ExpressionId.Label,
                      m.ExpressionId.MessageCatalogKeyPrefix,
                      ".label",
                      m.ExpressionId.MessageArg);
                  m.ExpressionId.Summary = Util.GetLocalizedStringsForProfiles(
                      mCatalogManager,
                      m.ExpressionId.Summary,
                      m.ExpressionId.MessageCatalogKeyPrefix,
                      ".summary",
                      m.ExpressionId.MessageArg);
                  mExpressionMetadataMap[m.ExpressionId.Key] = m;
              }
          }
          catch (Exception e) {
              lock (mInitializationErrors) {
                  mInitializationErrors.Add(e);
              }
          }
      }

      /// <summary>
      /// Execute with a null parameter array reports what the profile needs from the host or user;
      /// the result is kept for the input loop and the answer-file path.
      /// </summary>
      private void DoFetchInitialExecuteResult() {
          try {
              mInitialExecuteResult = mHostProfile.Execute(mManagedObject as Vmomi.HostSystem, null);
          }
          catch (Exception e) {
              lock (mInitializationErrors) {
                  mInitializationErrors.Add(e);
              }
          }
      }

      /// <summary>
      /// Shows the message, then empties the list and ends its loading state so the dialog does not
      /// keep showing a half-built tree.
      /// </summary>
      private void OnInitializationError(string errorMessage) {
          ShowError(errorMessage);
          mProfileList.RemoveItems(true);
          mProfileList.Loading = false;
      }

      #region User Input Methods
      /// <summary>
      /// Refreshes the wizard's status for page i: the progress step is ((i + 1) * 100) / Count in
      /// integer math, so with 4 pages page index 1 gives 50 and the last page gives 100; with no
      /// pages the bar is left as it is.
      /// </summary>
      private void FormHostApplyProfile_IterateEvent(int i) {
         if (mUserInputList.Count != 0) {
            mProgress.Value = 0;
            mProgress.Step = ((i + 1) * 100) / mUserInputList.Count;
            mProgress.PerformStep();
         }
         // Previous is disabled on the first page, since position 0 has nowhere to go back to.
         mPrevBtn.Enabled = (i > 0);           
         if (mMode == DialogMode.UpdateAnswerFile) {
             // Answer-file mode disables Next on the last page, leaving OK to finish; apply mode
             // instead shows the Finish label when i equals Count, which happens when this is
             // called after every page is done.
             mNextBtn.Enabled = (i < mUserInputList.Count - 1);
         }
         else if (i == this.mUserInputList.Count) {
            mNextBtn.Text = Resource.GetString("HostProfiles.FormApplyProfileEditor.Finish");
         } else {
            mNextBtn.Text = Resource.GetString("HostProfiles.FormApplyProfileEditor.Next");
         }
         // The page counter reads i + 1 of Count, for example page 2 of 5 when i is 1.
         mUserInputStatusLbl.Text = string.Format(
                                                  Resource.GetString(@"HostProfiles.FormApplyProfileEditor.PolicyCount"),
                                                  (i + 1),
                                                  mUserInputList.Count);
      }

      /// <summary>
      /// Called on the UI thread when a later Execute still needs input; it resets the parameter
      /// array, hides the task list and starts a fresh background pass of the input loop with the
      /// new result.
      /// </summary>
      private void ProcessUserInputRequired(ExecuteResult exRes) {
         mDefParamArr = new DeferredPolicyOptionParameterArray();         
         // Only in apply mode.
         // Task list should be disabled once the user input required.
         mTaskList.Visible = false;
         mTaskLbl.Visible = false;
         Thread userInputThread = new Thread(new ParameterizedThreadStart(ProcessUserInputRequiredOnThread));
         userInputThread.IsBackground = true;
         userInputThread.Start(exRes);
      }

      /// <summary>
      /// Compares the status string with the server's name for needInput and asserts that such a
      /// result lists at least one required parameter.
      /// </summary>
      private static bool IsDeferredUserInputRequired(ExecuteResult executeResult) {
         bool needInput = executeResult.Status_ == TypeOps.ServerGivenEnumName(ExecuteResult.Status.needInput);
         VpxDebug.Assert(needInput == false || needInput == true && executeResult.RequireInput.Count > 0,
                      "executeResult.status is needInput, but there are no DeferredPolicyOption parameters.");

         return needInput;
      }
      /// <summary>
      /// Turns a set of deferred parameters into wizard pages and runs the page loop on this worker
      /// thread; data must be an ExecuteResult in ApplyProfile mode or an AnswerFile in
      /// UpdateAnswerFile mode, any other combination asserts and returns.
      /// </summary>
      private void ProcessUserInputRequiredOnThread(object data) {
         try {
             mAncestorsOfInputParameterMap = new Dictionary<ListViewItem, string>();
             ExecuteResult executeResult = data as ExecuteResult;
             AnswerFile answer = data as AnswerFile;

             bool isExcecuteResult = (mMode == DialogMode.ApplyProfile && executeResult != null);
             bool isAnswerfile     = (mMode == DialogMode.UpdateAnswerFile && answer != null);

             if (!(isExcecuteResult || isAnswerfile)) {
                 VpxDebug.Assert(false, @"Unexpected parameter value. Parameter data is not of type data can be used in this dialog mode");
                 return;
             }
                          

             // Positions count only relevant parameters, so if the first of three parameters is
             // skipped the other two get positions 0 and 1.
             mUserInputList = new List<DeferredPolicyOptionParameter>();
             int i = 0;
             DeferredPolicyOptionParameterArray deferredParams =
                 (mMode == DialogMode.ApplyProfile) ? executeResult.RequireInput : answer.UserInput;

             // In apply mode parameters are read only when the result's status is needInput;
             // answer-file mode always walks its user input.
             if ((mMode == DialogMode.ApplyProfile && IsDeferredUserInputRequired(executeResult)) ||
                 (mMode == DialogMode.UpdateAnswerFile) ) {

                 foreach (DeferredPolicyOptionParameter deferredParam in deferredParams) {
                     UserInputRequiredParameterMetadata deferredParamMetadata = null;     
                     // A parameter is kept for a page only when its row, policy and keys match
                     // metadata in the tree; otherwise it is skipped, but in answer-file mode
                     // still copied unchanged into the array sent back.
                     if (!CheckIfParameterIsRelevant(deferredParam, out deferredParamMetadata)) {
                         // When generating answer file, a mapping file is required to tells us how to
                         // show this user input parameter - as text box, combo box, list, etc... This
                         // is in order to  transform user input to executeRequest. Since we don't have
                         // a mapping for this problem - we keep this user input as is, so that
                         // it will be present in the answer file but without being altered.
                         if (mMode == DialogMode.UpdateAnswerFile) {
                             mDefParamArr.Append(deferredParam);
                         }
                         continue;
                     }
                     // Each kept parameter gets a tag holding its metadata, the values it already
                     // carries, its profile path, policy id and page position.
                     mUserInputList.Add(deferredParam);
                     HostProfileTags.DeferredParameterTag tag = new HostProfileTags.DeferredParameterTag();
                     tag.poMeta = deferredParamMetadata;                     
                     tag.DeferredParamValues =
                         PopulateDeferredParameterValues(deferredParamMetadata, deferredParam.Parameter);
                     tag.propertyPath = deferredParam.InputPath.ProfilePath;
                     tag.policyId = deferredParam.InputPath.PolicyId;
                     tag.positionInList = i;

                     mDeferredParameters[deferredParam] = tag;

                     // Remembers the credential tags so PresetDomainCredentials and
                     // FireCredentialsEnteredEvent can reach them; if two parameters share one of
                     // these policy ids, the later tag wins.
                     switch (deferredParam.InputPath.PolicyId) {
                         case "ADUserNamePolicy":
                             mADUserNameParamTag = tag;
                             break;
                         case "ADPasswordPolicy":
                             mADPasswordParamTag = tag;
                             break;
                         case "JoinDomainMethodPolicy":
                             mADCredentialsParamTag = tag;
                             break;
                     }

                     // Relevance already required this path to be in the map, so the indexer
                     // cannot miss; the walk marks the profile row and every ancestor, stopping at
                     // the root, which has no parent entry.
                     ListViewItem ancestorItem = mPropertyPathMapToItem[deferredParam.InputPath.ProfilePath.Value];
                     while (ancestorItem != null) {
                         mAncestorsOfInputParameterMap[ancestorItem] = "";
                         if (mChildParentMap.ContainsKey(ancestorItem)) {
                             ancestorItem = mChildParentMap[ancestorItem];
                         }
                         else {
                             ancestorItem = null;
                         }
                     }

                     i++;
                 }
                 // Runs after all tags exist so that both credential tag shapes can be recognised.
                 PresetDomainCredentials();
             }                     
             // Pruning must finish before sorting, because SortUserInputList orders parameters by
             // the row indexes left after irrelevant rows are removed.
             Invoke(new DoInvoke(RecreateListForApply));
             Invoke(new DoInvoke(SortUserInputList));
             
             // Page values start in the array in sorted order, after any unchanged parameters kept
             // in answer-file mode; SaveDeferredParameter later replaces them by path and policy
             // id.
             mUserInputPositionTracker = 0;
             foreach (DeferredPolicyOptionParameter ftp in mUserInputList) {
                 mDefParamArr.Append(ftp);
             }
             // Sets up the first page on the UI thread; Previous and the progress bar start hidden
             // and SelectItem shows them once a page is selected.
             this.Invoke(new DoInvoke(delegate() {
                 ShowBusyCursor();
                 FormHostApplyProfile_IterateEvent(this.mUserInputPositionTracker);
                 mPrevBtn.Visible = false;
                 mProgress.Visible = false;
                 bool showButtons = this.mUserInputList.Count > 0;
                 // In answer-file mode OK and Next appear only when something needs input, and an
                 // explanatory row replaces the tree otherwise; apply mode keeps OK hidden and
                 // relies on Next.
                 if (this.mMode == DialogMode.UpdateAnswerFile) {
                     mOkBtn.Visible = mNextBtn.Visible = showButtons;
                     if (!showButtons) {
                         ShowNoParametersInAnswerFileMessage();
                         ShowArrowCursor();
                     }
                 }
                 else {
                     mOkBtn.Visible = false;
                     mNextBtn.Visible = showButtons;
                 }
             } ));
             // Each pass resets the event, then either finishes or shows page
             // mUserInputPositionTracker and waits; with 3 pages, Next on page index 2 sets the
             // tracker to 3 and the following pass exits.
             while (true) {
                 mUserInputEvent.Reset();
                 if (this.mUserInputPositionTracker >= this.mUserInputList.Count) {
                     if (mMode == DialogMode.ApplyProfile) {
                         // In apply mode the values on the page shown last are stored before
                         // leaving the loop, since no selection change will save them.
                         SaveDeferredParametersOnCurrentPage();
                     }
                     break;
                 } else {
                     DeferredPolicyOptionParameter ftp = mUserInputList[mUserInputPositionTracker];

                     ListViewItem item = mPropertyPathMapToItem[ftp.InputPath.ProfilePath.Value];

                     // Selecting the profile row first expands any collapsed ancestors so the
                     // policy row under it can be shown.
                     Invoke(new UseItemOnPost(SelectItem), item);                   

                     ListViewItem itemToSelect = GetItemToSelectAsDeferredParameter(item, ftp);

                     if (itemToSelect != null) {
                         // Records the page index for the policy row so that clicking the row
                         // later jumps the wizard back to this page.
                         mInputRequiredItemListOrder[itemToSelect] = mUserInputPositionTracker;
                         Invoke(new UseItemOnPost(SelectItem), itemToSelect);
                     }
                     // Must be set before the control panel is built, because UIGenerator passes
                     // it to the editor and SaveDeferredParameter writes into it.
                     mDefParamTag = mDeferredParameters[ftp];

                     this.Invoke(new DoInvoke(delegate() {
                         if (IterateEvent != null) {
                             IterateEvent(mDefParamTag.positionInList);
                         }
                     } ));
                     // Invoke takes its arguments as an object array; itemToSelect can be null if
                     // no child policy row matches.
                     object[] parent = { itemToSelect };
                     Invoke(new UseItemOnPost(CreateUIAsync), parent);
                     // The worker sleeps here until Next, Previous or OK sets the event.
                     mUserInputEvent.WaitOne();
                 }
             }

             // Run Apply Step Only In Apply Mode.
             // Generate Taltask list.
             if (mMode == DialogMode.ApplyProfile) {
                 // Only the apply flow continues past the loop: it re-executes with the collected
                 // values, shows the resulting task list, waits for a final Next, then starts the
                 // apply task.
                 bool shouldClose = false;
                 try {
                     this.Invoke(new DoInvoke(delegate() {
                         ShowBusyCursor();
                         // With no pages the loop exited at once, so the status and task list are
                         // shown here instead of after execution.
                         if (this.mUserInputList.Count == 0) {
                             FormHostApplyProfile_IterateEvent(this.mUserInputPositionTracker);
                             ShowTaskList();
                         }
                     } ));
                     this.Invoke(new DoInvoke(ResetApplyProfileDialog));
                     // If nothing was collected the result passed in is reused; otherwise Execute
                     // runs again with the collected parameters.
                     ExecuteResult res = this.mDefParamArr.Count == 0 ?
                         executeResult : mHostProfile.Execute(mManagedObject as Vmomi.HostSystem, this.mDefParamArr);
                     // Execution errors are shown and close the dialog; a result that still needs
                     // input starts another wizard pass through ProcessUserInputRequired instead
                     // of applying.
                     if (res.Error != null && res.Error.Count > 0) {
                         ShowProfileExecuteError(res.Error);
                         shouldClose = true;
                     }
                     else {
                         if (IsDeferredUserInputRequired(res)) {
                             Invoke(new DoPostExecuteResult(ProcessUserInputRequired), res);
                         }
                         else {
                             Invoke(new DoInvoke(delegate() {
                                 if (mUserInputList.Count != 0) {
                                     FormHostApplyProfile_IterateEvent(mUserInputPositionTracker);
                                     ShowTaskList();
                                 }
                             } ));
                             // The task list loads asynchronously; OnTaskListRetrieved shows Next,
                             // and that Next click releases the wait below, since the tracker is
                             // already at or past the page count.
                             Invoke(new DoPostForTaskList(PopulateTaskList), res.ConfigSpec);
                             mUserInputEvent.WaitOne();
                             Vmomi.Task task = this.mProfileManager.ApplyHostConfiguration(mManagedObject as Vmomi.HostSystem,
                                                                                     res.ConfigSpec,
                                                                                     res.RequireInput);
                             // Completion is reported through OnApplyCompleted, which raises
                             // ApplyCompleted on success; the dialog closes without waiting for
                             // the task.
                             TaskMonitor.Watch(task, new TaskMonitor.TaskCompletionHandler(OnApplyCompleted), TaskMonitor.Options.None);
                             shouldClose = true;
                         }
                     }
                 } catch(Exception e) {
                     // Make sure all exceptions shown to user in the UI thread
                     Exception e2 = e;
                     // Exceptions are shown through Invoke so the dialog runs on the UI thread;
                     // shouldClose stays false, so the dialog remains open.
                     Invoke(new MethodInvoker(delegate() {
                                                  Util.ShowError(e2, mCatalogManager);
                                              }));
                 } finally {
                     this.Invoke(new DoInvoke(ShowArrowCursor));
                 }
                 if (shouldClose) {
                     // The dialog result is set from this worker thread once an apply task has
                     // started or execution errors were shown.
                     DialogResult = DialogResult.OK;
                 }
             }
         }
         catch (Exception e) {
             // Any failure outside the apply step, such as a missing row or tag lookup, is only
             // traced.
             Log.Trace(e);
         }
      }

      /// <summary>
      /// Checks whether the deferred policy option parameter property path is in the user interface.
      /// </summary>
      /// <param name="deferredParam"></param>
      /// <param name="deferredParamMetadata">the metadata of the deferred policy option. It will only contain the deferred parameters.
      ///     The deferred policy option will hold a PolicyOptionMetadata whis Parameter don't have Type information. Therefore, we
      ///     had to go through the policy tree to find the policy and policy option to create this PolicyOptionMetadata that contains
      ///     all the relevant type information.
      /// </param>
      /// <returns></returns>
      private bool CheckIfParameterIsRelevant(DeferredPolicyOptionParameter deferredParam,
          out UserInputRequiredParameterMetadata deferredParamMetadata) {
            // Looks up the profile row by path, scans its child rows for the policy with the
            // parameter's policy id and takes that policy's selected option; it is relevant only
            // if that option is user-input metadata declaring every key in the parameter, so keys
            // {userName, password} against metadata declaring only userName return false.
            deferredParamMetadata = null;
            PolicyOptionMetadata poMeta = null;
            ListViewItem parentOfPolicy = null;
            if (mPropertyPathMapToItem.TryGetValue(deferredParam.InputPath.ProfilePath.Value, out parentOfPolicy)) {
                ItemInfo itemInfo = parentOfPolicy.Tag as ItemInfo;
                       
                if (itemInfo != null && itemInfo.ChildItemCount > 0) {
                    foreach (ListViewItem child in itemInfo.ChildItems) {
                        HostProfileTags.PolicyTag policyTag = mProfileList.GetItemTag(child) as HostProfileTags.PolicyTag;

                        if (policyTag != null && policyTag.Policy.Id == deferredParam.InputPath.PolicyId) {
                            poMeta = policyTag.SelectedPolicyOption;
                            break;
                        }
                    }
                }
            }
            // A missing row, a missing policy row or an option of another metadata type all end up
            // as null here.
            UserInputRequiredParameterMetadata userInputMeta = poMeta as UserInputRequiredParameterMetadata;
            if (userInputMeta == null) {
                return false;
            }

            foreach (KeyAnyValue param in deferredParam.Parameter) {
                bool foundParam = false;
                foreach (ParameterMetadata paramMeta in userInputMeta.UserInputParameter) {
                    if (param.Key == paramMeta.Id.Key) {
                        foundParam = true;
                        break;
                    }
                }
                if (!foundParam) {
                    return false;
                }
            }

            deferredParamMetadata = userInputMeta;
            return true;
      }

      /// <summary>
      /// Reorders the pages by the row index of each parameter's policy row; for rows at indexes 7,
      /// 3 and 5 the pages become 3, 5, 7 with positions 0, 1 and 2, and a second parameter on an
      /// already-used row is dropped.
      /// </summary>
      private void SortUserInputList()
      {
          List<int> indexList = new List<int>();
          Dictionary<int, DeferredPolicyOptionParameter> sortedUserInputListMap = new Dictionary<int, DeferredPolicyOptionParameter>();

          foreach (DeferredPolicyOptionParameter ip in mUserInputList) {
              ListViewItem li = mPropertyPathMapToItem[ip.InputPath.ProfilePath.Value];
              // Relevance guarantees a policy row under the profile row matches, so the returned
              // row is expected to be non-null.
              ListViewItem liDeferred = GetItemToSelectAsDeferredParameter(li, ip);
              if (!sortedUserInputListMap.ContainsKey(liDeferred.Index)) {
                  sortedUserInputListMap.Add(liDeferred.Index, ip);
                  indexList.Add(liDeferred.Index);
              }
          }

          // sort in orderto get order of parameters

          mUserInputList.Clear();
          // The order map and each tag's positionInList are rewritten to match the new page order.
          indexList.Sort();
          for (int count = 0; count < indexList.Count; ++count) {
              // check order in which they appear in the user interface
              ListViewItem item = (mProfileList.Items)[indexList[count]];
              mInputRequiredItemListOrder[item] = count;
              DeferredPolicyOptionParameter ip = sortedUserInputListMap[indexList[count]];              
              HostProfileTags.DeferredParameterTag tag = mDeferredParameters[ip];
              tag.positionInList = count;
              mUserInputList.Add(ip);
          }
      }

      /// <summary>
      /// Clears the input controls and hides all navigation while execution runs, leaving the list
      /// in its loading state.
      /// </summary>
      private void ResetApplyProfileDialog()
      {
        DisposeControlsInControlPanel();
        mProfileList.Loading = true;
        mProfileList.Focus();
        mPrevBtn.Visible = false;
        mOkBtn.Visible = false;
        mNextBtn.Visible = false;
        mProgress.Visible = false;
        mUserInputStatusLbl.Visible = false;
      }

      /// <summary>
      /// Replaces the tree with a single non-selectable category row whose message includes the
      /// profile name; column collapse and resize are turned off and text wraps so the message
      /// fits.
      /// </summary>
      private void ShowNoParametersInAnswerFileMessage() {
          mProfileColumn.CanCollapseExpand = false;
          mProfileColumn.TextWrap = true;
          mProfileColumn.CanResize = false;
          mProfileList.EnableItemSelection(false);
          ListViewItem li = mProfileList.AddItem(String.Format(Resource.GetString("HostProfile.AnswerFile.NoParameters"), mProfileName), -1);
          mProfileList.AddTextSubItem(li, mProfileColumn, mProfileColumn.Index, li.Text);
          ItemInfo info = mProfileList.CreateItemInfo(null);
          info.Style = ItemStyle.Category;
          mProfileList.SetItemTag(li, info);
          mProfileList.Items.Add(li);
      }

      /// <summary>
      /// Hides the page navigation and shows the task list in its loading state until
      /// OnTaskListRetrieved fills it.
      /// </summary>
      private void ShowTaskList() {
         mUserInputStatusLbl.Visible = false;
         mPrevBtn.Visible = false;
         mProgress.Visible = false;
         mTaskLbl.Visible = true;
         mTaskList.Visible = true;
         mTaskList.Loading = true;
         mTaskList.Focus();
      }

      /// <summary>
      /// Clears the old tasks and asks the server asynchronously for the tasks the config spec
      /// would run; the reply arrives in OnTaskListRetrieved.
      /// </summary>
      private void PopulateTaskList(Vmomi.Host.ConfigSpec cfgSpec) {
          this.mTaskList.Items.Clear();
          mProfileManager.GenerateConfigTaskList(cfgSpec,
                                                 mManagedObject as Vmomi.HostSystem,
                                                 OnTaskListRetrieved);

      }

      /// <summary>
      /// Ends the loading state first; on error the exception is shown and Next stays hidden.
      /// </summary>
      private void OnTaskListRetrieved(QuabeVia.MethodInvocation method) {
          this.mTaskList.Loading = false;
          if (method.Error != null) {
              Dialogs.ShowException(method.Error);
              return ;
          }
          mNextBtn.Visible = true;
          var taskList = (method.ReturnValue as Vmomi.Profile.Host.ProfileManager.ConfigTaskList);
          Vmomi.LocalizableMessageArray tasks = taskList.TaskDescription;
          
          // With no tasks a single placeholder row is added, and Next is still shown so the apply
          // can go ahead.
          if (tasks.Count == 0) {
              ListViewItem noTaskItem = mTaskList.AddItem(Resource.GetString("HostProfile.TaskList.NoTask"), 0);
              this.mTaskList.Items.Add(noTaskItem);
              return;
          }

          QuabeVia.CatalogManager catMgr = mManagedObject.Service.CatalogManager;
          foreach (Vmomi.LocalizableMessage msg in tasks) {
              // Each task message is localized from its key and arguments with no label or summary
              // suffix.
              String localizedTask = Util.GetLocalizedStringsForProfiles(catMgr, msg.Message, msg.Key, string.Empty, msg.Arg);
              ListViewItem taskItem = mTaskList.AddItem(localizedTask, 0);
              this.mTaskList.Items.Add(taskItem);
          }
          mTaskList.Focus();
      }

      /// <summary>
      /// Must be called before the wizard builds its pages for PresetDomainCredentials to use these
      /// values.
      /// </summary>
      public void SetAuthCredentials(string username, string pass) {
          this.mDomainUser = username;
          this.mDomainPass = pass;
      }

      /// <summary>
      /// Fills empty credential parameters with the values from SetAuthCredentials, for either
      /// separate user-name and password policies holding strings or a single
      /// JoinDomainMethodPolicy holding a user name and a PasswordField; values already present,
      /// even one of the two, are left alone.
      /// </summary>
      private void PresetDomainCredentials() {
          if (this.mADUserNameParamTag != null && this.mADPasswordParamTag != null) {
              Hashtable userNameValue = this.mADUserNameParamTag.DeferredParamValues;
              Hashtable passwordValue = this.mADPasswordParamTag.DeferredParamValues;

              String initialUserNameValue = userNameValue["userName"] as String;
              String initialPasswordValue = passwordValue["password"] as String;
              // Both values must be empty, for example an empty user name and a null password,
              // before both are replaced.
              if (string.IsNullOrEmpty(initialUserNameValue) && string.IsNullOrEmpty(initialPasswordValue)) {
                  userNameValue["userName"] = mDomainUser;
                  passwordValue["password"] = mDomainPass;
              }
          }
          else if (this.mADCredentialsParamTag != null) {
              Hashtable userPassValue = this.mADCredentialsParamTag.DeferredParamValues;

              String initialUserNameValue = userPassValue["userName"] as String;
              PasswordField initialPasswordValue = userPassValue["password"] as PasswordField;
              // A missing PasswordField is created so its Value can be tested and then stored back
              // under the password key.
              if (initialPasswordValue == null) {
                  initialPasswordValue = new PasswordField();
              }

              if (string.IsNullOrEmpty(initialUserNameValue) && string.IsNullOrEmpty(initialPasswordValue.Value)) {
                  userPassValue["userName"] = mDomainUser;
                  initialPasswordValue.Value = mDomainPass;
                  userPassValue["password"] = initialPasswordValue;
              }
          }
      }

      /// <summary>
      /// Reads back the credential values in the same two shapes PresetDomainCredentials writes and
      /// raises CredentialsEntered only when a subscriber exists and both user name and password
      /// are non-empty.
      /// </summary>
      private void FireCredentialsEnteredEvent() {
          String username = string.Empty;
          String password = string.Empty;
          if (this.mADUserNameParamTag != null && this.mADPasswordParamTag != null) {
              username = this.mADUserNameParamTag.DeferredParamValues["userName"] as String;
              password = this.mADPasswordParamTag.DeferredParamValues["password"] as String;
          }
          else if (this.mADCredentialsParamTag != null) {
              username = this.mADCredentialsParamTag.DeferredParamValues["userName"] as String;
              PasswordField passwordField = this.mADCredentialsParamTag.DeferredParamValues["password"] as PasswordField;
              if (passwordField != null) {
                  password = passwordField.Value;
              }
          }

          if (this.CredentialsEntered != null && !string.IsNullOrEmpty(username) && !string.IsNullOrEmpty(password)) {
              this.CredentialsEntered(username, password);
          }
      }

      private void ShowBusyCursor()
      {
          Cursor.Current = Cursors.WaitCursor;
      }

      private void ShowArrowCursor()
      {
          Cursor.Current = Cursors.Arrow;
      }

      /// <summary>
      /// Task errors are shown with localized text; only a successful task raises ApplyCompleted
      /// with the original entity.
      /// </summary>
      private void OnApplyCompleted(TaskMonitor tm) {
         TaskInfo taskInfo = tm.TaskInfo;
         if (taskInfo.Error != null) {
            Util.ShowError(taskInfo.Error, this.mCatalogManager);   
         }
         else {
            if (this.ApplyCompleted != null) {
                this.ApplyCompleted(this.mManagedEntity);
            }
         }
      }

      /// <summary>
      /// A failed answer-file task returns silently here; success raises UpdateAnswerFileCompleted
      /// with the host.
      /// </summary>
      private void OnUpdateAnswerFileCompleted(TaskMonitor tm) {
         TaskInfo taskInfo = tm.TaskInfo;
         if (taskInfo.Error != null) {
             return;
         }
         if (this.UpdateAnswerFileCompleted != null) {
             this.UpdateAnswerFileCompleted(this.mManagedObject as Vmomi.HostSystem);
         }
      }
      #endregion
      
      #region Error handling
      private void ShowError(string error) {
         Dialogs.ShowError(error);
      }

      /// <summary>
      /// Joins the localized error messages with newlines, shows them on the UI thread while the
      /// form is alive and traces them in every case where errors exist.
      /// </summary>
      private void ShowProfileExecuteError(ExecuteResult.ExecuteErrorArray errors) {
         string finalErrorMessage = "";         
         CatalogManager catalogMgr = mManagedEntity.Service.CatalogManager;

         if (errors != null && errors.Count > 0) {
            foreach (ExecuteResult.ExecuteError err in errors) {               
              finalErrorMessage += Util.GetLocalizedStringsForProfiles(mCatalogManager, err.Message.Message, err.Message.Key, string.Empty, err.Message.Arg);
              finalErrorMessage += "\n";
            }
            if (!IsDisposed && !Disposing) {
              Invoke(new DoPostError(ShowError), new Object[] { finalErrorMessage });
            }
            Log.Trace("Errors found in ExecuteResult:\n" + finalErrorMessage);
         }
      }  
      #endregion

      #region Build/Rebuild the GUI
      /// <summary>
      /// Keeps only rows that are ancestors of an input parameter, plus policy rows whose parent is
      /// such an ancestor and that match a parameter by policy id and profile path; if profile P
      /// holds policies A and B and only A needs input, B is removed.
      /// </summary>
      private void RecreateListForApply()
      {
          List<ListViewItem> itemsToRemove = new List<ListViewItem>();
          
          foreach (ListViewItem li in mProfileList.Items) {
              // Rows without a parent entry are never policy rows, so a root row not in the
              // ancestor set is removed too.
              if (!mAncestorsOfInputParameterMap.ContainsKey(li)) {
                  if (mChildParentMap.ContainsKey(li)) {
                      HostProfileTags.PolicyTag policyTag = mProfileList.GetItemTag(li) as HostProfileTags.PolicyTag;
                      if (policyTag != null) {
                          if (mAncestorsOfInputParameterMap.ContainsKey(mChildParentMap[li])) {
                              bool found = false;
                              
                              HostProfileTags.ProfileTag mParentProfileTag = mProfileList.GetItemTag(mChildParentMap[li]) as HostProfileTags.ProfileTag;
                              if (mParentProfileTag != null) {
                                  foreach (DeferredPolicyOptionParameter deferredParam in mUserInputList) {
                                      if (deferredParam.InputPath.PolicyId == policyTag.Policy.Id
                                         && mParentProfileTag.PropertyPath == deferredParam.InputPath.ProfilePath) {
                                          
                                          found = true;
                                          break;
                                      }
                                  }
                              }
                              
                              if (found) {
                                  continue;
                              }
                          }
                      }
                  }
                  itemsToRemove.Add(li);
              }
          }

          try {
               // Redraw is switched off while rows are removed one by one, and the finally block
               // turns it back on and ends loading even if a removal throws.
               mProfileList.SetRedraw(0);
               foreach(ListViewItem li in itemsToRemove) {
                   mProfileList.RemoveItem(li, false);
               } 
          }
          finally {
              mProfileList.SetRedraw(1);
              mProfileList.Loading = false;
              mProfileList.Refresh();
          }
      }

      /// <summary>
      /// This function will remove all the policies under the profile that has not any
      /// deferred policy options. Therefore the user won't get all the irrelevant policy
      /// under the profile.
      /// </summary>
      /// <param name="parent">The profile that may contain irrelevant policies. The user</param>
      private void RemoveUnwantedPolicyItem(ListViewItem parent) {
          // Stops at a null row, the root or a row whose parent is null, so the upward recursion
          // ends below the root.
          if (parent == null || 
              !mChildParentMap.ContainsKey(parent) || 
              (mChildParentMap.ContainsKey(parent) && mChildParentMap[parent] == null)) {
              return;
          }
          ItemInfo itemInfo = parent.Tag as ItemInfo;
          if (itemInfo == null) {
              return;
          }

          List<ListViewItem> toRemoveItem = new List<ListViewItem>();
          for (int i = 0; i < itemInfo.ChildItemCount; i++) {
              ListViewItem child = itemInfo.ChildItems[i] as ListViewItem;
              // Nothing is removed while the input order map is empty, which is the case during
              // the tree build in Init because the map is created just before BuildTree and filled
              // later.
              if (mInputRequiredItemListOrder.Keys.Count != 0 &&
                  !mInputRequiredItemListOrder.ContainsKey(child) && 
                  !mAncestorsOfInputParameterMap.ContainsKey(child)) {
                  toRemoveItem.Add(child);
              }
          }
          foreach (ListViewItem child in toRemoveItem) {
              mProfileList.RemoveItem(child, false);
          }
          // Repeats the pruning one level up so unwanted siblings along the whole ancestor chain
          // are removed.
          RemoveUnwantedPolicyItem(mChildParentMap[parent]);
      }

      /// <summary>
      /// Shows the navigation controls, expands any collapsed ancestors of the row and then
      /// selects, focuses and scrolls to it.
      /// </summary>
      private void SelectItem(ListViewItem parentOfItemToSelect) {           
         mNextBtn.Visible = true;
         // Only in apply mode.
         mPrevBtn.Visible = true;
         mUserInputStatusLbl.Visible = true;
         mProgress.Visible = true;
         
         ListViewItem current = parentOfItemToSelect;
         List<ListViewItem> addList = new List<ListViewItem>();
         // A negative Index means the row is hidden under a collapsed parent; for C under B under
         // A with only A visible, the list becomes [A, B] and they expand in that order so each
         // expand reveals the next row.
         while (current != null && current.Index < 0) {
             ListViewItem parent = null;
             if (mChildParentMap.TryGetValue(current, out parent)) {
                 addList.Insert(0, parent);
             }
             current = parent;
         }
         
         foreach (ListViewItem li in addList) {
             mProfileList.ExpandItem(li);
         }

         parentOfItemToSelect.Selected = true; // select the original input item
         mProfileList.FocusedItem = parentOfItemToSelect;
         mProfileList.EnsureVisible(parentOfItemToSelect.Index);
      }      

      /// <summary>
      /// Returns the first child row whose policy tag has the parameter's policy id, or null; the
      /// row's tag must be an ItemInfo.
      /// </summary>
      private ListViewItem GetItemToSelectAsDeferredParameter(ListViewItem parentOfItemToSelect, DeferredPolicyOptionParameter ip) {
         ItemInfo itemInfo = parentOfItemToSelect.Tag as ItemInfo;
         for (int i = 0; i < itemInfo.ChildItemCount; ++i) {
            HostProfileTags.PolicyTag policyTag = mProfileList.GetItemTag(itemInfo.ChildItems[i] as ListViewItem) as HostProfileTags.PolicyTag;
            if (policyTag != null) {
               if (policyTag.Policy.Id == ip.InputPath.PolicyId) {
                  return itemInfo.ChildItems[i] as ListViewItem;
               }
            }
         }
         return null;
      }
      /// <summary>
      /// Populate parameter metadata with existing parameter values.
      /// Some parameter's values may already exist.  For example, a policy
      /// option may define a key S of type string while other policy options
      /// use the same key S for the same type and they already have a value
      /// there is no point to prompt the user for the same info more than once.
      /// The existing value will be shown to the user in the UI for that 
      /// parameter.
      /// </summary>      
      /// <param name="poMeta"></param>
      private Hashtable PopulateDeferredParameterValues(Vmomi.Profile.PolicyOptionMetadata poMeta,
                                                        KeyAnyValueArray policyOptionParameterArray) {
         // Copies the parameter's existing values by key so the page opens with them filled in; a
         // key repeated later overwrites the earlier value, and an empty array gives an empty
         // table.
         Hashtable paramKeyValues = new Hashtable();
         for (int i = 0; i < policyOptionParameterArray.Count; i++) {                  
             paramKeyValues[policyOptionParameterArray[i].Key] = policyOptionParameterArray[i].Value;            
         }
         return paramKeyValues;
      }

      /// <summary>
      /// Runs on the UI thread through Invoke and builds the page as editable controls.
      /// </summary>
      private void CreateUIAsync(ListViewItem item) {
         PopulateControlPanel(item, false);
      }

      /// <summary>
      /// Walks the control panel down to group boxes nested two panel levels deep and saves each
      /// one; the returned flag is the result of the last group box saved.
      /// </summary>
      private bool SaveDeferredParametersOnCurrentPage() {
         bool hasMissingValues = false;
          foreach (Control ctrl in mControlPanel.Controls) {
            if (ctrl is Panel && ctrl.Visible) {
               foreach (Control child in ctrl.Controls) {
                  if (child is Panel && child.Visible) {                     
                      foreach (Control grandChild in child.Controls) {
                         if (grandChild is GroupBox && child.Visible) {
                            hasMissingValues = SaveDeferredParameter(grandChild);
                         }
                     }
                  }
               }
            }          
         }
         return hasMissingValues;      
      }

      /// <summary>
      /// Builds a fresh parameter for the current page's profile path and policy id from every
      /// input control tagged with ParameterMetadata, writing each value into the page tag even
      /// when it is missing; the array entry is replaced only when no required value is missing.
      /// </summary>
      private bool SaveDeferredParameter(Control c) {
         bool hasMissingValues = false;
         if (c is System.Windows.Forms.GroupBox) {
            HostProfileTags.DeferredParameterTag tag = mDefParamTag;
            DeferredPolicyOptionParameter deferredOp1 = new DeferredPolicyOptionParameter();
            deferredOp1.Parameter = new KeyAnyValueArray();
            deferredOp1.InputPath = new ProfilePropertyPath();
            deferredOp1.InputPath.ProfilePath = tag.propertyPath;
            deferredOp1.InputPath.PolicyId = tag.policyId;
            foreach (Control child in c.Controls) {
               // NumericTextBox is tested before TextBox below, so a numeric box is handled by its
               // own branch even if it is also a TextBox.
               if ((child is TextBox || child is NumericTextBox || child is ComboBox || child is CheckBox || child is PasswordControl)
                   && child.Tag is ParameterMetadata) {
                  ParameterMetadata param1 = child.Tag as ParameterMetadata;
                  KeyAnyValue keyAnyValue1 = new KeyAnyValue();
                  keyAnyValue1.Key = param1.Id.Key;
                  if (child is NumericTextBox) {
                     // A numeric value equal to the box's minimum counts as not entered; with a
                     // minimum of 0, a value of 0 marks the page as missing a value.
                     if ((child as NumericTextBox).Value != (child as NumericTextBox).Min) {
                        keyAnyValue1.Value = (child as NumericTextBox).Value;
                     } else
                     {
                        hasMissingValues = true;
                     }
                  } else if (child is TextBox) {
                      ParameterMetadata paramMeta = child.Tag as ParameterMetadata;
                     // String-array parameters get the text wrapped as a one-element array; an
                     // empty required entry is flagged and its value stays null.
                     if (paramMeta.Type == typeof(StringArray)) {
                        string[] stringarray = new string[1];
                        stringarray[0] = child.Text;
                        if (!param1.Optional && String.IsNullOrEmpty(stringarray[0])) {
                           hasMissingValues = true;
                        } else {
                           keyAnyValue1.Value = stringarray;
                        }
                     } else {
                        if (!param1.Optional && string.IsNullOrEmpty(child.Text)) {
                            hasMissingValues = true;
                        } else {
                            keyAnyValue1.Value = child.Text;
                        }
                     }
                  } else if (child is ComboBox) {
                     // The combo's selected item is stored as its string form, so a combo with no
                     // selection would throw here.
                     keyAnyValue1.Value = (child as ComboBox).SelectedItem.ToString();
                  } else if (child is CheckBox) {
                     if ((child as CheckBox).Checked) {
                        keyAnyValue1.Value = true;
                     } else {
                        keyAnyValue1.Value = false;
                     }
                  } else if (child is PasswordControl) {
                      PasswordControl passControl = child as PasswordControl;
                      if (passControl.IsValidPassword()) {
                          PasswordField field = new PasswordField();
                          field.Value = passControl.Password;

                          // The password is stored as a plain string or as a PasswordField
                          // depending on the declared parameter type; any other type asserts and
                          // leaves the value null.
                          if (param1.Type == typeof(string)) {
                              keyAnyValue1.Value = field.Value;
                          }
                          else if (param1.Type == typeof(PasswordField)) {
                              keyAnyValue1.Value = field;
                          }
                          else {
                              VpxDebug.Assert(false, "Parameter value cannot be saved.\nPasswordControl does not support parameter type: " + 
                                  param1.Type.FullName);
                          }

                          // An empty required password is flagged as missing and its value
                          // cleared.
                          if (!param1.Optional && string.IsNullOrEmpty(field.Value)) {
                              hasMissingValues = true;
                              keyAnyValue1.Value = null;
                          }
                      }
                      else {
                          hasMissingValues = true;
                      }
                  }
                  tag.DeferredParamValues[keyAnyValue1.Key] = keyAnyValue1.Value;
                  deferredOp1.Parameter.Append(keyAnyValue1);
               }
            }

            // Credential pages raise CredentialsEntered after their values are stored, so
            // subscribers see what was just entered.
            if (tag == this.mADUserNameParamTag || tag == this.mADPasswordParamTag || 
               tag == this.mADCredentialsParamTag) {
                   FireCredentialsEnteredEvent();
            }
           
            if (!hasMissingValues) {
               DeferredPolicyOptionParameter dpop = null;
               // An existing entry with the same profile path and policy id is removed first, so
               // each page contributes at most one parameter.
               foreach (DeferredPolicyOptionParameter dpopi in mDefParamArr) {
                  if(dpopi.InputPath.ProfilePath==deferredOp1.InputPath.ProfilePath &&
                     dpopi.InputPath.PolicyId == deferredOp1.InputPath.PolicyId)
                  {
                     dpop = dpopi;
                     break;
                  }
               }
               if(dpop!=null)
               {
                   mDefParamArr.Remove(dpop);
               }
               mDefParamArr.Append(deferredOp1);  
            }                     
         }
         return hasMissingValues;
      }

      /// <summary>
      /// While pages remain, a page whose editor saves moves the tracker to the next position and
      /// releases the worker; once the tracker has reached the page count, as on the task-list
      /// step, it is incremented and the worker released so it can start the apply task.
      /// </summary>
      private void mNextBtn_Click(object sender, EventArgs e) {
         if (mUserInputPositionTracker < mUserInputList.Count) {
             if (ValidateInput()) {
                 // The position comes from the current page's tag, so on page index 1 of 3 the
                 // tracker becomes 2 even after the user jumped pages through the list.
                 mUserInputPositionTracker = mDefParamTag.positionInList + 1;
                 // At the end of each page of the Wizard a click on next/user changes
                 // call this method and this releases a busy thread waiting for this
                 // event to happen.
                 mUserInputEvent.Set();
             }
         } else {
             // Tally this down as this is being called for the last page.
             mUserInputPositionTracker++;
             mUserInputEvent.Set();
         }
      }

      /// <summary>
      /// Moves the worker back one page when the current editor saves; IterateEvent disables this
      /// button on the first page.
      /// </summary>
      private void mPrevBtn_Click(object sender, EventArgs e) {
         if (ValidateInput()) {
             mUserInputPositionTracker = mDefParamTag.positionInList - 1;
             mUserInputEvent.Set();
         }
      }

      /// <summary>
      /// Get the Image index, describing the image which will be used in a 
      /// policy based on the policy's type.
      /// </summary>
      /// <param name="t"></param>
      /// <returns></returns>
      private int GetImageIndex(Type t) {
         if (t.IsAssignableFrom(typeof(Profile))) {
            return (int)ProfileImages.Profile;
         }
         if (t.IsAssignableFrom(typeof(PolicyMetadata))) {
            return (int)ProfileImages.Policy;
         }
         if (t.IsAssignableFrom(typeof(PolicyOption))) {
            return (int)ProfileImages.PolicyOption;
         }
         if (t == typeof(ArrayObject)) {
            return (int)ProfileImages.Folder;
         } else {
            return (int)ProfileImages.Profile;
         }
      }
      /// <summary>
      /// Configures the ControlPanel.
      /// </summary>
      private void Init() {

         try {
             // Fills the name and description from the cloned configuration and starts the tree
             // from a root row tagged with the clone's apply profile.
             mProfileNameTxt.Text = mProfileName;
             mProfileDescriptionTxt.Text = mProfileConfig.Annotation;
             mProfileList.Items.Clear();

            string name = mProfileName;

            ListViewItem root = mProfileList.AddItem(
               name
               , GetImageIndex(mProfileConfig.ApplyProfile.GetType()));
            
            HostProfileTags.ProfileTag tag = new HostProfileTags.ProfileTag();
            tag.Profile = mProfileConfig.ApplyProfile;
            mProfileList.SetItemTag(root, tag);
            mProfileList.AddChildItem(root, -1);
            // The tree starts expanded in the two input modes so every parameter row is reachable;
            // edit mode starts collapsed and expands only the root below.
            mProfileList.InitialExpandState = (mMode == DialogMode.ApplyProfile || mMode == DialogMode.UpdateAnswerFile);

            // Disable multi selection on list view
            mProfileList.MultiSelect = false;
            mProfileList.RemoveSelectionOnClick = false;

            // Register ListView events with delegates
            mProfileList.SelectedIndexChanged += new EventHandler(mProfileList_SelectedIndexChanged);

            mProfileList.BeforeSelect += new ListViewCancelEventHandler(mProfileList_BeforeSelect);

            mProfileList.BeginEdit += new ListViewEditEventHandler(mProfileList_BeginEdit);

            mProfileList.EndEdit += new ListViewEditEventHandler(mProfileList_EndEdit);
            miRename.Click += new EventHandler(OnRename);
            if (mMode == DialogMode.ApplyProfile || mMode == DialogMode.UpdateAnswerFile) {
               mInputRequiredItemListOrder = new Dictionary<ListViewItem, int>();
               mProfileNameTxt.Enabled = false;
               mProfileDescriptionTxt.Enabled = false;
               // Only in apply mode.
               mUserInputLbl.Visible = true;
               if (mMode == DialogMode.ApplyProfile) {
                   // Enter triggers Next rather than OK in apply mode, where OK is hidden.
                   AcceptButton = mNextBtn;
               }
            } else {
               // The add, remove and rename menu is only offered while editing.
               mProfileList.ShowingContextMenu += new ContextMenuEventHandler(mProfileList_ShowingContextMenu);
            }

            if (!mHasEditPrivilege) {
               mProfileNameTxt.Enabled = false;
               mProfileDescriptionTxt.Enabled = false;
            }

            using (new HourglassCursor()) {
                // The whole tree is built before anything is selected, as the existing note below
                // explains.
                BuildTree(root, -1);
                mProfileList.UseInitialExpandState = false;

                // Select(...) works on the first visible leaf? So we need to select
                //  when the tree has been completely built.
                mProfileList.SelectItem(mProfileList.GetItemTag(root));
                mProfileList.FocusedItem = root;
                // Compliance maps are built after the tree so selecting a policy row can find its
                // expression.
                InitComplianceData();
                if (mMode == DialogMode.EditProfile) {
                    mProfileList.ExpandItem(root);
                }
            }
          }
          catch (Exception e) {
              Dialogs.ShowException(e);
         }
      }
      #endregion

      protected override bool ProcessDialogKey(Keys keyData) {
         // When the list view handles the key itself, true reports it handled and the form's own
         // key handling, such as the accept and cancel buttons, is skipped.
         if (mProfileList.DoProcessKey(keyData)) {
            return true;
         }
         return base.ProcessDialogKey(keyData);
      }

      /// <summary>
      /// When the selection leaves a row that has an open editor, a user with edit privilege must
      /// save it successfully or the move is cancelled; after a successful save, or without
      /// privilege, the editor map is cleared.
      /// </summary>
      private void mProfileList_BeforeSelect(object sender, ListViewCancelEventArgs e) {
         if (e.ItemOld != null) {
             if (mCurrentItemControlMap.ContainsKey(e.ItemOld)) {
                 EditPolicyOptionUserControl usr = mCurrentItemControlMap[e.ItemOld];
                 if (mHasEditPrivilege && !usr.SaveSelectedPolicyOption()) {
                     e.Cancel = true;
                     mProfileList.Invalidate();
                     return;
                 }
                 mCurrentItemControlMap.Clear();
             }
         }         
      }

      /// <summary>
      /// Offers Add on a row holding an array of profiles, Remove (and Rename when the element type
      /// has a public instance Name property) on an element of such an array, and no menu on any
      /// other row.
      /// </summary>
      private void mProfileList_ShowingContextMenu(object sender, ContextMenuEventArgs e) {         
         if (e.Item == null) {
            return;
         }
         ListViewItem li = e.Item;
         HostProfileTags.ProfileTag tag = mProfileList.GetItemTag(li) as HostProfileTags.ProfileTag;

         if (IsProfileArray(li)) {
            miAddProfile.Visible = true;
            miRemoveProfile.Visible = false;
            miRename.Visible = false;
         } else {
            if (mChildParentMap.ContainsKey(li)
                 && IsProfileArray(mChildParentMap[li])) {
               miAddProfile.Visible = false;
               miRemoveProfile.Visible = true;
               if (tag.Type != null) {                  
                  MemberInfo[] nameMsr = tag.Type.GetMember("Name", MemberTypes.Property, BindingFlags.Public|BindingFlags.Instance);
                  miRename.Visible = (nameMsr != null && nameMsr.Length > 0);
               } else {
                  miRename.Visible = false;
               }
            } else {
               return;
            }
         }         

         mProfileContextMenu.Show(mProfileList, 
                                  VpxClient.Common.Util.Helper.PointToClient(mProfileList, e.Location));
      }

      /// <summary>
      /// Reads a public Key property by reflection and returns it as a string; a null object or a
      /// type without Key yields null.
      /// </summary>
      private string GetKey(QuabeVia.DataObject dataObj) {
         if (dataObj == null) {
            return null;
         }
         Type t = dataObj.GetType();
         PropertyInfo key = t.GetProperty("Key");
         if (key != null) {
            return (string)key.GetValue(dataObj, null);
         }
         return null;
      }

      private string GetMetadataKey(object obj) {
         return null;
      }

      /// <summary>
      /// Expands a row whose tag holds an apply profile or an array object: an array of apply
      /// profiles gets one child row per element, sorted using the element type's metadata, and
      /// each element is then expanded through TreeBuilder; any other profile goes straight to
      /// TreeBuilder for its own properties.
      /// </summary>
      private void BuildTree(ListViewItem rootItem, int index) {       
         
         HostProfileTags.ProfileTag tag = mProfileList.GetItemTag(rootItem) as HostProfileTags.ProfileTag;
         if (rootItem == null) return ;
         if (tag == null) return ;
         if (!(tag.Profile is ApplyProfile || tag.Profile is ArrayObject)) return ;

         HostProfileTags.ProfileTag parentTag = tag;
         object parent = parentTag.Profile;
         Type t = parentTag.Profile.GetType();

         // If rootItem represents an array of ApplyProfiles
         if (IsProfileArray(rootItem)) {
             ArrayObject rootArray = tag.Profile as ArrayObject;
             if (rootArray != null && rootArray.Count > 0) {
                 // The element type, and so the metadata and naming used for all elements, comes
                 // from the first element.
                 t = (rootArray.GetElement(0)).GetType();
                 string id = Util.IsGenericProfileType(t) ?
                     (rootArray.GetElement(0) as ApplyProfile).ProfileTypeName : t.FullName;
                 ProfileMetadata metadata = null;
                 mProfileMetadataMap.TryGetValue(id, out metadata);
                 Util.SortProfiles(rootArray, metadata);
                 foreach (ApplyProfile profile in rootArray) {
                     string name = string.Empty;
                     string profType = (t != typeof (ApplyProfile)) ? t.Name : profile.ProfileTypeName;
                     
                         if (metadata != null) {
                             // The metadata label is split on ':' and each part is resolved
                             // against the element; if the parts resolve to "x" and "y" the name
                             // is built as "x : y : " and trimmed at the last separator to "x :
                             // y".
                             string[] paths = metadata.Description.Label.Split(':');
                             foreach (string path in paths) {
                                 name += Util.GetNameFromLabel(profile, path) + " : ";
                             }
                             name = VpxClientCommon.Util.Helper.UnescapeSpecialCharacters(name.Remove(name.LastIndexOf(" : ")));
                         } else {
                             name = profType;
                         }
                     ListViewItem li = mProfileList.AddItem(
                        name
                        , GetImageIndex(rootItem.GetType()));           
                     HostProfileTags.ProfileTag childTag = new HostProfileTags.ProfileTag();
                     childTag.Profile = profile;
                     childTag.Type = profile.GetType();
                     if (Util.IsGenericProfileType(profile.GetType())) {
                         childTag.GenericProfileType = profile.ProfileTypeName;
                     }
                     string childKey = GetKey(profile);
                     if (!string.IsNullOrEmpty(childKey)) {
                         // An element's path is its parent's path extended with the element's key.
                         childTag.PropertyPath = PropertyPath.AppendedPath(tag.PropertyPath, childKey);
                     }
                     // Registering the row under its path is what lets deferred parameters and
                     // compliance locators find it later.
                     mPropertyPathMapToItem[childTag.PropertyPath.Value] = li;
                     mItemMapToPropertyPath[li] = childTag.PropertyPath;

                     mProfileList.SetItemTag(li, childTag);
                     mProfileList.AddChildItem(li, rootItem, index);
                     AddOtherItemPropertiesIfAny(profile, t.Name, li);
                     mChildParentMap[li] = rootItem;
                     // The element's own properties are expanded using the element type found
                     // above.
                     TreeBuilder(t, profile, li, index);
                 }
             }
         }
         else {
             // build tree from starting node.
             TreeBuilder(t, parent, rootItem, index);
         }        
      }

      /// <summary>
      /// Uses reflection over the properties of t and adds a child row for each property holding an
      /// apply profile, an array of apply profiles, or an ApplyProfilePropertyArray entry, then
      /// recurses through BuildTree; properties of type StaticRouteProfileArray are always skipped.
      /// </summary>
      private void TreeBuilder(Type t, object profile, ListViewItem li, int index) {
         HostProfileTags.ProfileTag mParentTag = mProfileList.GetItemTag(li) as HostProfileTags.ProfileTag;

         foreach (System.Reflection.PropertyInfo memberInfo in t.GetProperties()) {
             if (memberInfo.PropertyType == typeof(StaticRouteProfileArray)) {
                  continue;
             }
            if (memberInfo.PropertyType.IsSubclassOf(typeof(ApplyProfile)) ||
                memberInfo.PropertyType.IsSubclassOf(typeof(ArrayObject))) {

               object value = memberInfo.GetValue(profile, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public, null, null, null);
               ArrayList valueList = new ArrayList();
               List<HostProfileTags.ProfileTag> valueTagList = new List<HostProfileTags.ProfileTag>();
               List<string> belongsToList = new List<string>();
               // A single apply profile or an array of them becomes one row whose path is the
               // parent's path plus the property.
               if (value != null && (value is ApplyProfile || (value is ArrayObject && typeof(ApplyProfile).IsAssignableFrom((value as ArrayObject).ElementType)))) {
                  // Type is "subclass of ApplyProfile"
                  valueList.Add(value);
                  string type = (value is ArrayObject) ? (value as ArrayObject).ElementType.FullName : value.GetType().FullName;
                  belongsToList.Add(type);
                  HostProfileTags.ProfileTag tag = new HostProfileTags.ProfileTag();
                  PropertyPath path = PropertyPath.AppendedPath(mParentTag.PropertyPath, memberInfo);
                  tag.PropertyPath = path;
                  tag.Type = memberInfo.PropertyType;
                  valueTagList.Add(tag);
               }
               else {
                  // Type is "ApplyProfileArray"
                  if (!(value is ApplyProfilePropertyArray)) {
                      continue;
                  }
                  ApplyProfilePropertyArray array = value as ApplyProfilePropertyArray;
                  foreach (ApplyProfileProperty app in array) {
                      Type t2 = null; 
                     // A property holding exactly one object of the exact type ApplyProfile
                     // becomes a single profile row; any other count, or a single subclass
                     // instance, becomes an array row.
                     if (app.Profile.Count == 1 &&  app.Profile[0].GetType() == typeof(ApplyProfile)) {
                        valueList.Add(app.Profile[0]);
                        t2 = typeof(ApplyProfile);
                     } else {                        
                        valueList.Add(app.Profile);
                        t2 = typeof(ApplyProfileArray);
                     }
                     belongsToList.Add(app.PropertyName);
                     HostProfileTags.ProfileTag tag = new HostProfileTags.ProfileTag();
                     // The path is the parent's path string plus a dot and the property name, for
                     // example "a" and "b" give "a.b", or just the property name at the top.
                     string newPath = (mParentTag.PropertyPath != null) ?
                             mParentTag.PropertyPath.Value + "." + app.PropertyName :
                             app.PropertyName;
                     tag.PropertyPath = new PropertyPath(null, newPath);
                     tag.Type = t2;
                     tag.GenericProfileType = app.PropertyName;
                     valueTagList.Add(tag);
                  }
               }
               for (int i = 0; i < valueList.Count; i++) {
                  string name = memberInfo.PropertyType.Name;
                  object valueObj = valueList[i];
                  HostProfileTags.ProfileTag valueTag = valueTagList[i];
                  string belongTo = belongsToList[i];
                  bool isArray = false;

                  if (valueObj != null) {
                     if (typeof(ArrayObject).IsAssignableFrom(valueObj.GetType())) {
                        isArray = true;
                        // Set tag's type as arrayType
                        Type tempType = (valueObj as ArrayObject).ElementType;
                        // Arrays typed as plain ApplyProfile are named after the property they
                        // came from; arrays of other element types are named after that type, and
                        // arrays whose elements are not apply profiles get no row.
                        name = (tempType == typeof(ApplyProfile)) ? belongTo : (valueObj as ArrayObject).ElementType.Name;
                        if ((valueObj as ArrayObject).ElementType != typeof(ApplyProfile) &&
                           !(valueObj as ArrayObject).ElementType.IsSubclassOf(typeof(ApplyProfile))) {                           
                           continue;
                        }
                     }
                     else {
                        name = valueObj.GetType().Name;
                     }
                     valueTag.Profile = valueObj;
                  }

                  int profileImageIndex = 0;
                  if (isArray) {
                     profileImageIndex = GetImageIndex(typeof(ArrayObject));
                  }
                  else if (valueObj != null) {
                     profileImageIndex = GetImageIndex(valueObj.GetType());
                  }

                  // Metadata stored under the full type name or generic property name replaces the
                  // name with its localized label.
                  if (mProfileMetadataMap.ContainsKey(belongTo)) {
                     ProfileMetadata metadata = mProfileMetadataMap[belongTo];
                     name = metadata.Description.Label;
                  }
                  // Removes everything from the first '{' through the last '}', so "Port {0}
                  // group" becomes "Port  group".
                  if (name.Contains("{")) {
                     name = name.Remove(name.IndexOf("{"), name.LastIndexOf("}") - name.IndexOf("{") + 1);
                  }
                  Util.AdjustProfileName(ref name, memberInfo);
                  
                  name = VpxClientCommon.Util.Helper.UnescapeSpecialCharacters(name);

                  // A null value still gets a row, with image 0 and a tag whose Profile is null,
                  // which the Add menu can later fill.
                  ListViewItem li2 = mProfileList.AddItem(name, profileImageIndex);
                  mPropertyPathMapToItem[valueTag.PropertyPath.Value] = li2;
                  mItemMapToPropertyPath[li2] = valueTag.PropertyPath;
                  mProfileList.SetItemTag(li2, valueTag);
                  mProfileList.AddChildItem(li2, li, index);
                  if (!isArray) {
                     AddOtherItemPropertiesIfAny(valueObj as ApplyProfile, name, li2);
                  }
                  mChildParentMap[li2] = li;
                  // When an insert position was given, the new row's subtree is placed right after
                  // it; -1 appends.
                  if (index != -1) {
                     BuildTree(li2, li2.Index + 1);
                  } else {
                     BuildTree(li2, index);
                  }
               }
            }
         }
      }

      /// <summary>
      /// True only when the row's tag holds an array object whose element type is ApplyProfile or a
      /// subclass.
      /// </summary>
      private bool IsProfileArray(ListViewItem rootItem) {
         HostProfileTags.ProfileTag tag = mProfileList.GetItemTag(rootItem) as HostProfileTags.ProfileTag;
         if (tag == null) {
             return false;
         }
         object value = tag.Profile;
         if (value == null) {
             return false;
         }

         if (value is ArrayObject) {
            Type tempType = (value as ArrayObject).ElementType;
            if (typeof(ApplyProfile).IsAssignableFrom(tempType)) {
               return true;
            }
         }
         return false;
      }

      /// <summary>
      /// Names the row from the profile's Name property if it has one, then adds a policy row for
      /// each policy with its chosen option; if a row with a policy's label is already a child, the
      /// profile was already filled, so the panel is refreshed and, in the input modes, pruned
      /// before returning.
      /// </summary>
      private void AddOtherItemPropertiesIfAny(ApplyProfile profile, string profType, ListViewItem profileListItem) {
         if (profile == null) return ;

         foreach (PropertyInfo memberInfo in profile.GetType().GetProperties()) {
            if (memberInfo.Name == "Name") {
               // The Name value must be non-null for its string form to be taken.
               mProfileList.UpdateTextSubitem(profileListItem, 0, VpxClientCommon.Util.Helper.UnescapeSpecialCharacters(memberInfo.GetValue(profile, null).ToString()));
            } 
         }

         PolicyArray policies = profile.Policy;
          foreach (Policy p in policies)
          {
              PolicyMetadata metadata = null;
              metadata = mPolicyMetadataMap[p.Id];

              for (int i = 0; i < (profileListItem.Tag as ItemInfo).ChildItemCount; i++)
              {
                  ListViewItem itemToCheck = (profileListItem.Tag as ItemInfo).ChildItems[i] as ListViewItem;
                  // Rows are matched by their text, so an existing child whose text equals the
                  // policy's label counts as already added.
                  if (itemToCheck.Text == metadata.Id.Label)
                  {
                      // Profile has already been added recursively, 
                      // because of a composite policy
                      PopulateControlPanel(profileListItem, true);
                      if (mMode == DialogMode.ApplyProfile || mMode == DialogMode.UpdateAnswerFile)
                      {
                          RemoveUnwantedPolicyItem(profileListItem);
                      }
                      return;
                  }
              }

              Dictionary<string, PolicyOptionMetadata> poMap = new Dictionary<string, PolicyOptionMetadata>();
              HostProfileTags.PolicyTag policyTag = new HostProfileTags.PolicyTag();
              policyTag.Policy = p;
              policyTag.PolicyOptionParameterMap = poMap;
              // The policy row's tag carries the policy and a map from localized option label to
              // option metadata, filled in the loop below.
              ListViewItem li2 = mProfileList.AddItem(metadata.Id.Label, GetImageIndex(typeof(PolicyMetadata)));
              mProfileList.SetItemTag(li2, policyTag);
              mProfileList.AddChildItem(li2, profileListItem, -1);
              mChildParentMap[li2] = profileListItem;
              int count = 0;
              foreach (PolicyOptionMetadata m in metadata.PossibleOption)
              {
                  // Only the option the policy currently uses becomes the selected option and gets
                  // a row, but every possible option is localized and entered in the map.
                  if (p.PolicyOption.Id == m.Id.Key)
                  {
                      ListViewItem li3 = mProfileList.AddItem(m.Id.Label, GetImageIndex(typeof(PolicyOption)));
                      mProfileList.SetItemTag(li3, m);
                      policyTag.SelectedPolicyOption = m;
                      policyTag.PopMetaArr = m.Parameter;
                      mChildParentMap[li3] = li2;
                  }
                  // Option and parameter labels are localized in place on the shared metadata
                  // objects, so later readers see localized text.
                  m.Id.Label = Util.GetLocalizedStringsForProfiles(
                      mCatalogManager,
                      m.Id.Label,
                      m.Id.MessageCatalogKeyPrefix,
                      ".label",
                      m.Id.MessageArg);
                  m.Id.Summary = Util.GetLocalizedStringsForProfiles(
                      mCatalogManager,
                      m.Id.Summary,
                      m.Id.MessageCatalogKeyPrefix,
                      ".summary",
                      m.Id.MessageArg);

                  foreach (ParameterMetadata paramMeta in m.Parameter)
                  {
                      paramMeta.Id.Label = Util.GetLocalizedStringsForProfiles(
                          mCatalogManager,
                          paramMeta.Id.Label,
                          paramMeta.Id.MessageCatalogKeyPrefix,
                          ".label",
                          paramMeta.Id.MessageArg);
                      paramMeta.Id.Summary = Util.GetLocalizedStringsForProfiles(
                          mCatalogManager,
                          paramMeta.Id.Summary,
                          paramMeta.Id.MessageCatalogKeyPrefix,
                          ".summary",
                          paramMeta.Id.MessageArg);
                  }

                  // Options are keyed by localized label, so two options with the same label keep
                  // only the later one.
                  poMap[m.Id.Label] = m;
                  count++;
              }
          }
      }

      /// <summary>
      /// Builds the compliance lookups from the clone's default compliance profile and locators;
      /// any exception is swallowed, leaving the maps possibly empty or partly filled.
      /// </summary>
      private void InitComplianceData() {
            try {
                mNameToExpressionMap = new Dictionary<string, Expression>();
                mApplyPropPathToExpressionNameMap = new Dictionary<string, string>();
                ComplianceProfile complyProfile = mProfileConfig.DefaultComplyProfile;
                ComplianceLocatorArray complyLocatorArray = mProfileConfig.DefaultComplyLocator;
               
                ExpressionArray exprArray = complyProfile.Expression;
                foreach (Expression expr in exprArray) { 
                    mNameToExpressionMap[expr.Id] = expr;
                }
                foreach (ComplianceLocator complyLocator in complyLocatorArray) {
                    // The key joins the profile path string and policy id with a dot, for example
                    // "x.y" and "P" give "x.y.P", matching the key built when a policy row is
                    // selected.
                    mApplyPropPathToExpressionNameMap[complyLocator.ApplyPath.ProfilePath.ToPathString()
                        + "." + complyLocator.ApplyPath.PolicyId] = complyLocator.ExpressionName;
                }
            }
            catch (Exception e) {    
                e.ToString();
            }
      }

      /// <summary>
      /// Runs on each selection change with a row selected: it clears the compliance panel, saves
      /// and repositions the wizard in the input modes, shows the compliance expression for a
      /// policy row in edit mode, and rebuilds the control panel.
      /// </summary>
      private void mProfileList_SelectedIndexChanged(object sender, EventArgs e) {
         if (mProfileList.SelectedItems.Count > 0) {
            int count = mComplianceControlPanel.Controls.Count;
            Control ctrl;
            // Controls are removed from the end so indexes of those not yet removed stay valid,
            // and each checkbox's handler is detached before it is disposed.
            for (int i = count-1; i >= 0; i--) {
                ctrl = mComplianceControlPanel.Controls[i];
                if (ctrl is CheckBox) {
                    (ctrl as CheckBox).CheckedChanged -= chkBox_CheckedChanged;
                }
                mComplianceControlPanel.Controls.RemoveAt(i);
                ctrl.Dispose();
            }
            ListViewItem li = mProfileList.SelectedItems[0];                                  

            // If not question refresh the user input pane if the selected name
            // is present in the user input list.
            // If the user input at this index is different from the userinput 
            // we have currently loaded. Populate the user input list with the 
            // one at the newly selected index.

            if (mMode == DialogMode.ApplyProfile || mMode == DialogMode.UpdateAnswerFile) {
               // The current page is saved before switching, so clicking another row does not lose
               // typed values.
               SaveDeferredParametersOnCurrentPage();
               if (mInputRequiredItemListOrder.ContainsKey(li)) {
                  mUserInputPositionTracker = mInputRequiredItemListOrder[li];
                  // Selecting an input row moves the tracker and current tag to that row's page
                  // without releasing the worker; the worker's own loop is unaffected until a
                  // button sets the event.
                  if (mUserInputPositionTracker != mInputRequiredItemListOrder.Keys.Count) {
                     FormHostApplyProfile_IterateEvent(mUserInputPositionTracker);
                     DeferredPolicyOptionParameter ftp = mUserInputList[mUserInputPositionTracker];
                     mDefParamTag = mDeferredParameters[ftp];
                  }
               }
            }

            bool readOnly = !mHasEditPrivilege;

            mSelectedItem = li;
            object o = mProfileList.GetItemTag(li);

            if (mMode == DialogMode.EditProfile && o is HostProfileTags.PolicyTag) {
                // Policy rows always have a parent entry, since AddOtherItemPropertiesIfAny
                // records one for each.
                ListViewItem parent = mChildParentMap[li];
                if (mItemMapToPropertyPath.ContainsKey(parent)
                    && mApplyPropPathToExpressionNameMap.ContainsKey(mItemMapToPropertyPath[parent].ToPathString() + "."
                        + (o as HostProfileTags.PolicyTag).Policy.Id)) {
                    Expression tmp = mNameToExpressionMap[mApplyPropPathToExpressionNameMap[mItemMapToPropertyPath[parent].ToPathString() + "."
                        + (o as HostProfileTags.PolicyTag).Policy.Id]];
                    HostProfileTags.ProfileTag pTag = mProfileList.GetItemTag(parent) as HostProfileTags.ProfileTag;
                    HostProfileTags.PolicyTag polTag = mProfileList.GetItemTag(li) as HostProfileTags.PolicyTag;
                    PopulateComplianceTab(pTag, polTag, tmp);
                }
            }
            // Without edit privilege the panel is built read-only; selecting a row otherwise
            // builds editable controls.
            PopulateControlPanel(li, readOnly);
         }
      }
      /// <summary>
      /// Writes the edited label into the profile's Name property through reflection; any
      /// exception, such as a row whose tag is not a profile tag, is ignored.
      /// </summary>
      private void mProfileList_EndEdit(object sender, LabelEditEventArgsEx e) {        
         try {
            ListViewItem li = e.Item;
            ApplyProfile ap = (mProfileList.GetItemTag(li) as HostProfileTags.ProfileTag).Profile as ApplyProfile;
            foreach (PropertyInfo memberInfo in ap.GetType().GetProperties()) {
               if (memberInfo.Name == "Name") {
                  memberInfo.SetValue(ap, e.Label, null);
               }
            }
         } catch // can't check incoming data
         {
         }
      }

      /// <summary>
      /// Inline renaming is refused for option rows and for rows whose parent is not an array of
      /// profiles; the root has no parent entry, so only the first test applies to it.
      /// </summary>
      void mProfileList_BeginEdit(object sender, LabelEditEventArgsEx e) {
         ListViewItem li = e.Item;
         object o = mProfileList.GetItemTag(li);
         if (o is PolicyOptionMetadata) {
            e.CancelEdit = true;
         }

         if (mChildParentMap.ContainsKey(li) && !IsProfileArray(mChildParentMap[li])) {
            e.CancelEdit = true;
         }
      }

      /// <summary>
      /// Opens an inline text box in column 0 of the row the context menu was shown for; EndEdit
      /// stores the result.
      /// </summary>
      private void OnRename(object sender, EventArgs e) {
         mProfileList.CreateTextBox(mProfileList.ContextMenuItem, 0);
      }

      /// <summary>
      /// Prompts for a name when the profile's type has a Name property; cancelling returns false
      /// so the caller abandons the new profile, and types without Name return true without
      /// prompting.
      /// </summary>
      private bool AskUserForPropertiesIfAny(ApplyProfile genericProfile) {
         foreach (PropertyInfo memberInfo in genericProfile.GetType().GetProperties()) {
            if (memberInfo.Name == "Name") {
               FormProfileName fpn = new FormProfileName(false);
               if (fpn.ShowDialog() == DialogResult.OK) {
                  memberInfo.SetValue(genericProfile, fpn.ProfileName, null);
               } else {
                  return false;
               }
            }           
         }
         return true;
      }

      /// <summary>
      /// On an array row, creates a default element (its generic type from the tag or its class
      /// name), asks for a name, appends it and builds its rows; on a row whose single profile is
      /// missing, creates a default profile and builds beneath that row.
      /// </summary>
      private void miAddProfile_Click(object sender, EventArgs e) {
         Cursor.Current = Cursors.WaitCursor;
         ListViewItem li = mProfileList.ContextMenuItem;
         HostProfileTags.ProfileTag tag = mProfileList.GetItemTag(li) as HostProfileTags.ProfileTag;
         if (tag != null) {
            if (tag.Profile != null && typeof(ArrayObject).IsAssignableFrom(tag.Profile.GetType())) {
               Type elementType = (tag.Profile as ArrayObject).ElementType;
               string genericProfileType = null;
               if (Util.IsGenericProfileType(elementType)) {
                   genericProfileType = tag.GenericProfileType;
               } else {
                   genericProfileType = elementType.Name;
               }
               ApplyProfile profile = mProfileManager.CreateDefaultProfile(elementType, genericProfileType, mHostProfile);

               // Ask user for a name for the added profile
               if (!AskUserForPropertiesIfAny(profile)) {
                  return;
               }

               (tag.Profile as ArrayObject).Insert((tag.Profile as ArrayObject).Count, profile);
               // The row starts with the type name; AddOtherItemPropertiesIfAny then replaces it
               // with the Name value when the type has one.
               string childType = (Util.IsGenericProfileType(profile.GetType())) ? profile.ProfileTypeName : profile.GetType().Name;
               ListViewItem childNode = mProfileList.AddItem(childType, GetImageIndex(tag.Profile.GetType()));
               HostProfileTags.ProfileTag childTag = new HostProfileTags.ProfileTag();
               childTag.Profile = profile;
               if (Util.IsGenericProfileType(profile.GetType())) {
                   childTag.GenericProfileType = profile.ProfileTypeName;
               }

               mProfileList.SetItemTag(childNode, childTag);
               mChildParentMap[childNode] = li;
               mProfileList.AddChildItem(childNode, li, -1);
               AddOtherItemPropertiesIfAny(profile, (tag.Profile as ArrayObject).ElementType.Name, childNode);
               BuildTree(childNode, -1);
            } else if (tag.Type != null && tag.Profile == null) {
               // Add a Profile
               object o = mProfileManager.CreateDefaultProfile(tag.Type, null, null);

               tag.Profile = o;
               BuildTree(li, -1);
            }
            // Redraws the clicked row so its expand state reflects the new children.
            mProfileList.RedrawItems(li.Index, li.Index, true);
         }     
         Cursor.Current = Cursors.Arrow;
      }

      /// <summary>
      /// Scans the parent's children from the end for the context-menu row, removes that row and
      /// removes its profile from the parent's array so the change reaches the saved configuration.
      /// </summary>
      private void miRemoveProfile_Click(object sender, EventArgs e) {
         ListViewItem itemToRemove = mProfileList.ContextMenuItem;
         ListViewItem parent = mChildParentMap[itemToRemove];                  
         for (int i = (parent.Tag as ItemInfo).ChildItemCount - 1; i >= 0; i--) {
            ListViewItem child = (parent.Tag as ItemInfo).ChildItems[i] as ListViewItem;
            if (child == itemToRemove) {
               mProfileList.RemoveItem(child, false);
               HostProfileTags.ProfileTag parentTag = mProfileList.GetItemTag(parent) as HostProfileTags.ProfileTag;
               (parentTag.Profile as ArrayObject).Remove((mProfileList.GetItemTag(child) as HostProfileTags.ProfileTag).Profile);
               break;
            }
         }
         mProfileList.Refresh();
      }

      /// <summary>
      /// Creates the editor for a policy row: the policy tag comes from the tag passed in when it
      /// is a policy tag, otherwise from the row itself, and the parent profile tag comes from the
      /// row's parent entry, which must exist.
      /// </summary>
      private EditPolicyOptionUserControl UIGenerator(ListViewItem item,
                                          object tag,                                          
                                          bool enablePolicyOptionChanges,
                                          bool readOnly) {
      object o = null;
      if (tag == null) {
         o = mProfileList.GetItemTag(item);
      } else {
         o = tag;
      }            

      HostProfileTags.PolicyTag policyTag = null;
      HostProfileTags.ProfileTag parentTag = null;
      if (!(o is HostProfileTags.PolicyTag)) {
         policyTag = mProfileList.GetItemTag(item) as HostProfileTags.PolicyTag;
         ListViewItem parent = mChildParentMap[item];
         parentTag = mProfileList.GetItemTag(parent) as HostProfileTags.ProfileTag;
      }else if (o is HostProfileTags.PolicyTag) {             
         policyTag = o as HostProfileTags.PolicyTag;
         ListViewItem parent = mChildParentMap[item];           
         parentTag = mProfileList.GetItemTag(parent) as HostProfileTags.ProfileTag;
      }

      // The current page tag is handed to the editor so it can show and fill deferred parameter
      // values.
      EditPolicyOptionUserControl control = new EditPolicyOptionUserControl(mProfileManager.Service,
                                                                            parentTag,
                                                                            policyTag,
                                                                            mPolicyMetadataMap,                                                                            
                                                                            mDefParamTag,
                                                                            enablePolicyOptionChanges,
                                                                            readOnly);

      // Option changes made in the editor are written back to the selected row's tag through
      // dynamicUIGen_ProfileChanged.
      control.ProfileChanged += new EditPolicyOptionUserControl.ProfileChange(dynamicUIGen_ProfileChanged);
      return control;
      }

      /// <summary>
      /// Replaces the tag of the selected row with the policy tag the editor reports.
      /// </summary>
      private void dynamicUIGen_ProfileChanged(HostProfileTags.PolicyTag policyTag) {
         if (mProfileList.SelectedItems.Count > 0) {
            ListViewItem li = mProfileList.SelectedItems[0];           
            mProfileList.SetItemTag(li, policyTag);
         }
      }

      /// <summary>
      /// Shows only simple expressions, using a read-only editor just to render the expression
      /// control; the expression type must have metadata or the lookup throws, and a null control
      /// leaves the tab empty.
      /// </summary>
      private void PopulateComplianceTab(HostProfileTags.ProfileTag profileTag, HostProfileTags.PolicyTag policyTag, Vmomi.Profile.Expression exp)
      {
          if (mComplianceManager == null) {
              return;
          }

          if (exp is Vmomi.Profile.SimpleExpression)
          {
              Vmomi.Profile.SimpleExpression simpleExp = exp as Vmomi.Profile.SimpleExpression;
              Vmomi.Profile.ExpressionMetadata eMeta = mExpressionMetadataMap[simpleExp.ExpressionType];

              EditPolicyOptionUserControl dynamicUIGen = new EditPolicyOptionUserControl(mProfileManager.Service,
                                                                            profileTag,
                                                                            policyTag,
                                                                            mPolicyMetadataMap,
                                                                            null,
                                                                            false,
                                                                             true);

              Control control = dynamicUIGen.GetSimpleExpressionControl(simpleExp, eMeta);
              if (control == null) {
                  return;
              }

              CreateComplianceControl(control as FlowLayoutPanel, simpleExp);
          }
      }

      /// <summary>
      /// Places an enable checkbox at (5, 10) and the expression panel to its right at (25, 13),
      /// with width panel width minus 30, so a 400-pixel panel gives a 370-pixel expression panel.
      /// </summary>
      private void CreateComplianceControl(FlowLayoutPanel panel, Vmomi.Profile.SimpleExpression simpleExp)
      {
          int xLoc = 5;
          int yLoc = 10;
          CheckBox chkBox = new CheckBox();
          chkBox.Location = new Point(xLoc, yLoc);
          chkBox.Width = 15;
          chkBox.Tag = simpleExp;
          // Checked means enabled, that is the expression id is not in the disabled list.
          chkBox.Checked = !mDisabledExpressionList.Contains(((Vmomi.Profile.Expression)simpleExp).Id);
          chkBox.CheckedChanged += chkBox_CheckedChanged;

          mComplianceControlPanel.Controls.Add(chkBox);

          panel.Location = new Point(xLoc + 20, yLoc + 3);
          panel.Width = mComplianceControlPanel.Width - (xLoc + 25);

          mComplianceControlPanel.Controls.Add(panel);
      }

      /// <summary>
      /// Keeps the disabled list in step with the checkbox without adding duplicates; UpdateProfile
      /// later compares the list with the server copy.
      /// </summary>
      private void chkBox_CheckedChanged(object sender, EventArgs e) {
          CheckBox chkBox = sender as CheckBox;
          Vmomi.Profile.Expression expr = chkBox.Tag as Vmomi.Profile.Expression;
          if (chkBox.Checked) {
              if (this.mDisabledExpressionList.Contains(expr.Id)) {
                  this.mDisabledExpressionList.Remove(expr.Id);
              }
          }
          else {
              if (!this.mDisabledExpressionList.Contains(expr.Id)) {
                  this.mDisabledExpressionList.Append(expr.Id);
              }
          }
      }

      /// <summary>
      /// This method will rebuilds and reconfigures all the dynamic controls that are 
      /// required to get the policy options and parameters from the user.
      /// </summary>
      /// <param name="profileListItem"></param>
      /// <param name="readOnly"></param>
      private void PopulateControlPanel(ListViewItem profileListItem,
          bool readOnly) {

          // Every rebuild starts with an empty panel, the layout cursor back at (5, 5) and the
          // recursion counter at zero.
          DisposeControlsInControlPanel();
          mLocationX = 5;
          mLocationY = 5;          
          mPopulateControlsInvocationCounter = 0;
          RecursivelyPopulateControlPanel(profileListItem, null, readOnly);
      }

      private void DisposeControlsInControlPanel() {
          // dispose all controls in reverse order
          if (mControlPanel.Controls.Count > 0) {
              // Removing from the highest index keeps the indexes of the remaining controls valid.
              for (int i = mControlPanel.Controls.Count - 1; i >= 0; i--) {
                  Control ctrl = mControlPanel.Controls[i];
                  mControlPanel.Controls.RemoveAt(i);
                  ctrl.Dispose();
              }
          }  
      }

      /// <summary>
      /// Lays out controls for a row according to its tag: a profile gets a boxed header and
      /// read-only sections for every child, a policy gets a line header (with an Edit link when
      /// read-only for a privileged user) followed by its selected option, and an option gets the
      /// editor's controls.
      /// </summary>
      private void RecursivelyPopulateControlPanel(ListViewItem profileListItem, 
                                                   object tag, 
                                                   bool readOnly) {
         if (mPopulateControlsInvocationCounter > POPULATE_CONTROLS_INVOCATION_LIMIT) {
             return ;
         }

         mPopulateControlsInvocationCounter++;
         
         // Rows without a parent entry, such as the root, produce nothing, so selecting the root
         // leaves the panel empty.
         if (!mChildParentMap.ContainsKey(profileListItem)) {
            return;
         }

         object o = null;
         if (tag == null) {
            o = mProfileList.GetItemTag(profileListItem);
         } else {
            o = tag;
         }

         HeaderLabel header = new HeaderLabel();
         header.Anchor = AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Right;

         if (o is HostProfileTags.ProfileTag) {            
            header.Caption = profileListItem.Text;
            header.BorderStyle_ = HeaderLabel.Style.Box;
            header.Width = mControlPanel.ClientSize.Width - 40;
            header.Height = 25;
            header.Location = new Point(mLocationX, mLocationY);
            mControlPanel.Controls.Add(header);
            mLocationY += (header.Height + 5);

            if ((profileListItem.Tag as ItemInfo).ChildItems == null || 
                (profileListItem.Tag as ItemInfo).ChildItems.Count == 0) {
                return;
            }

            foreach (ListViewItem ppoListItem in (profileListItem.Tag as ItemInfo).ChildItems) {
               // Children of a profile are always shown read-only, so a profile page lists its
               // policies for viewing with Edit links to open each one.
               RecursivelyPopulateControlPanel(ppoListItem, null, true);
            }
         } else if (o is HostProfileTags.PolicyTag) {
            if (mPolicyMetadataMap.ContainsKey((o as HostProfileTags.PolicyTag).Policy.Id)) {
               // Policy headers prefer the policy's localized summary and fall back to the row
               // text.
               header.Caption = mPolicyMetadataMap[(o as HostProfileTags.PolicyTag).Policy.Id].Id.Summary;
            } else {
               header.Caption = profileListItem.Text;
            }
            header.BorderStyle_ = HeaderLabel.Style.Line;
            header.Width = mControlPanel.ClientSize.Width - 50;
            header.Height = 25;
            header.Location = new Point(mLocationX + 10, mLocationY);
            mControlPanel.Controls.Add(header);

            if (readOnly && mHasEditPrivilege) {
               // Add a link Edit when the dialog is read-only
               LinkButton lb = new LinkButton();
               lb.Anchor = AnchorStyles.Right | AnchorStyles.Top;
               lb.Text = Resource.GetString("FormApplyProfileEditor.Edit");
               lb.Click += new EventHandler(EditLink_Click);
               lb.Tag = profileListItem;
               lb.Height = header.Height - 3;
               lb.Width = EvteTo.CustomControls.Util.DrawA.GetTextExtent(lb, lb.Text, false) + 5;
               // The link is right-aligned in the header: with the header at x 15 and width 300
               // and a link 40 wide, it sits at x 265, two pixels below the header top.
               lb.Location = new Point(mLocationX + header.Width - lb.Width, mLocationY + 2);
               mControlPanel.Controls.Add(lb);
               lb.BringToFront();
            }
            mLocationY += header.Height;
            RecursivelyPopulateControlPanel(profileListItem, 
                                            (o as HostProfileTags.PolicyTag).SelectedPolicyOption, 
                                            readOnly);
         } else if (o is PolicyOptionMetadata) {                       
            PolicyOptionMetadata poMeta = o as PolicyOptionMetadata;
            // Changing the chosen option is allowed only when the dialog was opened without an
            // entity.
            EditPolicyOptionUserControl usr = UIGenerator(profileListItem, poMeta,
                                                                      mManagedEntity == null,
                                                                      readOnly);
            // Registering the editor lets BeforeSelect and ValidateInput save it before the
            // selection moves or the dialog commits.
            mCurrentItemControlMap[profileListItem] = usr;
            if (!readOnly) {
               usr.Panel.Enabled = true;
               usr.Panel.Location = new Point(mLocationX + 5, mLocationY);
               mLocationY += usr.Panel.Height + 5;
               mControlPanel.Controls.Add(usr.Panel);
            } else {
               // Read-only composite options show their composite panel with buttons hidden and
               // backgrounds set to the window colour.
               if (o is CompositePolicyOptionMetadata) {
                  usr.CompositeControlPanel.Location = new Point(mLocationX + 5, mLocationY);
                  usr.CompositeControlPanel.BackColor = Color.FromKnownColor(KnownColor.Window);
                  foreach (Control c in usr.CompositeControlPanel.Controls) {
                     if (c is Button) {
                        c.Visible = false;
                     } else if (c is Panel || c is Label) {
                        c.BackColor = SystemColors.Window;
                     }
                  }
                  mLocationY += usr.CompositeControlPanel.Height + 5;
                  mControlPanel.Controls.Add(usr.CompositeControlPanel);
               } else {                  
                  // The controls are copied first because adding each one to mControlPanel takes
                  // it out of the editor's collection, which would change the collection during
                  // iteration.
                  foreach (Control c in new ArrayList(usr.ControlPanel.Controls)) {
                     c.Location = new Point(mLocationX + 5, mLocationY);
                     mLocationY += c.Height + 5;
                     mControlPanel.Controls.Add(c);
                  }
               }
            }            
         }
      }

      /// <summary>
      /// Walks up from the row behind the Edit link, collecting parents until one currently has a
      /// visible index, expands them from the top down, then selects the row so the selection
      /// handler rebuilds the panel as editable.
      /// </summary>
      private void EditLink_Click(object sender, EventArgs e) {
         if ((sender as LinkButton).Tag is ListViewItem) {                                   
            ListViewItem li = (sender as LinkButton).Tag as ListViewItem;
            Stack<ListViewItem> parents = new Stack<ListViewItem>();
            bool foundParent = true;
            ListViewItem current = li;
            while (foundParent) {
               if (mChildParentMap.ContainsKey(current)) {
                  ListViewItem parent = mChildParentMap[current];
                  parents.Push(parent);
                  current = parent;
                  if(parent.Index!=-1)
                  {
                     foundParent = false;  
                  }
               }
            }

            while(parents.Count!=0) {
               ListViewItem li0=parents.Pop();
               mProfileList.ExpandItem(li0);
               mProfileList.EnsureVisible(li0.Index);
            }

            mProfileList.FocusedItem = li;
            li.Selected = true;
            mProfileList.EnsureVisible(li.Index);
         }
      }

      /// <summary>
      /// Returns the first deferred parameter whose profile path equals the row's path, or null
      /// when the row has no path or no parameters exist yet.
      /// </summary>
      private DeferredPolicyOptionParameter GetDeferredPolicyOptionParameter(ListViewItem li) {
         if (mItemMapToPropertyPath.ContainsKey(li)) {
            PropertyPath path = mItemMapToPropertyPath[li];
            if (mDeferredParameters != null) {
               foreach (DeferredPolicyOptionParameter dParam in mDeferredParameters.Keys) {
                  if (dParam.InputPath.ProfilePath == path) {
                     return dParam;
                  }
               }
            }
         }
         return null;
      }

      /// <summary>
      /// Sends the clone's apply profile, the working name, the description text box and an enabled
      /// flag in one complete spec; the disabled-expression list is included only when it differs
      /// from the server copy, and errors from the asynchronous update are shown by the callback.
      /// </summary>
      private void UpdateProfile() {
         try {
             Vmomi.Profile.Host.HostProfile.CompleteConfigSpec ccfgSpec = new Vmomi.Profile.Host.HostProfile.CompleteConfigSpec();
             ccfgSpec.ApplyProfile = mProfileConfig.ApplyProfile;
             if (HasDisabledExpressionListChanged()) {
                 ccfgSpec.DisabledExpressionListChanged = true;
                 ccfgSpec.DisabledExpressionList = mDisabledExpressionList;
             }
             ccfgSpec.Name = mProfileName;
             ccfgSpec.Annotation = mProfileDescriptionTxt.Text;
             ccfgSpec.Enabled = true;
             mHostProfile.Update(ccfgSpec, OnUpdateProfileReturn);
         } catch (Exception e) {
            Dialogs.ShowException(e);
         }         
      }
      private void OnUpdateProfileReturn(QuabeVia.MethodInvocation mi) {
         if (mi.Error != null) {
            Util.ShowError(mi.Error, mCatalogManager);
         }
      }


      /// <summary>
      /// Compares the edited list with the server copy element by element, so [a, b] against [b, a]
      /// counts as changed.
      /// </summary>
      private bool HasDisabledExpressionListChanged() {
          if (mDisabledExpressionList.Count != mProfileConfigActual.DisabledExpressionList.Count) {
              return true;
          }
          for (int i = 0; i < mDisabledExpressionList.Count; i++) {
              if (mDisabledExpressionList[i] != mProfileConfigActual.DisabledExpressionList[i]) {
                  return true;
              }
          }
          return false;
      }

      /// <summary>
      /// Edit mode normalizes the name, saves the open editor and sends the update; answer-file
      /// mode saves the current page and writes the collected values as a new answer file; the
      /// dialog closes with OK unless validation fails.
      /// </summary>
      private void mOkBtn_Click(object sender, EventArgs e) {
         if (mMode == DialogMode.EditProfile) {
            // In edit mode.
            AdjustProfileName(); // Adjust profile name before continuing ...
            if (!ValidateInput()) {
               // Can have missing inputs, user will need to go back and fix it
               return;
            }
            UpdateProfile();
         } else if (mMode == DialogMode.UpdateAnswerFile) {
             // Update Answer file mode
             if (!ValidateInput()) {
                 return;
             }
             SaveDeferredParametersOnCurrentPage();
             Vmomi.Profile.Host.ProfileManager.AnswerFileOptionsCreateSpec spec = new Vmomi.Profile.Host.ProfileManager.AnswerFileOptionsCreateSpec();
             spec.UserInput = mDefParamArr;
             // When the initial execute asked for input, Execute is run again with the collected
             // values and its required input is written instead; a failure is only traced and the
             // collected array is written as it is.
             if (this.mInitialExecuteResult != null && IsDeferredUserInputRequired(this.mInitialExecuteResult)) {
                 try {
                     HourglassCursor hc = new HourglassCursor();
                     using (hc) {
                         ExecuteResult execRes = this.mHostProfile.Execute((Vmomi.HostSystem)this.mManagedObject, mDefParamArr);
                        spec.UserInput = execRes.RequireInput;
                     }
                 }
                 catch (Exception ex) {
                     VpxDebug.Log.Trace(ex);
                 }
             }
             Vmomi.Task task = mProfileManager.UpdateAnswerFile((Vmomi.HostSystem)this.mManagedObject, spec);
             TaskMonitor.Watch(task, new TaskMonitor.TaskCompletionHandler(OnUpdateAnswerFileCompleted));
             // Moving the tracker to the page count makes the waiting worker exit its loop once
             // released.
             mUserInputPositionTracker = mUserInputList.Count;
             // At the end of each page of the Wizard a click on next/user changes
             // call this method and this releases a busy thread waiting for this
             // event to happen.
             mUserInputEvent.Set();
         }

         DialogResult = DialogResult.OK;   
      }

      /// <summary>
      /// Succeeds when nothing is selected or the selected row has no editor; otherwise the editor
      /// must save its policy option.
      /// </summary>
      private bool ValidateInput() {
          if (mProfileList.SelectedItems.Count > 0) {
              if (mCurrentItemControlMap.ContainsKey(mProfileList.SelectedItems[0])) {
                  EditPolicyOptionUserControl usr = mCurrentItemControlMap[mProfileList.SelectedItems[0]];
                  if (!usr.SaveSelectedPolicyOption()) {
                      return false;
                  }
              }
          }
         return true;         
      }

      private void mCancelBtn_Click(object sender, EventArgs e) {
          DialogResult = DialogResult.Cancel;
      }

      private void mProfileNameTxt_Leave(object sender, EventArgs e) {
         AdjustProfileName();
      }

      /// <summary>
      /// A blank or whitespace-only name restores the previous name, so "   " reverts; any other
      /// text is adopted as typed, without trimming.
      /// </summary>
      private void AdjustProfileName() {
         if (mProfileNameTxt.Text.Trim() == string.Empty) {
            mProfileNameTxt.Text = mProfileName;
         } else {
            mProfileName = mProfileNameTxt.Text;
         }
      }

      /// <summary>
      /// The description is copied into the server-side configuration object on leave;
      /// UpdateProfile reads the text box directly.
      /// </summary>
      private void mProfileDescriptionTxt_Leave(object sender, EventArgs e) {
         mProfileConfigActual.Annotation = mProfileDescriptionTxt.Text;
      }

      /// <summary>
      /// Opens the help topic that matches the dialog mode, with edit help as the default.
      /// </summary>
      private void mHelpButton_Click(object sender, EventArgs e) {
         if (mMode == DialogMode.ApplyProfile) {
            VmHelp.ShowHTMLHelp("IDH_PROFILE_APPLY");
         } else if (mMode == DialogMode.UpdateAnswerFile) {
             VmHelp.ShowHTMLHelp("IDH_UPDATE_ANSWER_FILE");
         } else {
            VmHelp.ShowHTMLHelp("IDH_PROFILE_EDIT");
         }
      }
   }
}
