/*
 * Keeps one process-wide record of which virtual machine devices are attached to images from an
 * image library, and attaches or detaches those images through the library client. Connect builds
 * a library device key from the device's bus and unit numbers and gets a console ticket from the
 * VM. It then asks the library to connect the media and stores the returned resource name, which
 * Disconnect later uses. All access to the two-level map (VM, then device key) goes through three
 * private helpers that lock the outer map. Dispose detaches every recorded device and then sets
 * the map to null.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;

using QuabeVia.Utils;
using Vmomi.Vm;
using Vmomi.Host;
using VpxClient.Common.Util;

using FT = VpxClient.ImageLibrary;
using VpxClient.Common.Localization;

namespace VpxClient.Common
{
    /// <summary>
    /// Tracks library image attachments per VM device; reach it through Instance rather than
    /// constructing it.
    /// </summary>
    public class LibraryDeviceManager : IDisposable
    {
        /// <summary>
        /// Created lazily by the Instance getter on first use and kept for the life of the process.
        /// </summary>
        private static LibraryDeviceManager mLibraryDeviceManager;
        /// <summary>
        /// Outer key is the VM and inner key is the device key; an entry exists only after a
        /// successful Connect and is dropped by Disconnect when removeDevice is true.
        /// </summary>
        private Dictionary<Vmomi.VirtualMachine, Dictionary<string, LibraryImageConnectionDetails>> mLibraryConnectedDevices = new Dictionary<Vmomi.VirtualMachine, Dictionary<string, LibraryImageConnectionDetails>>();
        private bool mIsDisposing;
        private bool mIsDisposed;

        /// <summary>
        /// Each call returns the same object once it has been created.
        /// </summary>
        public static LibraryDeviceManager Instance
        {
            get
            {
                if( mLibraryDeviceManager == null )
                {
                    mLibraryDeviceManager = new LibraryDeviceManager();
                }
                return mLibraryDeviceManager;
            }
        }

        /// <summary>
        /// Records or replaces the details for one device: an existing key is overwritten, and the
        /// first device of a VM creates that VM's inner map.
        /// </summary>
        private void AddConnectedDevice( Vmomi.VirtualMachine vm,
                                         string deviceKey,
                                         LibraryImageConnectionDetails libConnDetails )
        {
            lock( mLibraryConnectedDevices )
            {
                if( mLibraryConnectedDevices.ContainsKey( vm ) && ( mLibraryConnectedDevices[ vm ] != null ) )
                {
                    Dictionary<string, LibraryImageConnectionDetails> deviceDetailMap = mLibraryConnectedDevices[ vm ];
                    if( deviceDetailMap.ContainsKey( deviceKey ) )
                    {
                        deviceDetailMap[ deviceKey ] = libConnDetails;
                        return;
                    }
                    else
                    {
                        deviceDetailMap.Add( deviceKey, libConnDetails );
                        return;
                    }
                }
                else
                {
                    Dictionary<string, LibraryImageConnectionDetails> deviceDetailMap =
                                        new Dictionary<string, LibraryImageConnectionDetails>();
                    deviceDetailMap.Add( deviceKey, libConnDetails );
                    mLibraryConnectedDevices.Add( vm, deviceDetailMap );
                    return;
                }

            }
        }

        /// <summary>
        /// Does nothing when the VM or key is not recorded, and leaves an emptied inner map in
        /// place for the VM.
        /// </summary>
        private void RemoveConnectedDevice( Vmomi.VirtualMachine vm, string deviceKey )
        {
            lock( mLibraryConnectedDevices )
            {
                if( mLibraryConnectedDevices.ContainsKey( vm ) && ( mLibraryConnectedDevices[ vm ] != null ) )
                {
                    Dictionary<string, LibraryImageConnectionDetails> deviceDetailMap = mLibraryConnectedDevices[ vm ];
                    if( deviceDetailMap.ContainsKey( deviceKey ) )
                    {
                        deviceDetailMap.Remove( deviceKey );
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Returns null when the VM has no inner map or the key is not in it; callers treat null as
        /// "not attached to a library image".
        /// </summary>
        private LibraryImageConnectionDetails GetDeviceConnectionDetails( Vmomi.VirtualMachine vm, string key )
        {
            LibraryImageConnectionDetails details = null;

            lock( mLibraryConnectedDevices )
            {
                if( mLibraryConnectedDevices.ContainsKey( vm ) && ( mLibraryConnectedDevices[ vm ] != null ) )
                {
                    Dictionary<string, LibraryImageConnectionDetails> deviceDetailMap = mLibraryConnectedDevices[ vm ];
                    if( deviceDetailMap.ContainsKey( key ) )
                    {
                        details = deviceDetailMap[ key ];
                    }
                }
            }

            return details;
        }

        /// <summary>
        /// Answers only from the local record and does not ask the library whether the image is
        /// still attached.
        /// </summary>
        public bool IsConnectedToLibraryImage( Vmomi.VirtualMachine vm, string deviceKey )
        {
            LibraryImageConnectionDetails deviceDetails = GetDeviceConnectionDetails( vm, deviceKey );

            if( deviceDetails != null )
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Returns false on any failure, and the device is recorded only after the library call has
        /// returned a resource name.
        /// </summary>
        public bool Connect( DeviceConnectionInfo deviceConnInfo )
        {
            try
            {
                LibraryImageConnectionDetails libraryConnectionDetails =
                                ( LibraryImageConnectionDetails )deviceConnInfo.ConnectionDetails;

                string legacyHardwareKey = string.Empty;
                // The floppy key is the unit number alone, and the CD/DVD key is "bus:unit"; for
                // example, controller bus 1 and unit 0 give "1:0".
                switch( deviceConnInfo.TypeOfDevice )
                {
                    case DeviceType.FLOPPY:
                        legacyHardwareKey = deviceConnInfo.VMDeviceToBeConnected.UnitNumber;
                        break;

                    case DeviceType.CDDVD:
                        legacyHardwareKey = ( ( Vmomi.Vm.Device.VirtualController )libraryConnectionDetails.CdController ).BusNumber.ToString() + ":" + deviceConnInfo.VMDeviceToBeConnected.UnitNumber;
                        break;
                }

                // Device types other than floppy and CD/DVD leave the key empty, so the connect is
                // refused before anything is contacted.
                if( legacyHardwareKey == string.Empty )
                {
                    Log.Trace( "Cannot find either unit or bus number of the virtual device." );
                    return false;
                }

                // The ticket's host, port, ticket string, config file and SSL thumbprint go to the
                // library so it can reach this VM's console connection.
                Vmomi.VirtualMachine.MksTicket mksTicket = deviceConnInfo.VirtualMachineEntity.AcquireMksTicket();
                FT.ImageLibraryClient isoMan = new FT.ImageLibraryClient( libraryConnectionDetails.Library );
                string uniqueResourceName = string.Empty;

                uniqueResourceName = isoMan.ConnectImage( libraryConnectionDetails.MediaToConnectTo,
                                                          legacyHardwareKey,
                                                          ( DeviceType.FLOPPY == deviceConnInfo.TypeOfDevice ),
                                                          mksTicket.Host,
                                                          mksTicket.Port.Value,
                                                          mksTicket.Ticket,
                                                          mksTicket.CfgFile,
                                                          mksTicket.SslThumbprint );

                // The resource name is kept on the details object so Disconnect can name the same
                // image later.
                libraryConnectionDetails.Urn = uniqueResourceName;
                AddConnectedDevice( deviceConnInfo.VirtualMachineEntity, deviceConnInfo.VMDeviceToBeConnected.Key, libraryConnectionDetails );
            }
            catch( FT.ILException iol )
            {
                // Only library errors show a dialog to the user; other exceptions are just logged.
                VpxClientCommon.Util.Dialogs.ShowError( Resource.GetString( "Toolbars.VirtualMachineToolbar.CannotConnectToItemUploadedOnLibrary" ) );
                Log.Trace( iol );
                return false;
            }
            catch( Exception e )
            {
                Log.Trace( e );
                return false;
            }

            return true;
        }

        /// <summary>
        /// Returns true when nothing is recorded for the device or the library detaches it, and
        /// false when the library reports an error.
        /// </summary>
        public bool Disconnect( Vmomi.VirtualMachine vm, string devicekey, bool removeDevice )
        {
            LibraryImageConnectionDetails deviceDetails = GetDeviceConnectionDetails( vm, devicekey );

            if( deviceDetails == null )
            {
                return true;
            }

            try
            {
                FT.ImageLibraryClient isoMan = new FT.ImageLibraryClient( deviceDetails.Library );
                isoMan.DisconnectImage( deviceDetails.Urn );
                return true;
            }
            catch( FT.ILException iol )
            {
                Log.Trace( iol );
                return false;
            }
            finally
            {
                // Runs whether the library call succeeded, failed or threw, so with removeDevice
                // the local record is dropped in every case.
                if( removeDevice )
                {
                    RemoveConnectedDevice( vm, devicekey );
                }
            }
        }

        #region IDisposable Members

        /// <summary>
        /// A second call, or a call made while one is running, returns at once.
        /// </summary>
        public void Dispose()
        {
            if( mIsDisposing || mIsDisposed )
            {
                return;
            }

            mIsDisposing = true;

            if( ( mLibraryConnectedDevices != null ) && ( mLibraryConnectedDevices.Count > 0 ) )
            {
                foreach( Vmomi.VirtualMachine vm in mLibraryConnectedDevices.Keys )
                {
                    Dictionary<string, LibraryImageConnectionDetails> devices = mLibraryConnectedDevices[ vm ];

                    if( ( devices != null ) && ( devices.Count > 0 ) )
                    {
                        foreach( string key in devices.Keys )
                        {
                            // Passing false keeps the inner map unchanged while it is being
                            // enumerated, which would otherwise throw; the whole map is cleared
                            // afterwards instead.
                            Disconnect( vm, key, false );
                        }
                    }
                }
            }
            mLibraryConnectedDevices.Clear();
            mLibraryConnectedDevices = null;
            mIsDisposed = true;
        }
        #endregion

  }
}
