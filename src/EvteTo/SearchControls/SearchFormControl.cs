/*
 * A WinForms search form made of a simple search widget, an advanced criteria panel, a search
 * button and two link buttons. Each button click, widget event and observer notification is
 * wrapped in a Command, passed to PresentationCommander with this view, and ends up calling the
 * SearchFormController bound to this control. The explicit ISearchFormView members StartSearch and
 * CancelSearch turn into the public SearchStarted and SearchCanceled events. Whether the advanced
 * panel is visible decides VisualMode. The constructor binds the controller and registers for
 * three notification kinds, and these registrations are removed when the window handle is
 * destroyed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using EvteTo.CustomControls;
using EvteTo.SearchControls.Common;
using EvteTo.SearchControls.Configuration;
using EvteTo.SearchControls.Controllers;
using EvteTo.SearchControls.Helpers;
using EvteTo.SearchControls.Resources;
using EvteTo.SearchControls.Results;
using EvteTo.SearchControls.Views;
using VpxClientCommon;

namespace EvteTo.SearchControls
{
   public class SearchFormControl : UserControl, ISearchFormView, IControlView, IEnableView, ISearchableView, IFlatView, IInitializedState, Notification.ITokenObserver, Notification.IPropertyObserver, Notification.IPropertyContainerObserver
   {
      /// <summary>
      /// The controller is not stored in a field. Each access looks it up again through
      /// ControllerManager, which returns the one bound to this view in the constructor.
      /// </summary>
      private SearchFormController Controller
      {
         get
         {
            return ControllerManager.GetController<SearchFormController>(this);
         }
      }

      /// <summary>
      /// Passes straight through to the advanced panel, so its value only means something after
      /// InitializeComponent has created that panel.
      /// </summary>
      public bool SearchPropertyContainerAutoScroll
      {
         get
         {
            return mAdvancedSearchControl.SearchPropertyContainerAutoScroll;
         }
         set
         {
            mAdvancedSearchControl.SearchPropertyContainerAutoScroll = value;
         }
      }

      public Size SearchPropertyContainerMaximumSize
      {
         get
         {
            return mAdvancedSearchControl.SearchPropertyContainerMaximumSize;
         }
         set
         {
            mAdvancedSearchControl.SearchPropertyContainerMaximumSize = value;
         }
      }

      /// <summary>
      /// InitializeComponent runs first. This way every child control that the view properties
      /// return is already set when the controller and the observer registrations are created.
      /// </summary>
      public SearchFormControl()
      {
         InitializeComponent();

         // create the controllers
         var controller = new SearchFormController(this, new MessageBoxCreator());

         // associate the controllers with the view
         ControllerManager.BindController<ISearchFormView>(this, controller);

         // register for the token and property notifications so that we can refresh accordingly
         IRegister<Notification.ITokenObserver> tokenRegister = EventAggregator.CreateInstance();
         // Each register comes from its own CreateInstance call. The three are kept in locals so
         // the HandleDestroyed handler can unregister from the same instances.
         tokenRegister.Register(this);
       
         IRegister<Notification.IPropertyObserver> propertyRegister = EventAggregator.CreateInstance();
         propertyRegister.Register(this);

         IRegister<Notification.IPropertyContainerObserver> propertyContainerRegister = EventAggregator.CreateInstance();
         propertyContainerRegister.Register(this);

         // Unregistering when the handle is destroyed stops the aggregator from keeping this
         // control registered, and sending it notifications, after its window is gone.
         this.HandleDestroyed += ((e, g) =>
         {
            tokenRegister.Unregister(this);
            propertyRegister.Unregister(this);
            propertyContainerRegister.Unregister(this);
         });
      }

      /// <summary>
      /// The delegate field is private and the public event only adds or removes handlers on it.
      /// Browsable(true) lists the event in the designer's event grid.
      /// </summary>
      event EventHandler<AdvancedSearchEventArgs> searchStarted;
      [System.ComponentModel.Browsable(true)]
      public event EventHandler<AdvancedSearchEventArgs> SearchStarted
      {
         add
         {
            searchStarted += value;
         }
         remove
         {
            searchStarted -= value;
         }
      }

      event EventHandler<EventArgs> searchCanceled;
      [System.ComponentModel.Browsable(true)]
      public event EventHandler<EventArgs> SearchCanceled
      {
         add
         {
            searchCanceled += value;
         }
         remove
         {
            searchCanceled -= value;
         }
      }

      event EventHandler<SearchModeEventArgs> visualModeChanged;
      [System.ComponentModel.Browsable(true)]
      public event EventHandler<SearchModeEventArgs> VisualModeChanged
      {
         add
         {
            visualModeChanged += value;
         }
         remove
         {
            visualModeChanged -= value;
         }
      }

      /// <summary>
      /// Does nothing when no handler is attached, so it is safe to call before any subscriber
      /// exists.
      /// </summary>
      protected virtual void OnSearchModeChanged( VisualMode visualMode )
      {
         if ( visualModeChanged != null )
         {
            visualModeChanged( this, new SearchModeEventArgs( visualMode ) );
         }
      }

      /// <summary>
      /// The criteria object is passed into the event args as it is. Subscribers see whatever the
      /// caller read at raise time.
      /// </summary>
      protected virtual void OnSearchStarted( AdvancedSearchCriteria criteria )
      {
         if ( searchStarted != null )
         {
            searchStarted( this, new AdvancedSearchEventArgs( criteria ) );
         }
      }

      protected virtual void OnSearchCanceled()
      {
         if ( searchCanceled != null )
         {
            searchCanceled( this, EventArgs.Empty );
         }
      }

      // control events
      private void BtnAdvanced_LinkClicked( object sender, LinkLabelLinkClickedEventArgs e )
      {
         // Every UI and observer entry point follows this pattern: the controller call is wrapped
         // in a Command and run by PresentationCommander for this view, not called directly.
         PresentationCommander.Execute( this, new Command(delegate()
         {
            Controller.ToggleMode();
         }));
      }

      private void SearchWidget_ObjectTypeChanged( object sender, ObjectTypeInfoEventArgs e )
      {
         PresentationCommander.Execute( this, new Command( delegate()
         {
            Controller.TryToSelectObjectType( e.ObjectTypeInfo );
         } ) );
      }

      private void BtnSearch_Click( object sender, EventArgs e )
      {
         PresentationCommander.Execute( this, new Command( delegate()
         {
            // The criteria are read from Controller.Criteria and handed back to the same
            // controller. The search therefore uses the controller's current state, not a separate
            // copy built from the widgets here.
            Controller.StartSearch( this.Criteria );
         } ) );
      }

      private void SearchWidget_SearchExecuted( object sender, SimpleSearchEventArgs e )
      {
         PresentationCommander.Execute( this, new Command( delegate()
         {
            Controller.StartSearch( this.Criteria );
         } ) );
      }

      /// <summary>
      /// VisibleChanged fires on both show and hide. The mode is read after the change, so a panel
      /// that has just appeared reports Advanced.
      /// </summary>
      private void AdvancedSearchControl_VisibleChanged( object sender, EventArgs e )
      {
         OnSearchModeChanged( this.VisualMode );
      }

      /// <summary>
      /// Only the custom-text flag from the event is forwarded. The text itself is not passed to
      /// the controller here.
      /// </summary>
      private void SearchWidget_SearchTextChanged( object sender, SearchTextChangedEventArgs e )
      {
         PresentationCommander.Execute( this, new Command( delegate()
         {
            Controller.ChangeSearchText( e.IsCustomText );
         } ) );
      }

      private void BtnClearAll_LinkClicked( object sender, LinkLabelLinkClickedEventArgs e )
      {
         PresentationCommander.Execute( this, new Command( delegate()
         {
            Controller.Clear();
         } ) );
      }
      
      // view relations
      #region ISearchFormView implementation

      ISearchWidgetView ISearchFormView.SearchWidgetView
      {
         get
         {
            return mSearchWidget;
         }
      }

      IAdvancedView ISearchFormView.AdvancedView
      {
         get
         {
            return mAdvancedSearchControl;
         }
      }

      public void StartWaitingAnimation()
      {
         // The wait image is assigned before Start because the designer leaves the animator's
         // Image null. The designer configures the animator as 7 frames, 16 pixels wide, every 200
         // ms.
         mImageAnimator.Image = InternalResource.wait;
         this.mImageAnimator.Visible = true;
         this.mImageAnimator.Start();
      }

      /// <summary>
      /// Hidden from the property grid and from designer serialization. The value lives in the
      /// search widget and is only set at run time.
      /// </summary>
      [System.ComponentModel.DesignerSerializationVisibility( System.ComponentModel.DesignerSerializationVisibility.Hidden )]
      [System.ComponentModel.Browsable( false )]
      public SearchSpec SearchSpec
      {
         get
         {
            return mSearchWidget.SearchSpec;
         }
         set
         {
            mSearchWidget.SearchSpec = value;
         }
      }

      public AdvancedSearchCriteria Criteria
      {
         get
         {
            return Controller.Criteria;
         }
      }

      public VisualMode VisualMode
      {
         get
         {
            // Control.Visible also reads false when a parent is hidden. While the whole form is
            // hidden, this therefore reports Simple even if the advanced panel was left shown.
            if ( mAdvancedSearchControl.Visible == false )
            {
               return VisualMode.Simple;
            }

            return VisualMode.Advanced;
         }
      }

      public SearchMode SearchMode
      {
         get
         {
            return Controller.SearchMode;
         }
         set
         {
            Controller.SearchMode = value;
         }
      }

      public string AdvancedText
      {
         get
         {
            return mBtnAdvanced.Text;
         }
         set
         {
            mBtnAdvanced.Text = value;
         }
      }
      
      public string CommandText
      {
         get
         {
            return mBtnSearch.Text;
         }
         set
         {
            mBtnSearch.Text = value;
         }
      }

      void ISearchFormView.StartSearch()
      {
         // Raises SearchStarted with the criteria the controller holds at this moment.
         OnSearchStarted( Criteria );
      }

      void ISearchFormView.CancelSearch()
      {
         OnSearchCanceled();
      }
      #endregion

      #region IEnableView implementation
      /// <summary>
      /// Only the search button is enabled or disabled. The widget's own AllowSearch, set false by
      /// the designer, is left untouched.
      /// </summary>
      public bool AllowSearch
      {
         get
         {
            return mBtnSearch.Enabled;
         }
         set
         {
            mBtnSearch.Enabled = value;
         }
      }

      /// <summary>
      /// The bottom panel holds the searching label and the wait animator, so hiding it hides both
      /// together.
      /// </summary>
      public bool ShowSearchStatus
      {
         get
         {
            return mPanelBottom.Visible;
         }
         set
         {
            mPanelBottom.Visible = value;
         }
      }
      #endregion

      #region ISearchableView implementation
      /// <summary>
      /// The criteria are handed to the controller through the command path, the same as user
      /// actions.
      /// </summary>
      public void Populate( AdvancedSearchCriteria searchCriteria )
      {
         PresentationCommander.Execute( this, new Command(delegate()
         {
            Controller.PopulateView( searchCriteria );
         }));
      }
      #endregion
     
      #region IFlatView implementation
      
      /// <summary>
      /// Toggles the two link buttons, the widget and the advanced panel, but not the search
      /// button, which AllowSearch controls on its own.
      /// </summary>
      public void EnableUserInput(bool enable)
      {
         mBtnAdvanced.Enabled = enable;
         mBtnClearAll.Enabled = enable;
         mSearchWidget.EnableUserInput(enable);
         mAdvancedSearchControl.Enabled = enable;
      }

      /// <summary>
      /// Get or set if the control has flat display (2d) style.
      /// </summary>
      [System.ComponentModel.Category( "Appearance" )]
      [System.ComponentModel.Description( "Gets or sets whether the control will be displayed like 2D or 3D." )]
      [System.ComponentModel.Browsable( true )]
      public bool Flat
      {
         get
         {
            return mAdvancedSearchControl.Flat;
         }
         set
         {
            // The chained assignment writes the same value to both children. The getter reads only
            // the advanced panel, so the two agree only while all writes come through here.
            mSearchWidget.Flat = mAdvancedSearchControl.Flat = value;
         }
      }

      #endregion

      public bool Initialized
      {
         get
         {
            // True once a controller has been bound to this view by ControllerManager, which the
            // constructor does.
            return !(null == Controller);
         }
      }

      // Observer
      public void TokenEnterPressed()
      {
         // Pressing Enter in a token starts a search exactly as the search button does, using the
         // controller's current criteria.
         PresentationCommander.Execute( this, new Command( delegate()
         {
            Controller.StartSearch( this.Criteria );
         } ) );
      }

      public void TokenValueChanged()
      {
         PresentationCommander.Execute( this, new Command( delegate()
         {
            Controller.ChangeTokenValue();
         } ) );
      }

      /// <summary>
      /// Only the SearchPropertyInfo from the event args reaches the controller.
      /// </summary>
      public void PropertyInfoChanged(PropertyInfoEventArgs e)
      {
         PresentationCommander.Execute(this, new Command(delegate()
         {
            Controller.ChangeProperty(e.SearchPropertyInfo);
         }));
      }

      /// <summary>
      /// Added, removed and cleared notifications carry no data. The controller works out the
      /// change from its own state.
      /// </summary>
      public void PropertyAdded()
      {
         PresentationCommander.Execute(this, new Command(delegate()
         {
            Controller.AddCriterion();
         }));
      }

      public void PropertyRemoved()
      {
         PresentationCommander.Execute(this, new Command(delegate()
         {
            Controller.RemoveCriterion();
         }));
      }

      public void PropertiesCleared()
      {
         PresentationCommander.Execute(this, new Command(delegate()
         {
            Controller.ClearCriteria();
         }));
      }

      #region IControlView

      /// <summary>
      /// The IControlView members are explicit and forward to the base Control members, so callers
      /// that hold the interface get the real control geometry and visibility.
      /// </summary>
      Size IControlView.Size
      {
         get
         {
            return base.Size;
         }
         set
         {
            base.Size = value;
         }
      }

      bool IControlView.Visible
      {
         get
         {
            return base.Visible;
         }
         set
         {
            base.Visible = value;
         }
      }

      Point IControlView.Location
      {
         get
         {
            return base.Location;
         }
         set
         {
            base.Location = value;
         }
      }

      int IControlView.Width
      {
         get
         {
            return base.Width;
         }
         set
         {
            base.Width = value;
         }
      }

      int IControlView.Height
      {
         get
         {
            return base.Height;
         }
         set
         {
            base.Height = value;
         }
      }

      /// <summary>
      /// Suspend and resume go to this control's own layout only, not to the child panels.
      /// </summary>
      void IControlView.SuspendLayout()
      {
         base.SuspendLayout();
      }

      void IControlView.ResumeLayout()
      {
         base.ResumeLayout();
      }
      #endregion

      /// <summary> 
      /// Clean up any resources being used.
      /// </summary>
      protected override void Dispose( bool disposing )
      {
         // base.Dispose also disposes the child controls held in Controls, including the widget
         // and the advanced panel.
         if ( disposing && (components != null) )
         {
            components.Dispose();
         }
         base.Dispose( disposing );
      }

      #region Component Designer generated code

      /// <summary> 
      /// Required method for Designer support - do not modify 
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( SearchFormControl ) );
         this.mBtnSearch = new System.Windows.Forms.Button();
         this.mPanelBottom = new System.Windows.Forms.Panel();
         this.mPanelSearchProgress = new System.Windows.Forms.Panel();
         this.mSearchingLabel = new System.Windows.Forms.Label();
         this.mImageAnimator = new VpxClientCommon.ImageAnimator();
         this.mPanelTop = new System.Windows.Forms.Panel();
         this.mBtnClearAll = new EvteTo.CustomControls.LinkLabelEx();
         this.mBtnAdvanced = new EvteTo.CustomControls.LinkLabelEx();
         this.mSearchWidget = new EvteTo.SearchControls.SearchWidgetControl();
         this.mAdvancedSearchControl = new EvteTo.SearchControls.AdvancedControl();
         this.mPanelBottom.SuspendLayout();
         this.mPanelSearchProgress.SuspendLayout();
         this.mPanelTop.SuspendLayout();
         this.SuspendLayout();
         // 
         // mBtnSearch
         // 
         resources.ApplyResources( this.mBtnSearch, "mBtnSearch" );
         this.mBtnSearch.BackColor = System.Drawing.SystemColors.Control;
         this.mBtnSearch.Name = "mBtnSearch";
         this.mBtnSearch.UseVisualStyleBackColor = false;
         this.mBtnSearch.Click += new System.EventHandler( this.BtnSearch_Click );
         // 
         // mPanelBottom
         // 
         this.mPanelBottom.Controls.Add( this.mPanelSearchProgress );
         resources.ApplyResources( this.mPanelBottom, "mPanelBottom" );
         this.mPanelBottom.MaximumSize = new System.Drawing.Size( 0, 18 );
         this.mPanelBottom.MinimumSize = new System.Drawing.Size( 0, 18 );
         this.mPanelBottom.Name = "mPanelBottom";
         // 
         // mPanelSearchProgress
         // 
         this.mPanelSearchProgress.Controls.Add( this.mSearchingLabel );
         this.mPanelSearchProgress.Controls.Add( this.mImageAnimator );
         resources.ApplyResources( this.mPanelSearchProgress, "mPanelSearchProgress" );
         this.mPanelSearchProgress.Name = "mPanelSearchProgress";
         // 
         // mSearchingLabel
         // 
         resources.ApplyResources( this.mSearchingLabel, "mSearchingLabel" );
         this.mSearchingLabel.ForeColor = System.Drawing.Color.Navy;
         this.mSearchingLabel.Name = "mSearchingLabel";
         // 
         // mImageAnimator
         // 
         this.mImageAnimator.BackColor = System.Drawing.Color.Transparent;
         this.mImageAnimator.DitherOffset = 0;
         this.mImageAnimator.FrameWidth = 16;
         this.mImageAnimator.Image = null;
         resources.ApplyResources( this.mImageAnimator, "mImageAnimator" );
         this.mImageAnimator.Name = "mImageAnimator";
         this.mImageAnimator.NumFrames = 7;
         this.mImageAnimator.TimerInterval = 200;
         // 
         // mPanelTop
         // 
         this.mPanelTop.Controls.Add( this.mBtnClearAll );
         this.mPanelTop.Controls.Add( this.mBtnSearch );
         this.mPanelTop.Controls.Add( this.mBtnAdvanced );
         this.mPanelTop.Controls.Add( this.mSearchWidget );
         resources.ApplyResources( this.mPanelTop, "mPanelTop" );
         this.mPanelTop.MaximumSize = new System.Drawing.Size( 634, 52 );
         this.mPanelTop.MinimumSize = new System.Drawing.Size( 0, 52 );
         this.mPanelTop.Name = "mPanelTop";
         // 
         // mBtnClearAll
         // 
         this.mBtnClearAll.ActiveLinkColor = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 0 ) ) ) ), ( (int)( ( (byte)( 102 ) ) ) ), ( (int)( ( (byte)( 255 ) ) ) ) );
         resources.ApplyResources( this.mBtnClearAll, "mBtnClearAll" );
         this.mBtnClearAll.AntiAliasedText = false;
         this.mBtnClearAll.Cursor = System.Windows.Forms.Cursors.Hand;
         this.mBtnClearAll.ForeColor = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 0 ) ) ) ), ( (int)( ( (byte)( 102 ) ) ) ), ( (int)( ( (byte)( 255 ) ) ) ) );
         this.mBtnClearAll.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
         this.mBtnClearAll.LinkColor = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 0 ) ) ) ), ( (int)( ( (byte)( 102 ) ) ) ), ( (int)( ( (byte)( 255 ) ) ) ) );
         this.mBtnClearAll.Name = "mBtnClearAll";
         this.mBtnClearAll.TabStop = true;
         this.mBtnClearAll.VisitedLinkColor = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 0 ) ) ) ), ( (int)( ( (byte)( 102 ) ) ) ), ( (int)( ( (byte)( 255 ) ) ) ) );
         this.mBtnClearAll.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler( this.BtnClearAll_LinkClicked );
         // 
         // mBtnAdvanced
         // 
         this.mBtnAdvanced.ActiveLinkColor = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 0 ) ) ) ), ( (int)( ( (byte)( 102 ) ) ) ), ( (int)( ( (byte)( 255 ) ) ) ) );
         this.mBtnAdvanced.AntiAliasedText = false;
         resources.ApplyResources( this.mBtnAdvanced, "mBtnAdvanced" );
         this.mBtnAdvanced.Cursor = System.Windows.Forms.Cursors.Hand;
         this.mBtnAdvanced.ForeColor = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 0 ) ) ) ), ( (int)( ( (byte)( 102 ) ) ) ), ( (int)( ( (byte)( 255 ) ) ) ) );
         this.mBtnAdvanced.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
         this.mBtnAdvanced.LinkColor = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 0 ) ) ) ), ( (int)( ( (byte)( 102 ) ) ) ), ( (int)( ( (byte)( 255 ) ) ) ) );
         this.mBtnAdvanced.Name = "mBtnAdvanced";
         this.mBtnAdvanced.TabStop = true;
         this.mBtnAdvanced.VisitedLinkColor = System.Drawing.Color.FromArgb( ( (int)( ( (byte)( 0 ) ) ) ), ( (int)( ( (byte)( 102 ) ) ) ), ( (int)( ( (byte)( 255 ) ) ) ) );
         this.mBtnAdvanced.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler( this.BtnAdvanced_LinkClicked );
         // 
         // mSearchWidget
         // 
         this.mSearchWidget.AllowSearch = false;
         resources.ApplyResources( this.mSearchWidget, "mSearchWidget" );
     this.mSearchWidget.BackColor = System.Drawing.Color.White;
     this.mSearchWidget.Flat = true;
         this.mSearchWidget.FlatBorderColor = System.Drawing.Color.Gray;
         this.mSearchWidget.HasMoreOptions = false;
         this.mSearchWidget.HintText = null;
         this.mSearchWidget.MaximumSize = new System.Drawing.Size( 550, 23 );
         this.mSearchWidget.MinimumSize = new System.Drawing.Size( 128, 23 );
         this.mSearchWidget.Name = "mSearchWidget";
         this.mSearchWidget.SearchImage = ( (System.Drawing.Image)( resources.GetObject( "mSearchWidget.SearchImage" ) ) );
     this.mSearchWidget.ShowSearch = false;
         this.mSearchWidget.SupportAdditionalTypes = true;
     this.mSearchWidget.TextColor = System.Drawing.SystemColors.ControlText;
         this.mSearchWidget.TypeImage = null;
         this.mSearchWidget.SearchTextChanged += new System.EventHandler<EvteTo.SearchControls.Common.SearchTextChangedEventArgs>( this.SearchWidget_SearchTextChanged );
         this.mSearchWidget.SearchExecuted += new System.EventHandler<EvteTo.SearchControls.Common.SimpleSearchEventArgs>( this.SearchWidget_SearchExecuted );
         this.mSearchWidget.ObjectTypeChanged += new System.EventHandler<EvteTo.SearchControls.Common.ObjectTypeInfoEventArgs>( this.SearchWidget_ObjectTypeChanged );
         // 
         // mAdvancedSearchControl
         // 
         this.mAdvancedSearchControl.AllowAddCriterion = true;
         resources.ApplyResources( this.mAdvancedSearchControl, "mAdvancedSearchControl" );
         this.mAdvancedSearchControl.Flat = true;
         this.mAdvancedSearchControl.HasEnteredCustomText = false;
         this.mAdvancedSearchControl.MaximumSize = new System.Drawing.Size( 634, 0 );
         this.mAdvancedSearchControl.MinimumSize = new System.Drawing.Size( 625, 97 );
         this.mAdvancedSearchControl.Name = "mAdvancedSearchControl";
         this.mAdvancedSearchControl.VisibleChanged += new System.EventHandler( this.AdvancedSearchControl_VisibleChanged );
         // 
         // SearchFormControl
         // 
         resources.ApplyResources( this, "$this" );
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.Controls.Add( this.mAdvancedSearchControl );
         this.Controls.Add( this.mPanelTop );
         this.Controls.Add( this.mPanelBottom );
         this.DoubleBuffered = true;
         this.MaximumSize = new System.Drawing.Size( 634, 800 );
         this.MinimumSize = new System.Drawing.Size( 634, 189 );
         this.Name = "SearchFormControl";
         this.mPanelBottom.ResumeLayout( false );
         this.mPanelSearchProgress.ResumeLayout( false );
         this.mPanelSearchProgress.PerformLayout();
         this.mPanelTop.ResumeLayout( false );
         this.mPanelTop.PerformLayout();
         this.ResumeLayout( false );
         this.PerformLayout();

      }
      #endregion

      /// <summary>
      /// All fields below are created and wired to their event handlers in InitializeComponent.
      /// They are null until the constructor has called it.
      /// </summary>
      private System.ComponentModel.IContainer components;
      private SearchWidgetControl mSearchWidget;
      private System.Windows.Forms.Button mBtnSearch;
      private AdvancedControl mAdvancedSearchControl;
      private EvteTo.CustomControls.LinkLabelEx mBtnAdvanced;
      /// <summary>
      /// The designer pins this panel to an 18-pixel height through equal minimum and maximum
      /// sizes.
      /// </summary>
      private System.Windows.Forms.Panel mPanelBottom;
      private System.Windows.Forms.Label mSearchingLabel;
      private VpxClientCommon.ImageAnimator mImageAnimator;
      /// <summary>
      /// The designer fixes this panel's height at 52 pixels and caps its width at 634, the same
      /// width the whole control is locked to.
      /// </summary>
      private System.Windows.Forms.Panel mPanelTop;
      private System.Windows.Forms.Panel mPanelSearchProgress;
      private EvteTo.CustomControls.LinkLabelEx mBtnClearAll;
   }
}
