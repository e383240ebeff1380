/*
 * Displays a resource pool's CPU and memory reservation figures above three tabbed subviews (CPU,
 * memory, storage). The VimContext setter swaps a context holding a cluster, host or non-root
 * compute object for one holding the pool from GetRootResPool. The constructor lays out all labels
 * and tabs once. OnFirstVimContext then retitles the captions. RefreshManagedObjectRelatedData
 * adapts the layout for a root pool or adds an edit link for other pools, creates a property
 * filter on the pool summary, and registers a permission handler that Dispose and
 * CleanupManagedObjectRelatedData remove. OnUpdates stores each summary that arrives and DoRefresh
 * writes its numbers into the value labels.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using EvteTo.CustomControls;

using QuabeVia;
using VimUi = EvteTo.Vim.Ui.Framework;

using Localization = VpxClient.Common.Localization;
using VpxClient.Common.Util;
using VpxClientCommon;
using VpxClientCommon.Util;

namespace VpxClient
{
   public class ResourceAllocationView : PropViewBase
   {
      /// <summary>
      /// Forwards the three display flags to the base view and then builds the full label and tab
      /// layout.
      /// </summary>
      public ResourceAllocationView( bool hasHeaderLabel,
                                     bool tabStyleButtons,
                                     bool hasAlarmCounter ) : base( hasHeaderLabel, tabStyleButtons, hasAlarmCounter )
      {
         AddLabelsAndTabs();
      }
      /// <summary>
      /// Passes false for all three base flags and forces a white background before building the
      /// same layout as the other constructor.
      /// </summary>
      public ResourceAllocationView()
         : base( false, false, false )
      {
         BackColor = Color.White;
         AddLabelsAndTabs();
      }

      //================== PropViewBase ==================//

      public override VimUi.VimContext VimContext
      {
         get
         {
            return base.VimContext;
         }
         set
         {
            // A null context skips all redirection and reaches the base setter unchanged.
            if ( value != null )
            {
               QuabeVia.ManagedObject mo = null;
               if ( value.Data != null )
               {
                  // Only the first ManagedObject found among the data values is used, and any
                  // others are ignored.
                  foreach ( object o in value.Data.Values )
                  {
                     if ( o is QuabeVia.ManagedObject )
                     {
                        mo = o as QuabeVia.ManagedObject;
                        break;
                     }
                  }

               }
               if ( mo != null )
               {
                  VpxDebug.Assert( mo is Vmomi.ResourcePool ||
                                   mo is Vmomi.ComputeResource ||
                                   mo is Vmomi.HostSystem );

                  // A cluster or host selection later switches the captions to capacity wording in
                  // OnFirstVimContext. A plain ComputeResource does not set this flag.
                  mSelectedObjectIsClusterOrHost = mo is Vmomi.ClusterComputeResource ||
                                                   mo is Vmomi.HostSystem;
                  Vmomi.ResourcePool rp = VpxClient.Common.Util.Helper.GetRootResPool( mo ) as Vmomi.ResourcePool;

                  // When no pool is found, or the selected object already is that pool, the
                  // incoming context is passed through unchanged.
                  if ( rp != null && rp != mo )
                  {
                     // The substitute context copies only the Service from the incoming one, so
                     // the pool becomes its sole data item.
                     VimUi.VimContextImpl vc = new EvteTo.Vim.Ui.Framework.VimContextImpl();
                     vc.Service = value.Service;
                     VimUi.DynamicPropertySetImpl data = new EvteTo.Vim.Ui.Framework.DynamicPropertySetImpl();
                     data.AddProperty( rp );
                     vc.Data = data;
                     base.VimContext = vc;
                     // Returns early so that the base setter runs exactly once, with the
                     // substitute context.
                     return;
                  }
               }
            }
            base.VimContext = value;
         }
      }
      /// <summary>
      /// Init returns at once if the view is already initialized. Captions are retitled before
      /// base.OnFirstVimContext runs, using the flag set by the most recent context assignment.
      /// </summary>
      public override void OnFirstVimContext()
      {
         Init( null, Parent, 0 );
         SetReservationLabels( mSelectedObjectIsClusterOrHost );
         base.OnFirstVimContext();
      }
      /// <summary>
      /// Builds two column blocks, CPU and then memory. Each block has a bold header, four captions
      /// stacked below it, and a right-aligned value column. The value column is placed 10 px right
      /// of the widest of the reservation, type and used captions. Example: caption widths 120, 140
      /// and 110 give width 140, so the values start 150 px right of the captions.
      /// </summary>
      private void AddLabelsAndTabs()
      {
         CanShowButtonsTextOptions = false;
         m_cpuView = new CPUView();
         m_memoryView = new MemoryView();
         mStorageView = new StorageView.StorageViewData();

         // Layout is suspended while roughly two dozen labels and three tabs are added.
         // ResumeLayout(false) then resumes it without forcing an immediate layout pass.
         SuspendLayout();

         // labelWidth is the fixed width of every value label and also part of the gap between the
         // CPU and memory blocks.
         int labelWidth = 150, width = 0;
         int x = ButtonsStartPosition.X + 10,
             y = ButtonsStartPosition.Y + 10;
         LabelEx col1Width;

         #region create controls

         // CPU
         col1Width = VpxClient.Common.Util.Helper.AddLabel( this, x, y, Localization.Resource.GetString( "vpxClient.ResourceAllocationView.CPU" ), FontStyle.Bold, true );
         // Rows are stacked at each label's own height plus 2 px.
         y += col1Width.Size.Height + 2;
         x += 10;
         mCPUReservationLabel = VpxClient.Common.Util.Helper.AddLabel( this, x, y, Localization.Resource.GetString( "vpxClient.ResourceAllocationView.CPUReservation" ) );
         col1Width = mCPUReservationLabel;
         y += col1Width.Size.Height + 2;

         width = col1Width.Size.Width;
         mCPUReservationTypeLabel = VpxClient.Common.Util.Helper.AddLabel( this, x, y, Localization.Resource.GetString( "vpxClient.ResourceAllocationView.CPUReservationType" ) );
         col1Width = mCPUReservationTypeLabel;
         y += col1Width.Size.Height + 2;

         if ( width < col1Width.Size.Width )
         {
            width = col1Width.Size.Width;
         }
         mCPUReservationUsedLabel = VpxClient.Common.Util.Helper.AddLabel( this, x, y, Localization.Resource.GetString( "vpxClient.ResourceAllocationView.CPUReservationUsed" ) );
         col1Width = mCPUReservationUsedLabel;
         y += col1Width.Size.Height + 2;

         if ( width < col1Width.Size.Width )
         {
            width = col1Width.Size.Width;
         }
         mCPUUnreservedLabel = VpxClient.Common.Util.Helper.AddLabel( this, x, y, Localization.Resource.GetString( "vpxClient.ResourceAllocationView.CPUUnreserved" ) );
         col1Width = mCPUUnreservedLabel;

         x += width + 10; 
         // Restarts y one row below the block top so that the first value lines up with the first
         // caption. The last caption's height stands in for the header's height here.
         y = ButtonsStartPosition.Y + 10 + col1Width.Size.Height + 2;
         mCPUReservation = VpxClient.Common.Util.Helper.AddLabel( this, x, y, "", FontStyle.Bold, labelWidth, true );
         mCPUReservation.TextAlign = ContentAlignment.TopRight;
         y += mCPUReservation.Size.Height + 2;

         mCPUReservationType = VpxClient.Common.Util.Helper.AddLabel( this, x, y, "", FontStyle.Bold, labelWidth, true );
         mCPUReservationType.TextAlign = ContentAlignment.TopRight;
         y += mCPUReservationType.Size.Height + 2;

         mCPUReservationUsed = VpxClient.Common.Util.Helper.AddLabel( this, x, y, "", FontStyle.Bold, labelWidth, true );
         mCPUReservationUsed.TextAlign = ContentAlignment.TopRight;
         y += mCPUReservationUsed.Size.Height + 2;

         mCPUUnreserved = VpxClient.Common.Util.Helper.AddLabel( this, x, y, "", FontStyle.Bold, labelWidth, true );
         mCPUUnreserved.TextAlign = ContentAlignment.TopRight;

         // MEM
         x += labelWidth + 20;
         y = ButtonsStartPosition.Y + 10;

         col1Width = VpxClient.Common.Util.Helper.AddLabel( this, x, y, Localization.Resource.GetString( "vpxClient.ResourceAllocationView.Memory" ), FontStyle.Bold, true );
         x += 10;
         y += col1Width.Size.Height + 2;

         mMemReservationLabel = VpxClient.Common.Util.Helper.AddLabel( this, x, y, Localization.Resource.GetString( "vpxClient.ResourceAllocationView.MemoryReservation" ) );
         col1Width = mMemReservationLabel;
         y += col1Width.Size.Height + 2;

         width = col1Width.Size.Width;
         mMemReservationTypeLabel = VpxClient.Common.Util.Helper.AddLabel( this, x, y, Localization.Resource.GetString( "vpxClient.ResourceAllocationView.MemoryReservationType" ) );
         col1Width = mMemReservationTypeLabel;
         y += col1Width.Size.Height + 2;

         if ( width < col1Width.Size.Width )
         {
            width = col1Width.Size.Width;
         }
         mMemReservationUsedLabel = VpxClient.Common.Util.Helper.AddLabel( this, x, y, Localization.Resource.GetString( "vpxClient.ResourceAllocationView.MemoryReservationUsed" ) );
         col1Width = mMemReservationUsedLabel;
         y += mMemReservationUsedLabel.Size.Height + 2;

         if ( width < mMemReservationUsedLabel.Size.Width )
         {
            width = mMemReservationUsedLabel.Size.Width;
         }
         mMemUnreservedLabel = VpxClient.Common.Util.Helper.AddLabel( this, x, y, Localization.Resource.GetString( "vpxClient.ResourceAllocationView.MemoryUnreserved" ) );

         x += width + 10;
         // col1Width still refers to the memory "used" caption at this point, and its height fixes
         // the first value row.
         y = ButtonsStartPosition.Y + 10 + col1Width.Size.Height + 2;
         mMemReservation = VpxClient.Common.Util.Helper.AddLabel( this, x, y, "", FontStyle.Bold, labelWidth, true );
         mMemReservation.TextAlign = ContentAlignment.TopRight;
         y += mMemReservation.Size.Height + 2;

         mMemReservationType = VpxClient.Common.Util.Helper.AddLabel( this, x, y, "", FontStyle.Bold, labelWidth, true );
         mMemReservationType.TextAlign = ContentAlignment.TopRight;
         y += mMemReservationType.Size.Height + 2;

         mMemReservationUsed = VpxClient.Common.Util.Helper.AddLabel( this, x, y, "", FontStyle.Bold, labelWidth, true );
         mMemReservationUsed.TextAlign = ContentAlignment.TopRight;
         y += mMemReservationUsed.Size.Height + 2;

         mMemUnreserved = VpxClient.Common.Util.Helper.AddLabel( this, x, y, "", FontStyle.Bold, labelWidth, true );
         mMemUnreserved.TextAlign = ContentAlignment.TopRight;

         // View
         y += mMemUnreserved.Size.Height + 16;
         mViewLabel = VpxClient.Common.Util.Helper.AddLabel( this, ButtonsStartPosition.X, y, Localization.Resource.GetString( "vpxClient.ResourceAllocationView.View" ), FontStyle.Bold, true );
         // ButtonsStartPosition was read for the label layout above and is only replaced here,
         // after all labels are placed. The new position sits just right of the View label on the
         // same row.
         ButtonsStartPosition = new Point( mViewLabel.Location.X + mViewLabel.Size.Width + 10, y );

         #endregion

         #region add buttons

         AddTab( Localization.Resource.GetString( "ResourceAllocationView.AddTab.CPU" ), m_cpuView,
                 EvteTo.CustomControls.ViewID.ResourceAllocationCPU );
         AddTab( Localization.Resource.GetString( "ResourceAllocationView.AddTab.Memory" ), m_memoryView,
                 EvteTo.CustomControls.ViewID.ResourceAllocationMemory );
         AddTab( Localization.Resource.GetString( "ResourceAllocationView.AddTab.Storage" ), mStorageView,
                 EvteTo.CustomControls.ViewID.ResourceAllocationStorage );

         ResumeLayout( false );

         #endregion
      }


      /// <summary>
      /// Requests only the ManagedEntity property id for the context data.
      /// </summary>
      public override VimUi.DynamicPropertySpec VimContextSpec
      {
         get
         {
            VimUi.DynamicPropertySpecImpl spec = new VimUi.DynamicPropertySpecImpl();
            spec.AddPropertyId( typeof( Vmomi.ManagedEntity ) );
            return spec;
         }

      }
      /// <summary>
      /// Guarded by Initialized, so the hide handlers are subscribed only once. Only the CPU and
      /// memory views get one; the storage view has no handler here.
      /// </summary>
      public override void Init( Form main, Control parent, long styleEx )
      {
         if ( Initialized )
            return;
         base.Init( main, parent, styleEx );

         m_cpuView.FilterControl.HideControl += new FilterControlHide( OnHideFilterControl );
         m_memoryView.FilterControl.HideControl += new FilterControlHide( OnHideFilterControl );
      }
      protected override void Dispose( bool disposing )
      {
         // Managed teardown first removes the permission handler, so no invocability callbacks
         // reach a disposed label.
         if ( disposing )
         {
            UndoRPSpecificExternallyRegisteredHandlers();
         }
         base.Dispose( disposing );
      }
      /// <summary>
      /// The first call creates the link on the tab-button row near the right edge. It is anchored
      /// top-right so it follows resizes, and it starts disabled until OnDisabledMethodChange
      /// enables it. Later calls only refresh the text. Requires mManagedObject and at least one
      /// button.
      /// </summary>
      private void CreateRPLinkLabel()
      {
         if ( mRPLinkLabel == null )
         {
            int x = Width - 10;
            int y = Buttons[0].Location.Y;
            mRPLinkLabel = VpxClient.Common.Util.Helper.CreateLinkLabel( this, x, y, new LinkLabelLinkClickedEventHandler( OnRPLinkLabelClicked ) );
            mRPLinkLabel.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
            SetRPLinkLabelText( mManagedObject.Service.Inventory.GetName( mManagedObject ) );
            mRPLinkLabel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            mRPLinkLabel.Enabled = false;
         }
         else
         {
            SetRPLinkLabelText( mManagedObject.Service.Inventory.GetName( mManagedObject ) );
         }
      }
      private void SetRPLinkLabelText( string text )
      {
         // The stored name lets DoRefresh skip relabelling when the summary name has not changed.
         mRPName = text;
         string format = Localization.Resource.GetString( "vpxClient.ResourceAllocationView.EditResourceSettings" );
         // The link area starts at the first '{' in the format and spans the inserted name, so
         // only the name is clickable. Example: if the brace is at index 18 and the name is
         // "Pool", characters 18–21 form the link.
         int index = format.IndexOf( '{' );
         mRPLinkLabel.Text = string.Format( format, text );
         VpxClient.Common.Util.Helper.CalcSize( mRPLinkLabel, false, true );
         mRPLinkLabel.LinkArea = new LinkArea( index, text.Length );
         // After CalcSize resizes the label, this keeps its right edge 10 px inside the view.
         mRPLinkLabel.Location = new Point( Width - mRPLinkLabel.Width - 10, mRPLinkLabel.Location.Y );
      }
      private void UndoRPSpecificExternallyRegisteredHandlers()
      {
         if ( mManagedObject == null )
         {
            return;
         }
         // Removes the UpdateConfig invocability handler that RefreshManagedObjectRelatedData
         // registers for the link label.
         mManagedObject.Service.PermissionsManager.RemoveHandler( ( Vmomi.ManagedEntity ) mManagedObject, VmomiSupport.MetaTypes.Vmomi.ResourcePool.UpdateConfig, OnDisabledMethodChange );
      }
      protected override void CleanupManagedObjectRelatedData()
      {
         // With no managed object, the base cleanup is skipped as well.
         if ( mManagedObject == null )
         {
            return;
         }

         UndoRPSpecificExternallyRegisteredHandlers();
         base.CleanupManagedObjectRelatedData();
      }
      protected override void RefreshManagedObjectRelatedData()
      {
         // The base refresh runs first, and the code below relies on it for mManagedObject.
         // Casting mManagedObject to ResourcePool throws for other types, and the catch below
         // shows that as an exception dialog.
         base.RefreshManagedObjectRelatedData();
         try
         {
            Vmomi.ResourcePool root = VmomiSupport.Inventory.Utils.RootResourcePoolOf( ( Vmomi.ResourcePool ) mManagedObject );
            if ( mManagedObject == root )
            {
               // root resource pools need not have reservation.
               {
                  // The type value fields are set to null below, so this block runs at most once
                  // per view instance even if refresh repeats.
                  if ( mMemReservationType != null && mCPUReservationType != null )
                  {
                     // move all labels up
                     int offset = mMemReservationType.Height + 2;
                     mCPUReservationTypeLabel.Dispose();
                     mCPUReservationType.Dispose();
                     mCPUReservationType = null;
                     mMemReservationTypeLabel.Dispose();
                     mMemReservationType.Dispose();
                     mMemReservationType = null;
                     RelocateControl( mCPUReservationUsed, 0, -offset );
                     RelocateControl( mCPUReservationUsedLabel, 0, -offset );
                     RelocateControl( mCPUUnreserved, 0, -offset );
                     RelocateControl( mCPUUnreservedLabel, 0, -offset );
                     RelocateControl( mMemReservationUsed, 0, -offset );
                     RelocateControl( mMemReservationUsedLabel, 0, -offset );
                     RelocateControl( mMemUnreserved, 0, -offset );
                     RelocateControl( mMemUnreservedLabel, 0, -offset );
                     mViewLabel.Location = new Point( mViewLabel.Location.X, mViewLabel.Location.Y - offset );
                     // The button row, the buttons themselves and the dock padding all shift by
                     // the same offset, so the subviews keep their position under the buttons.
                     ButtonsStartPosition = new Point( ButtonsStartPosition.X, ButtonsStartPosition.Y - offset );
                     DoAutoArrangeButtons( 0, -offset );
                     SetDockPadding();
                  }
               }
            }
            else
            {
               CreateRPLinkLabel();
            }

            // Creates the property filter for the pool's summary, whose updates arrive in
            // OnUpdates.
            CreateFilter( ( VmomiSupport.PropertyContainer ) VmomiSupport.MetaTypes.Vmomi.ResourcePool.PropertyPath.Summary_ );
         }
         catch ( Exception ex )
         {
            VpxClientCommon.Util.Dialogs.ShowException( ex );
         }
         // The handler is registered only when a link label exists, which happens for non-root
         // pools. This step still runs if the try block threw after creating the label.
         if ( mRPLinkLabel != null )
         {
            mVimContext.Service.PermissionsManager.AddHandler( mManagedObject as Vmomi.ResourcePool, VmomiSupport.MetaTypes.Vmomi.ResourcePool.UpdateConfig, OnDisabledMethodChange );
         }
      }
      private void RelocateControl( Control c, int offsetX, int offsetY )
      {
         c.Location = new Point( c.Location.X + offsetX, c.Location.Y + offsetY );
      }
      /// <summary>
      /// The argument is the cluster-or-host flag from the VimContext setter. The true branch
      /// switches to capacity wording and resizes each caption. The false branch restores
      /// reservation wording without resizing.
      /// </summary>
      private void SetReservationLabels( bool isClusterRootResourcePool )
      {
         if ( isClusterRootResourcePool )
         {
            if ( mCPUReservationLabel != null )
            {
               mCPUReservationLabel.Text = Localization.Resource.GetString( "vpxClient.ResourceAllocationView.CPUCapacity" );
               VpxClient.Common.Util.Helper.CalcSize( mCPUReservationLabel, false, false );
            }
            if ( mCPUReservationUsedLabel != null )
            {
               mCPUReservationUsedLabel.Text = Localization.Resource.GetString( "vpxClient.ResourceAllocationView.CPUCapacityUsed" );
               VpxClient.Common.Util.Helper.CalcSize( mCPUReservationUsedLabel, false, false );
            }
            if ( mCPUUnreservedLabel != null )
            {
               mCPUUnreservedLabel.Text = Localization.Resource.GetString( "vpxClient.ResourceAllocationView.CPUAvailable" );
               VpxClient.Common.Util.Helper.CalcSize( mCPUUnreservedLabel, false, false );
            }

            if ( mMemReservationLabel != null )
            {
               mMemReservationLabel.Text = Localization.Resource.GetString( "vpxClient.ResourceAllocationView.MemoryCapacity" );
               VpxClient.Common.Util.Helper.CalcSize( mMemReservationLabel, false, false );
            }
            if ( mMemReservationUsedLabel != null )
            {
               mMemReservationUsedLabel.Text = Localization.Resource.GetString( "vpxClient.ResourceAllocationView.MemoryCapacityUsed" );
               VpxClient.Common.Util.Helper.CalcSize( mMemReservationUsedLabel, false, false );
            }
            if ( mMemUnreservedLabel != null )
            {
               mMemUnreservedLabel.Text = Localization.Resource.GetString( "vpxClient.ResourceAllocationView.MemoryAvailable" );
               VpxClient.Common.Util.Helper.CalcSize( mMemUnreservedLabel, false, false );
            }
         }
         else
         {
            if ( mCPUReservationLabel != null )
            {
               mCPUReservationLabel.Text = Localization.Resource.GetString( "vpxClient.ResourceAllocationView.CPUReservation" );
            }
            if ( mCPUReservationUsedLabel != null )
            {
               mCPUReservationUsedLabel.Text = Localization.Resource.GetString( "vpxClient.ResourceAllocationView.CPUReservationUsed" );
            }
            if ( mCPUUnreservedLabel != null )
            {
               mCPUUnreservedLabel.Text = Localization.Resource.GetString( "vpxClient.ResourceAllocationView.CPUUnreserved" );
            }

            if ( mMemReservationLabel != null )
            {
               mMemReservationLabel.Text = Localization.Resource.GetString( "vpxClient.ResourceAllocationView.MemoryReservation" );
            }
            if ( mMemReservationUsedLabel != null )
            {
               mMemReservationUsedLabel.Text = Localization.Resource.GetString( "vpxClient.ResourceAllocationView.MemoryReservationUsed" );
            }
            if ( mMemUnreservedLabel != null )
            {
               mMemUnreservedLabel.Text = Localization.Resource.GetString( "vpxClient.ResourceAllocationView.MemoryUnreserved" );
            }
         }
      }
      /// <summary>
      /// Only UpdateConfig changes matter. The link becomes clickable only when that method is
      /// invocable and the user holds EditPool on both the pool and its parent pool.
      /// </summary>
      private void OnDisabledMethodChange( VmomiSupport.MethodInvocabilityUpdateArgs e )
      {
         if ( e.Method == VmomiSupport.MetaTypes.Vmomi.ResourcePool.UpdateConfig )
         {
            Vmomi.ResourcePool parent = mManagedObject.Service.Inventory.GetParent( mManagedObject ) as Vmomi.ResourcePool;
            bool havePrivileges = VpxClient.Common.Util.Helper.CheckPrivilegeOnEntity( parent, VmomiSupport.PrivilegeIds.Resource.EditPool );
            havePrivileges &= VpxClient.Common.Util.Helper.CheckPrivilegeOnEntity( ( Vmomi.ManagedEntity ) mManagedObject, VmomiSupport.PrivilegeIds.Resource.EditPool );

            mRPLinkLabel.Enabled = e.Enabled && havePrivileges;
         }
      }
      /// <summary>
      /// Latest pool summary received from OnUpdates; null until the first update arrives.
      /// </summary>
      public Vmomi.ResourcePool.Summary Summary
      {
         get
         {
            return m_summary;
         }
      }

      private void DoRefresh()
      {
         // Nothing is written until a summary has arrived.
         if ( m_summary != null )
         {
            string mhz = Localization.Resource.GetString( "vpxClient.ResourceAllocationView.ParamsMHz" );
            string mb = Localization.Resource.GetString( "vpxClient.ResourceAllocationView.ParamsMB" );
            // Runtime usage values are always written. CPU figures pass through the localized MHz
            // pattern, and memory figures from bytes go through ByteToMByte.
            mCPUReservationUsed.Text = string.Format( mhz, m_summary.Runtime.Cpu.ReservationUsed );
            mCPUUnreserved.Text = string.Format( mhz, m_summary.Runtime.Cpu.UnreservedForVm );
            mMemReservationUsed.Text = VpxClient.Common.Util.Helper.ByteToMByte( m_summary.Runtime.Memory.ReservationUsed, true );
            mMemUnreserved.Text = VpxClient.Common.Util.Helper.ByteToMByte( m_summary.Runtime.Memory.UnreservedForVm, true );

            // A null configured reservation leaves the label's previous text in place. The memory
            // reservation is formatted directly with the MB pattern, with no byte conversion.
            if ( m_summary.Config.CpuAllocation.Reservation != null )
            {
               mCPUReservation.Text = string.Format( mhz, m_summary.Config.CpuAllocation.Reservation );
            }
            // Skipped once a root pool's type rows have been removed. Any value other than true
            // shows Fixed.
            if ( mCPUReservationType != null )
            {
               if ( m_summary.Config.CpuAllocation.ExpandableReservation == true )
               {
                  mCPUReservationType.Text = Localization.Resource.GetString( "vpxClient.ResourceAllocationView.Expandable" );
               }
               else
               {
                  mCPUReservationType.Text = Localization.Resource.GetString( "vpxClient.ResourceAllocationView.Fixed" );
               }
            }


            if ( m_summary.Config.MemoryAllocation.Reservation != null )
            {
               mMemReservation.Text = string.Format( mb, m_summary.Config.MemoryAllocation.Reservation );
            }
            if ( mMemReservationType != null )
            {
               if ( m_summary.Config.MemoryAllocation.ExpandableReservation == true )
               {
                  mMemReservationType.Text = Localization.Resource.GetString( "vpxClient.ResourceAllocationView.Expandable" );
               }
               else
               {
                  mMemReservationType.Text = Localization.Resource.GetString( "vpxClient.ResourceAllocationView.Fixed" );
               }
            }

            // The link text is rewritten only for a non-empty name that differs from the shown
            // one, which avoids a resize and reposition on every update.
            if ( mRPLinkLabel != null && m_summary.Name.Length > 0 && m_summary.Name != mRPName )
            {
               SetRPLinkLabelText( m_summary.Name );
            }
         }
      }
      protected override void OnUpdates( Vmomi.Core.PropertyCollector.FilterUpdateArray fUpdates )
      {
         try
         {
            // Only the first filter update's object set is read. If several Summary changes
            // arrive, the last one wins.
            Vmomi.Core.PropertyCollector.ObjectUpdateArray oUs = fUpdates[0].ObjectSet;
            foreach ( Vmomi.Core.PropertyCollector.ObjectUpdate oU in oUs )
            {
               foreach ( Vmomi.Core.PropertyCollector.Change chg in oU.ChangeSet )
               {
                  if ( chg.Val is Vmomi.ResourcePool.Summary )
                  {
                     m_summary = ( Vmomi.ResourcePool.Summary ) chg.Val;
                  }
               }
            }

            // Runs even when no Summary change arrived, redrawing from the previous summary.
            DoRefresh();
         }
         catch ( System.Exception ex )
         {
            VpxClientCommon.Util.Dialogs.ShowException( ex );
         }
      }
      /// <summary>
      /// Called when a CPU or memory filter control hides itself. It removes the bottom separator
      /// and repaints.
      /// </summary>
      private void OnHideFilterControl()
      {
         BottomSeparator = false;
         Invalidate();
      }
      public override void OnButtonClicked( EvteTo.CustomControls.ButtonEx b )
      {
         base.OnButtonClicked( b );

         // After the base handling, picks the subview whose ViewID matches the clicked button's
         // first ViewID and shows that subview's filtering separator.
         if ( b.ViewIDs[ 0 ].ViewID == EvteTo.CustomControls.ViewID.ResourceAllocationCPU )
         {
            ShowFilteringSeparator( ( VpxClientCommon.ViewData ) m_cpuView );
         }
         else if ( b.ViewIDs[ 0 ].ViewID == EvteTo.CustomControls.ViewID.ResourceAllocationMemory )
         {
            ShowFilteringSeparator( ( VpxClientCommon.ViewData ) m_memoryView );
         }
         else if ( b.ViewIDs[ 0 ].ViewID == EvteTo.CustomControls.ViewID.ResourceAllocationStorage )
         {
            ShowFilteringSeparator( ( VpxClientCommon.ViewData ) mStorageView );
         }
      }
      private void InitializeComponent()
      {
         System.Resources.ResourceManager resources = new System.Resources.ResourceManager( typeof( ResourceAllocationView ) );
         this.AccessibleDescription = ( ( string ) ( resources.GetObject( "$this.AccessibleDescription" ) ) );
         this.AccessibleName = ( ( string ) ( resources.GetObject( "$this.AccessibleName" ) ) );
         this.AutoScroll = ( ( bool ) ( resources.GetObject( "$this.AutoScroll" ) ) );
         this.AutoScrollMargin = ( ( System.Drawing.Size ) ( resources.GetObject( "$this.AutoScrollMargin" ) ) );
         this.AutoScrollMinSize = ( ( System.Drawing.Size ) ( resources.GetObject( "$this.AutoScrollMinSize" ) ) );
         this.BackgroundImage = ( ( System.Drawing.Image ) ( resources.GetObject( "$this.BackgroundImage" ) ) );
         this.DockPadding.Top = 44;
         this.Enabled = ( ( bool ) ( resources.GetObject( "$this.Enabled" ) ) );
         this.Font = ( ( System.Drawing.Font ) ( resources.GetObject( "$this.Font" ) ) );
         this.ImeMode = ( ( System.Windows.Forms.ImeMode ) ( resources.GetObject( "$this.ImeMode" ) ) );
         this.Location = ( ( System.Drawing.Point ) ( resources.GetObject( "$this.Location" ) ) );
         this.Name = "ResourceAllocationView";
         this.RightToLeft = ( ( System.Windows.Forms.RightToLeft ) ( resources.GetObject( "$this.RightToLeft" ) ) );
         this.Size = ( ( System.Drawing.Size ) ( resources.GetObject( "$this.Size" ) ) );
      }
      public override void ShowFiltering()
      {
         base.ShowFiltering();

         // Casts the active subview to ViewData, so every tab view added in AddLabelsAndTabs must
         // be usable as one.
         ViewData view = ( ViewData ) GetActiveView();
         ShowFilteringSeparator( view );
      }
      private void OnRPLinkLabelClicked( object sender, LinkLabelLinkClickedEventArgs e )
      {
         // Clicks before the first summary arrives do nothing. Afterwards the edit command
         // receives the pool and the latest config and runtime.
         if ( m_summary != null )
         {
            Common.UiCommands.ResourcePool.EditResourcePool( mManagedObject as Vmomi.ResourcePool, m_summary.Config, m_summary.Runtime );
         }
      }

      /// <summary>
      /// Value labels pair with the same-named caption labels ending in "Label". Values are written
      /// by DoRefresh, and captions are retitled by SetReservationLabels.
      /// </summary>
      LabelEx mCPUReservation;
      LabelEx mCPUReservationLabel;
      LabelEx mCPUReservationUsed;
      LabelEx mCPUReservationUsedLabel;
      LabelEx mCPUUnreserved;
      LabelEx mCPUUnreservedLabel;
      /// <summary>
      /// The type value fields are null after a root pool's layout change, and DoRefresh checks for
      /// that. Their caption labels are disposed but keep their references.
      /// </summary>
      LabelEx mCPUReservationType;
      LabelEx mCPUReservationTypeLabel;

      LabelEx mMemReservation;
      LabelEx mMemReservationLabel;
      LabelEx mMemReservationUsed;
      LabelEx mMemReservationUsedLabel;
      LabelEx mMemUnreserved;
      LabelEx mMemUnreservedLabel;
      LabelEx mMemReservationType;
      LabelEx mMemReservationTypeLabel;
      LabelEx mViewLabel;

      CPUView m_cpuView;
      MemoryView m_memoryView;
      VpxClient.StorageView.StorageViewData mStorageView;
      /// <summary>
      /// Latest summary, exposed by Summary and used by DoRefresh and the link click.
      /// </summary>
      private Vmomi.ResourcePool.Summary m_summary = null;
      /// <summary>
      /// Null for root pools; otherwise created by the first CreateRPLinkLabel call.
      /// </summary>
      private LinkLabel mRPLinkLabel = null;
      /// <summary>
      /// Pool name currently shown in the link text.
      /// </summary>
      private string mRPName = "";
      /// <summary>
      /// Set by the VimContext setter and read only in OnFirstVimContext.
      /// </summary>
      private bool mSelectedObjectIsClusterOrHost = false;
   }
}
