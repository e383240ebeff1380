/*
 * A user control for building an advanced search: a property-expression container above an "add"
 * link panel. The constructor builds the child controls, creates an AdvancedController for this
 * view and binds it in ControllerManager, then registers the control as a property-container
 * observer until its window handle is destroyed. User clicks and observer notifications each run
 * through PresentationCommander.Execute and call the controller. The controller is looked up in
 * the registry on every use rather than held in a field.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using EvteTo.CustomControls;
using EvteTo.SearchControls.Common;
using EvteTo.SearchControls.Controllers;
using EvteTo.SearchControls.Helpers;
using EvteTo.SearchControls.Notification;
using EvteTo.SearchControls.Resources;
using EvteTo.SearchControls.Views;

namespace EvteTo.SearchControls {
   /// <summary>
   /// The IControlView members at the bottom forward to the Control's own size, visibility,
   /// location and layout methods, so controllers can drive this control through the interface
   /// alone.
   /// </summary>
   public class AdvancedControl : UserControl, IAdvancedView, IFlatView, IInitializedState, IPropertyContainerObserver {
      private IContainer components;
      private SearchPropertyContainerControl mPropertyExpressions;
      private Panel mPanelBottom;
      private ImageLinkLabelEx mLabelAdd;
      private Panel mPanelInfo;
      private Label mStaticInfo;

      /// <summary>
      /// Looked up in ControllerManager on each access; ControllerManager removes the entry when
      /// the control is disposed.
      /// </summary>
      private AdvancedController Controller {
         get { return ControllerManager.GetController<AdvancedController>(this); }
      }

      public bool SearchPropertyContainerAutoScroll {
         get { return mPropertyExpressions.AutoScroll; }
         set { mPropertyExpressions.AutoScroll = value; }
      }

      public Size SearchPropertyContainerMaximumSize {
         get { return mPropertyExpressions.MaximumSize; }
         set { mPropertyExpressions.MaximumSize = value; }
      }

      public AdvancedControl() {
         {
            // Runs first because the controller's constructor calls back into the view
            // (SetOptions) and the view reads child controls such as mPropertyExpressions.
            InitializeComponent();

            var controller = new AdvancedController(this);
            // The type argument must be IAdvancedView so that it matches AdvancedController, which
            // is a Controller<IAdvancedView>; the registry is keyed by this control.
            ControllerManager.BindController<global::EvteTo.SearchControls.Views.IAdvancedView>(this, controller);

            IRegister<IPropertyContainerObserver> propertyContainerRegister = EventAggregator.CreateInstance();
            propertyContainerRegister.Register(this);

            // The anonymous handler captures the register created above, so the control is
            // unregistered from that same register.
            this.HandleDestroyed += delegate {
               propertyContainerRegister.Unregister(this);
            };
         }
      }

      private void LabelAdd_LinkClicked(object sender, EventArgs e) {
         // The click only asks the controller to add an expression; whether the link stays enabled
         // is refreshed later through the PropertyAdded notification.
         PresentationCommander.Execute(this, delegate() {
            Controller.AddExpression();
         });
      }

      /// <summary>
      /// AdvancedController uses this container control as the registry key to find the container's
      /// own controller.
      /// </summary>
      ISearchPropertyContainerView IAdvancedView.SearchPropertyContainerView {
         get { return mPropertyExpressions; }
      }

      public void SetOptions(string[] values) {
      }

      public bool AllowAddCriterion {
         get { return mLabelAdd.Enabled; }
         set { mLabelAdd.Enabled = value; }
      }

      /// <summary>
      /// The flag is stored in the controller, not in the control.
      /// </summary>
      public bool HasEnteredCustomText {
         get { return Controller.HasEnteredCustomText; }
         set { Controller.HasEnteredCustomText = value; }
      }

      [Description("Gets or sets whether the control will be displayed like 2D or 3D."),
      Browsable(true), 
      Category("Appearance")]
      public bool Flat {
         get { return mPropertyExpressions.Flat; }
         set { mPropertyExpressions.Flat = value; }
      }

      public bool Initialized {
         get { return !(null == Controller); }
      }

      /// <summary>
      /// PropertyAdded, PropertyRemoved and PropertiesCleared all do the same thing: refresh
      /// whether the add link is enabled.
      /// </summary>
      public void PropertyAdded() {
         PresentationCommander.Execute(this, delegate() {
            Controller.UpdateView();
         });
      }

      public void PropertyRemoved() {
         PresentationCommander.Execute(this, delegate() {
            Controller.UpdateView();
         });
      }

      public void PropertiesCleared() {
         PresentationCommander.Execute(this, delegate() {
            Controller.UpdateView();
         });
      }

      protected override void Dispose(bool disposing) {
         if (disposing && (components != null)) {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      /// <summary>
      /// The bottom panel is held at exactly 27 pixels high by equal minimum and maximum heights,
      /// and the expression container may grow from 31 to 620 pixels high.
      /// </summary>
      private void InitializeComponent() {
         ComponentResourceManager resources = new ComponentResourceManager(typeof(AdvancedControl));
         this.mPanelBottom = new Panel();
         this.mLabelAdd = new ImageLinkLabelEx();
         this.mPanelInfo = new Panel();
         this.mStaticInfo = new Label();
         this.mPropertyExpressions = new SearchPropertyContainerControl();
         this.mPanelBottom.SuspendLayout();
         this.mPanelInfo.SuspendLayout();
         this.SuspendLayout();
         // 
         // mPanelBottom
         // 
         this.mPanelBottom.Controls.Add(this.mLabelAdd);
         resources.ApplyResources(this.mPanelBottom, "mPanelBottom");
         this.mPanelBottom.MaximumSize = new Size(0, 27);
         this.mPanelBottom.MinimumSize = new Size(0, 27);
         this.mPanelBottom.Name = "mPanelBottom";
         // 
         // mLabelAdd
         // 
         resources.ApplyResources(this.mLabelAdd, "mLabelAdd");
         this.mLabelAdd.Image = InternalResource.plus;
         this.mLabelAdd.Name = "mLabelAdd";
         this.mLabelAdd.LinkClicked += new EventHandler(this.LabelAdd_LinkClicked);
         // 
         // mPanelInfo
         // 
         this.mPanelInfo.Controls.Add(this.mStaticInfo);
         resources.ApplyResources(this.mPanelInfo, "mPanelInfo");
         this.mPanelInfo.Name = "mPanelInfo";
         // 
         // mStaticInfo
         // 
         resources.ApplyResources(this.mStaticInfo, "mStaticInfo");
         this.mStaticInfo.Name = "mStaticInfo";
         // 
         // mPropertyExpressions
         // 
         resources.ApplyResources(this.mPropertyExpressions, "mPropertyExpressions");
         this.mPropertyExpressions.BackColor = Color.White;
         this.mPropertyExpressions.Flat = true;
         this.mPropertyExpressions.MaximumSize = new Size(0, 620);
         this.mPropertyExpressions.MinimumSize = new Size(472, 31);
         this.mPropertyExpressions.Name = "mPropertyExpressions";
         // 
         // AdvancedControl
         // 
         resources.ApplyResources(this, "$this");
         this.AutoScaleMode = AutoScaleMode.Font;
         this.Controls.Add(this.mPanelBottom);
         this.Controls.Add(this.mPropertyExpressions);
         this.Controls.Add(this.mPanelInfo);
         this.MinimumSize = new Size(625, 97);
         this.Name = "AdvancedControl";
         this.mPanelBottom.ResumeLayout(false);
         this.mPanelBottom.PerformLayout();
         this.mPanelInfo.ResumeLayout(false);
         this.ResumeLayout(false);
         this.PerformLayout();
      }

      #region IView Members
      Size IControlView.Size {
         get { return this.Size; }
         set { this.Size = value; }
      }

      bool IControlView.Visible {
         get { return this.Visible; }
         set { this.Visible = value; }
      }

      Point IControlView.Location {
         get { return this.Location; }
         set { this.Location = value; }
      }

      int IControlView.Width {
         get { return this.Width; }
         set { this.Width = value; }
      }

      int IControlView.Height {
         get { return this.Height; }
         set { this.Height = value; }
      }

      void IControlView.SuspendLayout() {
         base.SuspendLayout();
      }

      void IControlView.ResumeLayout() {
         base.ResumeLayout();
      }
      #endregion
   }
}
