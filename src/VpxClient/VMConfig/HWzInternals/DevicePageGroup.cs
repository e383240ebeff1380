/*
 * Holds the state for one device type in the hardware wizard: a display name, an icon image, a
 * device option type, and a page manager and device builder that are attached after construction.
 * Page queries are forwarded to the attached manager, and an empty list is returned when no
 * manager is attached. Rethread splices that manager's current page thread into a shared page list
 * between two given pages. OnBeforeActivate lets the builder veto activation.
 */
using System;
using System.Drawing;
using System.Collections;
using VpxClientCommon.WizardFramework;

namespace VpxClient.VMConfig.HWzInternals
{
	internal class DevicePageGroup : IDevicePageGroupInit, IDevicePageGroup
	{
		private string mDisplayName = String.Empty;
		private HWzPageManager mPageManager = null;
		private VirtualDeviceBuilder mDeviceBuilder = null;
		private Type mDeviceOptionType = null;
		private Image mBitmap = null;

		public DevicePageGroup()
		{
		}


		/// <summary>
		/// Only the first non-null manager is stored; a second call or a null argument leaves the
		/// field unchanged.
		/// </summary>
		public void AttachPageManager( HWzPageManager manager )
		{
			VpxDebug.Assert( null == this.mPageManager );
			VpxDebug.Assert( null != manager );

			if( ( null == this.mPageManager ) &&
				( null != manager ) )
			{
				this.mPageManager = manager;
			}
		}

		public HWzPageManager PageManager
		{
			get
			{
				return mPageManager;
			}
		}


		public IEnumerable GetPages()
		{
			if( mPageManager != null )
			{
				return mPageManager.GetPages();
			}
			return new ArrayList( );
		}

		public IEnumerable GetPageThread()
		{
			if( mPageManager != null )
			{
				return mPageManager.GetPageThread();
			}
			return new ArrayList( );
		}

		/// <summary>
		/// Returns the first entry of the manager's current page thread, or null when there is no
		/// manager, the thread is empty, or its first entry is not a TocWzPage.
		/// </summary>
		public TocWzPage GetFirstPage()
		{
			TocWzPage rVal = null;

			if( mPageManager != null )
			{
				IEnumerable thread = mPageManager.GetPageThread( );
				if( null != thread )
				{
					IEnumerator enumer = thread.GetEnumerator( );
					if( null != enumer )
					{
						enumer.Reset( );
						if( enumer.MoveNext( ) )
						{
							rVal = enumer.Current as TocWzPage;
						}
					}
				}
			}
			return rVal;
		}


		public void AttachDeviceBuilder( VirtualDeviceBuilder builder )
		{
			VpxDebug.Assert( null != builder );

			if( null != builder )
			{
				this.mDeviceBuilder = builder;
			}
		}

		public VirtualDeviceBuilder DeviceBuilder
		{
			get
			{
				return mDeviceBuilder;
			}
		}

		public string DisplayName
		{
			get
			{
				return mDisplayName;
			}
			set
			{
				mDisplayName = value;
			}
		}

		public Type DeviceOptionType
		{
			get
			{
				return mDeviceOptionType;
			}
			set
			{
				mDeviceOptionType = value;
			}
		}
	
		public Image Bitmap
		{
			get
			{
				return mBitmap;
			}
			set
			{
				mBitmap = value;
			}
		}


		/// <summary>
		/// With no builder attached, activation is allowed; otherwise the builder's CanBuildDevice
		/// result decides.
		/// </summary>
		public virtual bool OnBeforeActivate( )
		{
			if( DeviceBuilder != null )
			{
				bool rval = DeviceBuilder.CanBuildDevice( );
				return rval;
			}
			return true;
		}


		/// <summary>
		/// Links pageAfter to the first thread page, each page to the next, and the last to
		/// pageBefore, so a thread A,B gives pageAfter, A, B, pageBefore. An empty thread links
		/// pageAfter straight to pageBefore. PageManager is used without a null check, so it must
		/// be attached first.
		/// </summary>
		public void Rethread( PageList pageList,
		                      TocWzPage pageAfter,
		                      TocWzPage pageBefore )
		{
			IEnumerable thread = PageManager.GetPageThread( );
			TocWzPage previous = pageAfter;
			foreach( TocWzPage newPage in thread )
			{
				pageList.Rethread( previous, newPage );
				previous = newPage;
			}
			pageList.Rethread( previous, pageBefore );
		}
	}
}
