/*
 * Property view for license administration whose first context registers it with the component
 * manager and adds two tabs, management and reporting, each tied to a view ID and a view type. The
 * VimContext setter does not keep the incoming context. It builds a fresh one that shares the
 * incoming Service but carries a new, empty property set.
 */
using VpxClient.Common.Util;
using VpxClient.Common.Localization;
using EvteTo.Vim.Ui.Framework;
using EvteTo.CustomControls;

namespace VpxClient.Admin
{
   public class LicensePropView : VpxClientCommon.PropViewBase
   {     
      private System.ComponentModel.IContainer components;

      #region Constructor and Dispose

      public LicensePropView()
         : base(true, true, false)
      {
         InitializeComponent();

         base.HeaderText = 
            Resource.GetString("Admin.LicensePropView.Header");
      }

      /// <summary>
      /// Clean up any resources being used.
      /// </summary>
      /// <param name="disposing">True if managed resources should be disposed.</param>
      protected override void Dispose(bool disposing)
      {
         if (disposing && components != null)
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      #endregion

      #region VpxClientCommon.PropViewBase Interface

      /// <summary>
      /// Required for registering this property view and handling key 
      /// bindings.
      /// </summary>
      public override VimContext VimContext
      {
         get { return base.VimContext; }
         // A null value, or one without a Service, is ignored and the previous context stays in
         // place; the caller's Data is never passed on.
         set
         {
            if (value != null && value.Service != null)
            {
               VimContextImpl dialogContext = new VimContextImpl();
               dialogContext.Service = value.Service;
               dialogContext.Data = new DynamicPropertySetImpl();

               base.VimContext = dialogContext;
            }
         }
      }

      /// <inheritdoc />
      public override DynamicPropertySpec VimContextSpec
      {
         // Each read returns a new, empty spec.
         get { return new DynamicPropertySpecImpl(); }
      }

      /// <inheritdoc />
      public override void OnFirstVimContext()
      {
         // Registration and tab creation run before the base handler, so the tabs already exist
         // when it runs.
         Helper.AddPropViewToComponentManager(this);

         AddTabButtons();

         base.OnFirstVimContext();
      }

      #endregion

      #region Private Methods

      /// <summary>
      /// Add tab buttons to the top of the panel 
      /// </summary>
      private void AddTabButtons()
      {
         // Tabs appear in call order, with management first and reporting second, each opening the
         // given view type.
         base.AddTabButton(
            Resource.GetString("Admin.LicensePropView.MgmtTab"),
            (ViewID)ViewID.CONFIGUREMGMT, typeof(LicenseMgmtView));
         base.AddTabButton(
            Resource.GetString("Admin.LicensePropView.ReportingTab"),
            (ViewID)ViewID.Reporting, typeof(LicenseReportView));
      }

      private void InitializeComponent()
      {
         base.SuspendLayout();
         base.Name = "LicensePropView";
         base.ResumeLayout(false);
      }
      #endregion
   }
}
