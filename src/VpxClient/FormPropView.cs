/*
 * Hosts a PropView in a standalone window for one managed entity. After construction,
 * InitPopoutPropView sets the window title to the entity's inventory name and configures the
 * PropView. It also flags the context data with "InPopoutPropView", attaches the context, and
 * docks the view to fill the form. DoProcessKeyDown passes key messages to the active contained
 * view. On closing, VimContext is cleared on each VMRCMksView held by a contained VMPropView.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using EvteTo.CustomControls;
using EvteTo.Vim.Ui.Framework;
using VpxClient.Common.Util;
using VpxClient.VMRC;

namespace VpxClient
{
   public class FormPropView : Form
   {
      #region Memeber Data

      PropView mPropView;
      private IContainer components;

      #endregion

      #region Constructor
      public FormPropView()
      {
         InitializeComponent();
      }

      #endregion

      #region Public Functions
      /// <summary>
      /// Should be called after construction and before the form closes, because OnClosing reads
      /// mPropView without checking it for null.
      /// </summary>
      public void InitPopoutPropView(VimContext context, Vmomi.ManagedEntity entity)
      {
         DialogsDisplayParams.SetDialogDisplayParams(this);

         Text = entity.Service.Inventory.GetName(entity);

         mPropView = new PropView();
         mPropView.InInventoryView = false;
         mPropView.ViewID = ViewID.VirtualMachineConsoleObject;
         mPropView.ViewType = ViewType.PropertiesContents;
         mPropView.Init(this, this, 513L);

         // The flag is added only when context.Data is a DynamicPropertySetImpl; for any other
         // data type it is skipped without an error.
         DynamicPropertySetImpl dictionary = context.Data as DynamicPropertySetImpl;
         if (dictionary != null)
            dictionary.AddProperty(true, "InPopoutPropView");
         mPropView.VimContext = context;
         mPropView.Dock = DockStyle.Fill;
         Controls.Add(mPropView);
      }

      #endregion

      #region Internal Functions
      /// <summary>
      /// Does nothing when there is no PropView, no contained view, or no active view. The cast
      /// throws if ContainedView is not a VimView.
      /// </summary>
      internal void DoProcessKeyDown(ref Message m)
      {
         if (null != mPropView && null != mPropView.ContainedView)
         {
            VimView view = ((VimView)mPropView.ContainedView).GetActiveVimView();
            if (view != null)
               view.DoProcessKeyDown(ref m);
         }
      }

      #endregion

      #region Protected Functions

      protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
      {
         //clear every VMRC connection deregistering all the connection events
         VMPropView vmPropView = (mPropView.ContainedView) as VMPropView;
         // Only a VMPropView container is searched; for any other contained view type, no context
         // is cleared.
         if (vmPropView != null)
         {
            foreach (VimView view in vmPropView.Views)
            {
               if (view != null && view is VMRCMksView)
               {
                  ((VMRCMksView)view).VimContext = null;
               }
            }
         }

         // The base call raises the Closing event, so its handlers see the VMRC views already
         // detached from their contexts.
         base.OnClosing(e);
      }

      protected override void Dispose(bool disposing)
      {
         if (disposing && (components != null))
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      #endregion

      #region Component Designer generated code

      /// <summary>
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
         this.SuspendLayout();
         // 
         // FormPropView
         // 
         this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.ClientSize = new System.Drawing.Size(757, 636);
         this.Name = "FormPropView";
         this.Text = "FormPropView";
         this.ResumeLayout(false);

      }

      #endregion
   }
}
