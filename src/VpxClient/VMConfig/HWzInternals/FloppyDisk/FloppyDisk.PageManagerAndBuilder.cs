/*
 * Runs the floppy-disk branch of the hardware wizard with a page manager that chooses which pages
 * to show and a builder that turns the user's choices into a virtual floppy device. The manager
 * creates media, drive and image pages once and keeps fixed sequences for the drive path and the
 * image path. It listens to the builder's BackingOptionChanged event and asks for the page thread
 * to be recomputed. The builder reads the floppy options from its context in Initialize, enables
 * only the backing and location choices those options allow, and later builds the device, backing
 * and connect info from the current choices.
 */
using System;
using System.Collections;

using VpxClientCommon.WizardFramework;
using VpxClient.VMConfig.HWzInternals;
using VpxClientCommon;
using VpxClient.Common;
using Vmomi.Option;
using Vmomi.Vm;
using Vmomi.Vm.Device;
using VpxClient.Common.Localization;
using VpxClient.Common.ControlBinding;
using Vmomi;

namespace VpxClient.VMConfig.HWzInternals.FloppyDisk
{

	internal class FloppyDiskWizardPageManager : HWzPageManager
	{
		private TocWzPage page1;
		private TocWzPage page2;
		private TocWzPage page3;

		private bool mInitialized = false;

		private ArrayList mDriveBackingPages = new ArrayList();
		private ArrayList mFileBackingPages = new ArrayList();

		private ArrayList mAllWizardPages = new ArrayList();


		public FloppyDiskWizardPageManager( TocWizard myBoss )
			: base( myBoss )
		{
			page1 = new FloppyDiskMediaPage( myBoss );
			page2 = new FloppyDiskDrivePage( myBoss );
			page3 = new FloppyDiskImagePage( myBoss );

			// Requires the wizard pages:
			BuildDriveBackingPages( );
			BuildFileBackingPages( );
			BuildAllWizardPages( );
		}


		/// <summary>
		/// Drive path: media page, then drive page. Clearing first stops a repeat call from adding
		/// the pages twice.
		/// </summary>
		private void BuildDriveBackingPages( )
		{
			VpxDebug.Assert( null != this.mDriveBackingPages );
			VpxDebug.Assert( null != page1 );
			VpxDebug.Assert( null != page2 );

			if( this.mDriveBackingPages != null )
			{
				this.mDriveBackingPages.Clear( );
				if( page1 != null )
				{
					this.mDriveBackingPages.Add( page1 );
				}
				if( page2 != null )
				{
					this.mDriveBackingPages.Add( page2 );
				}
			}
		}


		/// <summary>
		/// Image path: media page, then image page. Both image options use this list.
		/// </summary>
		private void BuildFileBackingPages( )
		{
			VpxDebug.Assert( null != this.mFileBackingPages );
			VpxDebug.Assert( null != page1 );
			VpxDebug.Assert( null != page3 );

			if( this.mFileBackingPages != null )
			{
				this.mFileBackingPages.Clear( );
				if( page1 != null )
				{
					this.mFileBackingPages.Add( page1 );
				}
				if( page3 != null )
				{
					this.mFileBackingPages.Add( page3 );
				}
			}
		}


		/// <summary>
		/// Holds all three pages; GetPages returns it and Initialize walks it.
		/// </summary>
		private void BuildAllWizardPages( )
		{
			VpxDebug.Assert( null != this.mAllWizardPages );
			VpxDebug.Assert( null != page1 );
			VpxDebug.Assert( null != page2 );
			VpxDebug.Assert( null != page3 );

			if( this.mAllWizardPages != null )
			{
				this.mAllWizardPages.Clear( );
				if( page1 != null )
				{
					this.mAllWizardPages.Add( page1 );
				}
				if( page2 != null )
				{
					this.mAllWizardPages.Add( page2 );
				}
				if( page3 != null )
				{
					this.mAllWizardPages.Add( page3 );
				}
			}
		}


		/// <summary>
		/// The result is null when the attached builder is not a VirtualFloppyBuilder.
		/// </summary>
		private VirtualFloppyBuilder GetDeviceBuilder( )
		{
			VpxDebug.Assert( null != base.GetDeviceBuilder( ) );
			VpxDebug.Assert( base.GetDeviceBuilder( ) is VirtualFloppyBuilder );
			return base.GetDeviceBuilder( ) as VirtualFloppyBuilder;
		}


		/// <summary>
		/// The base hooks run first; UnhookEventHandlers removes the handler with a new delegate,
		/// which works because delegates to the same method on the same instance compare equal.
		/// </summary>
		protected override void HookEventHandlers( VirtualDeviceBuilder data )
		{
			base.HookEventHandlers( data );
			VirtualFloppyBuilder builder = GetDeviceBuilder( );
			VpxDebug.Assert( null != builder );
			if( builder != null )
			{
				builder.BackingOptionChanged += new EventHandler( OnBackingOptionChanged );
			}
		}


		protected override void UnhookEventHandlers( VirtualDeviceBuilder data )
		{
			base.UnhookEventHandlers( data );
			VirtualFloppyBuilder builder = GetDeviceBuilder( );
			VpxDebug.Assert( null != builder );
			if( builder != null )
			{
				builder.BackingOptionChanged -= new EventHandler( OnBackingOptionChanged );
			}
		}


		/// <summary>
		/// Hands the floppy builder to every page, including pages not in the current thread. It
		/// returns early when mInitialized is already true.
		/// </summary>
		protected void Initialize( )
		{
			VpxDebug.Assert( false == this.mInitialized );
			if( this.mInitialized )
			{
				return;
			}

			VirtualFloppyBuilder floppyDevBuilder = GetDeviceBuilder( );
			foreach( HWzBasePage page in GetPages( ) )
			{
				page.AttachDeviceBuilder( floppyDevBuilder );
			}
		}


		public override IEnumerable GetPages( )
		{
			VpxDebug.Assert( null != this.mAllWizardPages );
			VpxDebug.Assert( 0 != this.mAllWizardPages.Count );
			return mAllWizardPages;
		}


		/// <summary>
		/// Chooses the sequence from the current backing option. DiskDrive gives media then drive,
		/// FileImage and BlankImage give media then image, and None gives only the media page. The
		/// stored lists are cloned, so a caller that edits the result leaves them unchanged. A
		/// builder must be attached, because it is dereferenced without a check.
		/// </summary>
		public override IEnumerable GetPageThread( )
		{
			ArrayList retPages = new ArrayList( );

			VirtualFloppyBuilder builder = GetDeviceBuilder( );
			if( VirtualFloppyBuilder.BackingOptions.DiskDrive == builder.BackingOption )
			{
				retPages = mDriveBackingPages.Clone( ) as ArrayList;
			}
			else if( VirtualFloppyBuilder.BackingOptions.BlankImage == builder.BackingOption )
			{
				retPages = mFileBackingPages.Clone( ) as ArrayList;
			}
			else if( VirtualFloppyBuilder.BackingOptions.FileImage == builder.BackingOption )
			{
				retPages = mFileBackingPages.Clone( ) as ArrayList;
			}
			else
			{
				retPages.Add( page1 );
			}

			VpxDebug.Assert( null != retPages );
			VpxDebug.Assert( 0 != retPages.Count );
			return retPages;
		}

		/// <summary>
		/// Any backing change from the builder recomputes the visible page sequence.
		/// </summary>
		private void OnBackingOptionChanged( object sender, EventArgs e )
		{
			FirePageThreadChanged( );
		}
	}


	internal class VirtualFloppyBuilder :
		VirtualDeviceBuilder
	{
		/// <summary>
		/// ToString returns the stored name and falls back to the localized null text.
		/// </summary>
		private class DiskDriveItem
		{
			private string mDisplayName = "";
			private object mDescriptor = "";


			public DiskDriveItem( string displayName )
			{
				VpxDebug.Assert( null != displayName );
				VpxDebug.Assert( "" != displayName );

				if( displayName != null )
				{
					this.mDisplayName = displayName;
				}
				else
				{
					this.mDisplayName = VpxClient.Common.Localization.Resource.GetString( "Common.Rules.NullParen" );
				}
			}


			public override string ToString( )
			{
				if( this.mDisplayName != null )
				{
					return this.mDisplayName;
				}
				else
				{
					return VpxClient.Common.Localization.Resource.GetString( "Common.Rules.NullParen" );
				}
			}

		}


		/// <summary>
		/// None is the value the switch holds until Initialize picks a choice.
		/// </summary>
		public enum BackingOptions
		{
			None = 0,
			DiskDrive,
			FileImage,
			BlankImage,
		}


		public enum DeviceLocations
		{
			/// <summary>
			/// ~0 is -1, the location switch's value before Initialize sets one.
			/// </summary>
			Unknown = ~0,
			Client = 2,
			Host = 4,
		};

		// Option structure:
		private VirtualFloppyOption.ImageBackingOption mImageBackingOption = null;
		private VirtualFloppyOption.DeviceBackingOption mDeviceBackingOption = null;
		private VirtualFloppyOption.RemoteDeviceBackingOption mRemoteDeviceBackingOption = null;

		private VirtualFloppyOption mVirtualFloppyOption = null;

		/// <summary>
		/// Stores the chosen BackingOptions as an int and starts at None.
		/// </summary>
		private IEnumImpl mBackingOptionSwitch = new IEnumImpl( (int)BackingOptions.None );
		private SimpleSingleSelection mHostFloppyDrives = new SimpleSingleSelection( typeof( string ) );
		private SimpleSingleSelection mClientFloppyDrives = new SimpleSingleSelection( typeof( string ) );
		private string mBackingFile = "";
		private IEnumImpl mDeviceLocationSwitch = new IEnumImpl( (int)DeviceLocations.Unknown );


		public VirtualFloppyBuilder( ) :
			base( )
		{
		}


		/// <summary>
		/// Must run before the backing or location properties are used. It scans the options,
		/// enables choices, sets the defaults, and then attaches the change handler after the
		/// default choice is set.
		/// </summary>
		public override void Initialize( )
		{
			base.Initialize( );
			ScanBackingOptions( );

			// && binds tighter than ||, so DiskDrive is enabled when (a device backing exists and
			// at least one host floppy is found) or a remote backing exists.
			mBackingOptionSwitch.AddState( (int)BackingOptions.DiskDrive,
			                               null != mDeviceBackingOption &&
			                               0 < GetDeviceInfos( typeof( FloppyInfo ) ).Count ||
			                               null != mRemoteDeviceBackingOption );
			mBackingOptionSwitch.AddState( (int)BackingOptions.FileImage,
			                               null != mImageBackingOption );
			mBackingOptionSwitch.AddState( (int)BackingOptions.BlankImage,
			                               null != mImageBackingOption );
			// The default is DiskDrive when it is enabled, and otherwise BlankImage, whether or
			// not an image backing exists.
			if( mBackingOptionSwitch.IsEnabled( (int)BackingOptions.DiskDrive ) )
			{
				mBackingOptionSwitch.SetChoice( (int)BackingOptions.DiskDrive );
			}
			else
			{
				mBackingOptionSwitch.SetChoice( (int)BackingOptions.BlankImage );
			}
			mBackingOptionSwitch.ChoiceChanged += new EventHandler( OnBackingOptionChanged );

			// Device locations
			if( null != mRemoteDeviceBackingOption )
			{
				this.DeviceLocation = DeviceLocations.Client;
			}
			else
			{
				this.DeviceLocation = DeviceLocations.Host;
			}
			// Host is enabled only with a device backing and at least one host floppy, and Client
			// only with a remote backing.
			mDeviceLocationSwitch.AddState( (int)DeviceLocations.Host,
			                                null != mDeviceBackingOption &&
			                                0 < GetDeviceInfos( typeof( FloppyInfo ) ).Count );
			mDeviceLocationSwitch.AddState( (int)DeviceLocations.Client,
			                                null != mRemoteDeviceBackingOption );

			BuildDiskDrives( );
		}


		/// <summary>
		/// Allows a new floppy while the number of existing VirtualFloppy devices is below the SIO
		/// controller's NumFloppyDrives maximum. For example, with a maximum of 2, one existing
		/// floppy gives 1 &lt; 2 and allows it, while two give false. With no controller option or
		/// no limit, the answer is true. If several controller options come back, the last one
		/// enumerated is used.
		/// </summary>
		public override bool CanBuildDevice( )
		{
			// Determine whether we should be able to proceed:
			ICollection virtualSIOOptions =
				this.VirtualContext.GetDeviceOptions( typeof( VirtualSIOControllerOption ) );
			VpxDebug.Assert( 1 == virtualSIOOptions.Count );
			VirtualSIOControllerOption opt = null;
			foreach( VirtualSIOControllerOption o in virtualSIOOptions )
			{
				opt = o;
			}
			VpxDebug.Assert( null != opt );
			if( opt == null )
			{
				return true;
			}
			IntOption floppyDrives = opt.NumFloppyDrives;
			if( floppyDrives == null )
			{
				return true;
			}
			int numDevices = this.VirtualContext.GetDeviceCount( typeof( VirtualFloppy ) );

			int floppyDrivesMax = floppyDrives.Max;
			return ( numDevices < floppyDrivesMax );
		}


		/// <summary>
		/// Keeps the last VirtualFloppyOption found, with one expected, and looks up its three
		/// backing kinds. Any kind that is not offered stays null, and those nulls decide which
		/// choices Initialize enables.
		/// </summary>
		private void ScanBackingOptions( )
		{
			ICollection devOptions =
				this.VirtualContext.GetDeviceOptions( typeof( VirtualFloppyOption ) );
			VpxDebug.Assert( 1 == devOptions.Count );
			foreach( VirtualFloppyOption opt in devOptions )
			{
				this.mVirtualFloppyOption = opt;
			}

			this.VirtualDeviceOption = this.mVirtualFloppyOption;
			this.mImageBackingOption = FindBackingOption( this.mVirtualFloppyOption,
			                                              typeof( VirtualFloppyOption.ImageBackingOption ) ) as VirtualFloppyOption.ImageBackingOption;
			this.mDeviceBackingOption = FindBackingOption( this.mVirtualFloppyOption,
			                                               typeof( VirtualFloppyOption.DeviceBackingOption ) ) as VirtualFloppyOption.DeviceBackingOption;
			this.mRemoteDeviceBackingOption = FindBackingOption( this.mVirtualFloppyOption,
			                                                     typeof( VirtualFloppyOption.RemoteDeviceBackingOption ) ) as VirtualFloppyOption.RemoteDeviceBackingOption;

		}


		public BackingOptions BackingOption
		{
			get
			{
				return (BackingOptions)this.mBackingOptionSwitch.GetChoice( );
			}
			set
			{
				// Setting the current value again does nothing; a new value updates the switch and
				// raises BackingOptionChanged.
				if( (int)value != this.mBackingOptionSwitch.GetChoice( ) )
				{
					this.mBackingOptionSwitch.SetChoice( (int)value );
					FireBackingOptionChanged( );
				}
			}
		}


		public IEnum BackingOptionSwitch
		{
			get
			{
				return this.mBackingOptionSwitch;
			}
		}


		/// <summary>
		/// Appends the name of each host FloppyInfo without clearing, so it relies on running once
		/// from Initialize.
		/// </summary>
		private void BuildDiskDrives( )
		{
			VpxDebug.Assert( null != this.mHostFloppyDrives );

			ICollection floppyChoices = GetDeviceInfos( typeof( FloppyInfo ) );

			foreach( FloppyInfo fInfo in floppyChoices )
			{
				this.mHostFloppyDrives.Add( fInfo.Name );
			}
		}


		public ISingleSelection GetHostFloppyDrives( )
		{
			return this.mHostFloppyDrives;
		}


		public ISingleSelection GetClientFloppyDrives( )
		{
			return this.mClientFloppyDrives;
		}


		public string BackingFile
		{
			get
			{
				return this.mBackingFile;
			}
			set
			{
				this.mBackingFile = value;
			}
		}


		public DeviceLocations DeviceLocation
		{
			get
			{
				return (DeviceLocations)this.DeviceLocationSwitch.GetChoice( );
			}
			set
			{
				// The setter writes straight to the switch and raises no builder event.
				this.DeviceLocationSwitch.SetChoice( (int)value );
			}
		}


		public IEnum DeviceLocationSwitch
		{
			get
			{
				return this.mDeviceLocationSwitch;
			}
		}


		/// <summary>
		/// DiskDrive maps to device backing and both image options map to image backing; None
		/// returns null.
		/// </summary>
		protected override VirtualDevice.BackingInfo BuildBackingInfo( )
		{
			if( BackingOptions.DiskDrive == BackingOption )
			{
				return BuildDeviceBackingInfo( );
			}
			else if( BackingOptions.FileImage == BackingOption ||
			         BackingOptions.BlankImage == BackingOption )
			{
				return BuildImageBackingInfo( );
			}
			VpxDebug.Assert( false );
			return null;
		}


		private VirtualDevice.BackingInfo BuildDeviceBackingInfo( )
		{
			// Host backing names the selected host drive, so a drive must be selected;
			// SelectedItem is dereferenced without a check. Client backing carries no device name.
			// Unknown returns null.
			if( DeviceLocations.Host == DeviceLocation )
			{
				VirtualFloppy.DeviceBackingInfo info =
					VirtualFloppy.DeviceBackingInfo.NewInstance( );
				info.DeviceName = mHostFloppyDrives.SelectedItem.ToString( );

				return info;
			}
			else if( DeviceLocations.Client == DeviceLocation )
			{
				VirtualFloppy.RemoteDeviceBackingInfo info =
					VirtualFloppy.RemoteDeviceBackingInfo.NewInstance( );
				return info;
			}
			VpxDebug.Assert( false );
			return null;
		}


		private VirtualFloppy.ImageBackingInfo BuildImageBackingInfo( )
		{
			VirtualFloppy.ImageBackingInfo info =
				VirtualFloppy.ImageBackingInfo.NewInstance( );

			// Only a blank image goes through EnsureHasExtension with ".flp"; an existing image
			// file name is used as entered.
			if( BackingOption == BackingOptions.BlankImage )
			{
				info.FileName = ConfigHelpers.EnsureHasExtension( BackingFile, ".flp" );
			}
			else
			{
				info.FileName = BackingFile;
			}

			return info;
		}


		protected override VirtualDeviceSpec CreateDeviceSpec( )
		{
			VirtualDeviceSpec spec =  base.CreateDeviceSpec( );
			// A blank image asks for the file to be created with the device, and an existing image
			// clears the file operation. DiskDrive keeps whatever the base spec set.
			if( BackingOptions.BlankImage == BackingOption )
			{
				spec.FileOperation_ = VirtualDeviceSpec.FileOperation.create;
			}
			else if( BackingOptions.FileImage == BackingOption )
			{
				spec.FileOperation_ = null;
			}
			return spec;
		}


		/// <summary>
		/// Only creates the floppy and assigns its key; the backing and connect info come from the
		/// BuildBackingInfo and BuildConnectInfo overrides.
		/// </summary>
		protected override VirtualDevice BuildDevice( )
		{
			VirtualFloppy dev =
				VirtualFloppy.NewInstance( );

			AssignDeviceKey( dev );

			return dev;
		}


		protected override VirtualDevice.ConnectInfo BuildConnectInfo( )
		{
			// Connect info is built from the floppy option found in ScanBackingOptions.
			return BuildConnectInfo( this.mVirtualFloppyOption );
		}


		/// <summary>
		/// A switch change clears the backing file, so a path entered under one option is not
		/// reused under another. It then raises BackingOptionChanged so the page manager rethreads.
		/// </summary>
		private void OnBackingOptionChanged( object sender, EventArgs e )
		{
			this.mBackingFile = string.Empty;
			FireBackingOptionChanged( );
		}

	}
}
