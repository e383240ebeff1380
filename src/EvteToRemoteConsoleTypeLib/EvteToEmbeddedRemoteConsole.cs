/*
 * Declares the managed side of a COM embedded remote console: a read-only device-details interface
 * and a creatable class whose members are all forwarded by the runtime to the native object.
 * Constructing the class with new creates the COM object from its class Guid. Methods then pass
 * strings as BSTRs and return device lists as VARIANTs. The details methods and connectDevice and
 * disconnectDevice all take device key strings. State changes come back through the eight events,
 * whose handlers are wired through the event interface named on the class.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace EvteToRemoteConsoleTypeLib
{
    /// <summary>
    /// Read-only details for one virtual device, returned by getVirtualDeviceDetails. Every getter
    /// repeats the DispId of its property, so the two must be kept equal.
    /// </summary>
    [ComImport]
    [Guid("943AE2EF-F533-44AF-AF8D-A7E79E4D5ABA")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible)]
    public interface IVirtualDeviceDetails
    {
        /// <summary>
        /// These DispIds are assigned in sequence, one per property, in declaration order.
        /// Reordering the properties breaks the vtable layout.
        /// </summary>
        [DispId(1610743808)]
        string key
        {
            // The getter has no managed body, so every read of key calls into the native object
            // again rather than returning a cached value.
            [DispId(1610743808), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        /// <summary>
        /// Enum-typed properties pass the native integer through unchanged, so a native value with
        /// no matching member still arrives as an unnamed VMRC_DeviceType value rather than raising
        /// an error.
        /// </summary>
        [DispId(1610743809)]
        VMRC_DeviceType type
        {
            [DispId(1610743809), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
        }

        /// <summary>
        /// Like type, state is an enum read from the native object on each access, with no managed
        /// copy kept between reads.
        /// </summary>
        [DispId(1610743810)]
        VMRC_DeviceState state
        {
            [DispId(1610743810), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
        }

        /// <summary>
        /// connectedByMe reports whether this console made the connection, as distinct from the
        /// device merely being connected.
        /// </summary>
        [DispId(1610743811)]
        bool connectedByMe
        {
            // Without a MarshalAs, a bool on a COM interface is marshalled as VARIANT_BOOL, so the
            // native value is two bytes with true as -1 and false as 0.
            [DispId(1610743811), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            get;
        }

        [DispId(1610743812)]
        string name
        {
            // Each BStr return is converted to a managed string, and the marshaller frees the
            // native BSTR after copying it.
            [DispId(1610743812), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        [DispId(1610743813)]
        bool clientBacking
        {
            // Here MethodImpl is listed before DispId; attribute order in C# has no effect, so
            // this getter binds the same way as the others.
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(1610743813)]
            get;
        }

        /// <summary>
        /// backing and backingKey belong together: backingKey is read as a file or a physical
        /// device key according to backing.
        /// </summary>
        [DispId(1610743814)]
        VMRC_DeviceBacking backing
        {
            [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(1610743814)]
            get;
        }

        [DispId(1610743815)]
        string backingKey
        {
            [DispId(1610743815), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }

        [DispId(1610743816)]
        string hostname
        {
            // A null BSTR from the native side comes back as a null string, so callers should
            // check hostname before using it.
            [DispId(1610743816), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
            [return: MarshalAs(UnmanagedType.BStr)]
            get;
        }
    }

    /// <summary>
    /// The creatable class. ComSourceInterfaces names the event interface by its full type name,
    /// ending in a double null, and that name must match the namespace. The extern virtual members
    /// are bound to COM through the runtime, not through managed bodies.
    /// </summary>
    [ComImport, ClassInterface(ClassInterfaceType.None), Guid("4AEA1010-0A0C-405E-9B74-767FC8A998CB"), TypeLibType(TypeLibTypeFlags.FCanCreate), ComSourceInterfaces("EvteToRemoteConsoleTypeLib._IVMwareEmbeddedRemoteConsoleEvents\0\0")]
    public class EvteToEmbeddedRemoteConsoleClass : IVMwareEmbeddedRemoteConsole, EvteToEmbeddedRemoteConsole, _IVMwareEmbeddedRemoteConsoleEvents_Event
    {
        /// <summary>
        /// Every method below is extern with InternalCall and has no managed body. Because
        /// PreserveSig is not set, a failing HRESULT from the native call is thrown as an exception
        /// instead of being returned.
        /// </summary>
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(101)]
        public extern virtual string getVersion();

        [DispId(102), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public extern virtual bool isInProtectedMode();

        /// <summary>
        /// advancedConfiguration is marshalled as a BSTR, so passing null sends a null BSTR rather
        /// than an empty string.
        /// </summary>
        [return: MarshalAs(UnmanagedType.BStr)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(104)]
        public extern virtual string startup([In] uint modes, [In] VMRC_MessageMode messageMode, [MarshalAs(UnmanagedType.BStr), In] string advancedConfiguration);

        /// <summary>
        /// The id is copied into a BSTR that lives only for the duration of the call.
        /// </summary>
        [DispId(105), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public extern virtual void attach([MarshalAs(UnmanagedType.BStr), In] string id);

        [DispId(106), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public extern virtual void shutdown();

        /// <summary>
        /// The argument order must match connect on the interface exactly, because the values are
        /// passed by position.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(107)]
        public extern virtual void connect([MarshalAs(UnmanagedType.BStr), In] string hostname, [MarshalAs(UnmanagedType.BStr), In] string sslThumbprint, [In] bool allowSSLErrors, [MarshalAs(UnmanagedType.BStr), In] string cloneSessionTicket, [MarshalAs(UnmanagedType.BStr), In] string username, [MarshalAs(UnmanagedType.BStr), In] string password, [MarshalAs(UnmanagedType.BStr), In] string moid, [MarshalAs(UnmanagedType.BStr), In] string datacenter, [MarshalAs(UnmanagedType.BStr), In] string vmDataStorePath);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(108)]
        public extern virtual void disconnect();

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(109)]
        public extern virtual void setInputRelease([In] bool release);

        /// <summary>
        /// The declaration must stay identical to the interface member; any difference in its
        /// marshalling attributes changes how the VARIANT comes back.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(120)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public extern virtual object getVirtualDevices([In] uint devTypeMask);

        /// <summary>
        /// The returned interface is a runtime-callable wrapper over a native object, so its
        /// properties query native state on each read, as IVirtualDeviceDetails shows.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(121)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public extern virtual IVirtualDeviceDetails getVirtualDeviceDetails([MarshalAs(UnmanagedType.BStr), In] string deviceKey);

        /// <summary>
        /// As with getVirtualDevices, the VARIANT becomes an object whose managed type depends on
        /// what the native side stored, so callers must cast it themselves.
        /// </summary>
        [DispId(122), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public extern virtual object getPhysicalClientDevices([In] uint devTypeMask);

        /// <summary>
        /// The result is returned as an interface pointer and wrapped in the same way as the one
        /// from getVirtualDeviceDetails.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(123)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public extern virtual IPhysicalClientDeviceDetails getPhysicalClientDeviceDetails([MarshalAs(UnmanagedType.BStr), In] string deviceKey);

        /// <summary>
        /// connectDevice pairs a virtual key with a physical client key and a backing value.
        /// backing is the same enum that IVirtualDeviceDetails.backing reports.
        /// </summary>
        [DispId(124), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public extern virtual void connectDevice([MarshalAs(UnmanagedType.BStr), In] string virtualDeviceKey, [MarshalAs(UnmanagedType.BStr), In] string physicalClientDeviceKey, [In] VMRC_DeviceBacking backing);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(125)]
        public extern virtual void disconnectDevice([MarshalAs(UnmanagedType.BStr), In] string key);

        /// <summary>
        /// Width and height are passed as signed 32-bit values. screenWidth and screenHeight read
        /// them back with one native call each.
        /// </summary>
        [DispId(110), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public extern virtual void setScreenSize([In] int width, [In] int height);

        [DispId(111), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public extern virtual int screenWidth();

        [DispId(112), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public extern virtual int screenHeight();

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(113)]
        public extern virtual void sendCAD();

        /// <summary>
        /// The value is sent as a VARIANT_BOOL. getFullscreen reads the state back, and
        /// onFullscreenChange reports changes to it.
        /// </summary>
        [DispId(118), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public extern virtual void setFullscreen([In] bool fullscreen);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(119)]
        public extern virtual bool getFullscreen();

        /// <summary>
        /// grabInput and ungrabInput take no argument and return nothing, so getGrabState or
        /// onGrabStateChange is the only way shown here to learn the result.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(114)]
        public extern virtual VMRC_GrabState getGrabState();

        [DispId(115), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public extern virtual void grabInput();

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(116)]
        public extern virtual void ungrabInput();

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(117)]
        public extern virtual VMRC_ConnectionState getConnectionState();

        /// <summary>
        /// isReadyToStart is declared last but carries DispId 103, between isInProtectedMode and
        /// startup. Dispatch binds by these numbers, not by declaration order in this class.
        /// </summary>
        [DispId(103), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        public extern virtual bool isReadyToStart();

        /// <summary>
        /// The events are extern too, so the runtime supplies add and remove through the event
        /// interface named in ComSourceInterfaces. Subscribing connects a sink to the native
        /// object, and each handler type fixes the callback signature.
        /// </summary>
        public extern virtual event _IVMwareEmbeddedRemoteConsoleEvents_onMessageEventHandler onMessage;

        public extern virtual event _IVMwareEmbeddedRemoteConsoleEvents_onConnectionStateChangeEventHandler onConnectionStateChange;

        public extern virtual event _IVMwareEmbeddedRemoteConsoleEvents_onGrabStateChangeEventHandler onGrabStateChange;

        public extern virtual event _IVMwareEmbeddedRemoteConsoleEvents_onScreenSizeChangeEventHandler onScreenSizeChange;

        public extern virtual event _IVMwareEmbeddedRemoteConsoleEvents_onFullscreenChangeEventHandler onFullscreenChange;

        public extern virtual event _IVMwareEmbeddedRemoteConsoleEvents_onDeviceStateChangeEventHandler onDeviceStateChange;

        public extern virtual event _IVMwareEmbeddedRemoteConsoleEvents_onVirtualDevicesChangeEventHandler onVirtualDevicesChange;

        /// <summary>
        /// Removing a handler goes through the same runtime-supplied accessor, which detaches it
        /// from the native object's events.
        /// </summary>
        public extern virtual event _IVMwareEmbeddedRemoteConsoleEvents_onPhysicalClientDevicesChangeEventHandler onPhysicalClientDevicesChange;
    }
}
