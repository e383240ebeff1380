/*
 * User control that lists vService dependency sections inside a panel as a vertical stack of
 * dependency controls, separated by fixed-height gap controls. Setting Dependencies or
 * HideAutomaticallyBoundDependencies rebuilds the stack through Populate. Later size changes of
 * the panel or of any child run RepositionChildren, which restacks the children at full panel
 * width. A provider change in any child is forwarded as this control's own ProviderChanged event.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace VpxClient.Ovf.OvfConsumer.vService.Ui
{
   public partial class vServiceDependencyList : UserControl
   {
      private const int X_MARGIN = 0;
      private const int Y_MARGIN = 0;
      /// <summary>
      /// Height in pixels of the gap control placed after each dependency control.
      /// </summary>
      private const int DEPENDENCY_GAP = 10;

      /// <summary>
      /// True while Populate rebuilds the children, so the size-change handlers skip restacking a
      /// layout that is only half built.
      /// </summary>
      private bool mPopulating;
      private bool mHideAutomaticallyBoundDependencies;
      public List<vServiceDependencySection> mDependencies;
      public event EventHandler ProviderChanged;

      public bool HideAutomaticallyBoundDependencies
      {
         get
         {
            return mHideAutomaticallyBoundDependencies;
         }
         set
         {
            mHideAutomaticallyBoundDependencies = value;
            // Rebuilds at once, but Populate returns early until the window handle exists.
            Populate();
         }
      }

      public List<vServiceDependencySection> Dependencies
      {
         get
         {
            return mDependencies;
         }
         set
         {
            mDependencies = value;
            Populate();
         }
      }

      public vServiceDependencyList()
      {
         mPopulating = false;
         mHideAutomaticallyBoundDependencies = false;
         InitializeComponent();
      }

      /// <summary>
      /// Rebuilds the children from mDependencies: it unhooks the old children's handlers, clears
      /// them, and then adds a control plus a gap for each dependency that is not hidden.
      /// mDependencies must not be null once the handle exists, since it is enumerated directly.
      /// </summary>
      private void Populate()
      {
         if ( !IsHandleCreated )
         {
            return;
         }
         mPopulating = true;
         try
         {
            SuspendLayout();
            mPanel.SuspendLayout();

            // Handlers are removed before Clear so that discarded controls no longer call back
            // into this list.
            foreach ( Control c in mPanel.Controls )
            {
               c.SizeChanged -= Child_SizeChanged;
               if ( c is vServiceDependencyControl )
               {
                  vServiceDependencyControl depControl = (vServiceDependencyControl) c;
                  depControl.ProviderChanged -= DependencyControlProviderChanged;
               }
            }
            mPanel.Controls.Clear();

            int index = 1;
            int y = 0;
            foreach ( vServiceDependencySection dep in mDependencies )
            {
               // A dependency is skipped only when hiding is on and it is also automatically bound
               // and green; with hiding off, every dependency is shown.
               if ( !mHideAutomaticallyBoundDependencies || !dep.IsAutomaticllyBoundAndGreen )
               {
                  vServiceDependencyControl depControl = new vServiceDependencyControl();
                  mPanel.Controls.Add( depControl );
                  depControl.Dependency = dep;
                  depControl.Name = string.Empty;
                  depControl.TabIndex = index++;
                  depControl.BorderStyle = BorderStyle.None;
                  depControl.SizeChanged += Child_SizeChanged;
                  depControl.ProviderChanged += DependencyControlProviderChanged;

                  VServiceDependencyControlGap gap = new VServiceDependencyControlGap();
                  mPanel.Controls.Add( gap );
                  gap.Size = new Size( gap.Size.Width, DEPENDENCY_GAP );
                  gap.TabStop = false;

                  y += ( depControl.Size.Height + gap.Size.Height );
               }
            }

            RepositionChildren();

            mPanel.ResumeLayout( false );
            ResumeLayout( false );
         }
         finally
         {
            // Reset in finally so that an exception during the rebuild does not leave the size
            // handlers disabled for good.
            mPopulating = false;
         }
      }

      private void DependencyControlProviderChanged( object sender, EventArgs e )
      {
         if ( ProviderChanged != null )
         {
            ProviderChanged( this, EventArgs.Empty );
         }
      }

      private void Child_SizeChanged( object sender, EventArgs e )
      {
         if ( mPopulating )
         {
            return;
         }
         RepositionChildren();
      }

      /// <summary>
      /// Walks the panel's controls in insertion order, gives each the panel's client width, and
      /// stacks it below the previous one. For example, a 120-pixel dependency control at y 0 puts
      /// the following 10-pixel gap at 120 and the next dependency at 130.
      /// </summary>
      private void RepositionChildren()
      {
         int y = 0;
         foreach ( Control c in mPanel.Controls )
         {
            if ( c is vServiceDependencyControl )
            {
               vServiceDependencyControl depControl = (vServiceDependencyControl) c;
               depControl.PreferredWidth = mPanel.ClientSize.Width;
               depControl.Location = new Point( X_MARGIN, y );
               y += depControl.Size.Height;
            }
            else if ( c is VServiceDependencyControlGap )
            {
               VServiceDependencyControlGap gap = (VServiceDependencyControlGap) c;
               gap.Size = new Size( mPanel.ClientSize.Width, gap.Size.Height );
               gap.Location = new Point( X_MARGIN, y );
               y += gap.Size.Height;
            }
         }
         mPanel.PerformLayout();
      }

      private void vServiceDependencyList_SizeChanged( object sender, EventArgs e )
      {
      }

      private void mPanel_SizeChanged( object sender, EventArgs e )
      {
         if ( mPopulating )
         {
            return;
         }
         RepositionChildren();
      }
   }
}
