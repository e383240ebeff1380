/*
 * Declares the COM interop surface for an embedded remote console control, with no managed
 * implementation: the runtime forwards every call to the COM object. The host drives the control
 * through the dual command interface, which starts it, connects to a host, attaches and detaches
 * devices, and manages screen, fullscreen and input grab. The control reports back through the
 * dispatch-only event interface, whose methods are raised by the COM side and carry state changes
 * and messages. The enums are the values passed both ways, including device-type values that
 * combine into bit masks for the device queries.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace EvteToRemoteConsoleTypeLib
{
    /// <summary>
    /// The event interface is pure IDispatch, so each callback is matched by its DispId rather than
    /// by declaration order. Renumbering a DispId would stop that callback from being delivered to
    /// a handler.
    /// </summary>
    [ComImport]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [Guid("72C08BCB-C406-4BD5-9DD4-19D15F97AF1F")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface _IVMwareEmbeddedRemoteConsoleEvents
    {
        /// <summary>
        /// msgType is one of the four VMRC_MessageType values; the text arrives as a BSTR and is
        /// converted to a managed string.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(1), PreserveSig]
        void onMessage(VMRC_MessageType msgType, [MarshalAs(UnmanagedType.BStr)] string message);

        /// <summary>
        /// Reports the new VMRC_ConnectionState with the host, datacenter and VM id it applies to;
        /// userRequested separates a requested change from one the control initiated, and reason
        /// carries its text.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(2), PreserveSig]
        void onConnectionStateChange(VMRC_ConnectionState cs, [MarshalAs(UnmanagedType.BStr)] string host, [MarshalAs(UnmanagedType.BStr)] string datacenter, [MarshalAs(UnmanagedType.BStr)] string vmId, bool userRequested, [MarshalAs(UnmanagedType.BStr)] string reason);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(3), PreserveSig]
        void onGrabStateChange(VMRC_GrabState grabState);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(4), PreserveSig]
        void onScreenSizeChange(int width, int height);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), PreserveSig, DispId(5)]
        void onFullscreenChange(bool fullscreen);

        /// <summary>
        /// virtualDeviceKey and physicalClientDeviceKey are the same kind of keys that
        /// connectDevice and disconnectDevice accept, so a handler can match this event to an
        /// earlier request.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(6), PreserveSig]
        void onDeviceStateChange(VMRC_DeviceState deviceState, [MarshalAs(UnmanagedType.BStr)] string hostname, [MarshalAs(UnmanagedType.BStr)] string datacenter, [MarshalAs(UnmanagedType.BStr)] string vmId, [MarshalAs(UnmanagedType.BStr)] string virtualDeviceKey, [MarshalAs(UnmanagedType.BStr)] string physicalClientDeviceKey, bool userRequested, [MarshalAs(UnmanagedType.BStr)] string reason);

        /// <summary>
        /// These two change events carry no data; the current lists have to be read again through
        /// getVirtualDevices or getPhysicalClientDevices.
        /// </summary>
        [DispId(7), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), PreserveSig]
        void onVirtualDevicesChange();

        [DispId(8), PreserveSig, MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void onPhysicalClientDevicesChange();
    }

    /// <summary>
    /// With no InterfaceType attribute this interface is dual, so it is also bound through its
    /// vtable by declaration order. The DispIds are deliberately out of numeric sequence, and
    /// members must not be reordered or the wrong native method would run. Because PreserveSig is
    /// absent, a failing HRESULT surfaces as a COMException.
    /// </summary>
    [Guid("65D79166-1EB0-438B-820F-38D8D7D8ED83")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable | TypeLibTypeFlags.FDual | TypeLibTypeFlags.FNonExtensible)]
    [ComImport]
    public interface IVMwareEmbeddedRemoteConsole
    {
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(101)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string getVersion();

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(102)]
        bool isInProtectedMode();

        [DispId(104), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string startup([In] uint modes, [In] VMRC_MessageMode messageMode, [MarshalAs(UnmanagedType.BStr), In] string advancedConfiguration);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(105)]
        void attach([MarshalAs(UnmanagedType.BStr), In] string id);

        [DispId(106), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void shutdown();

        /// <summary>
        /// All nine arguments are positional input strings or flags; a null string marshals as a
        /// null BSTR rather than an empty one.
        /// </summary>
        [DispId(107), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void connect([MarshalAs(UnmanagedType.BStr), In] string hostname, [MarshalAs(UnmanagedType.BStr), In] string sslThumbprint, [In] bool allowSSLErrors, [MarshalAs(UnmanagedType.BStr), In] string cloneSessionTicket, [MarshalAs(UnmanagedType.BStr), In] string username, [MarshalAs(UnmanagedType.BStr), In] string password, [MarshalAs(UnmanagedType.BStr), In] string moid, [MarshalAs(UnmanagedType.BStr), In] string datacenter, [MarshalAs(UnmanagedType.BStr), In] string vmDataStorePath);

        [DispId(108), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void disconnect();

        [DispId(109), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void setInputRelease([In] bool release);

        /// <summary>
        /// The result is a VARIANT unpacked to object, so callers must cast it. VMRC_DeviceType
        /// values are 1, 2 and 4, so they OR into the mask: floppy plus USB gives 1 | 4 = 5, and
        /// all three give 7.
        /// </summary>
        [DispId(120), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object getVirtualDevices([In] uint devTypeMask);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(121)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IVirtualDeviceDetails getVirtualDeviceDetails([MarshalAs(UnmanagedType.BStr), In] string deviceKey);

        [DispId(122), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object getPhysicalClientDevices([In] uint devTypeMask);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(123)]
        [return: MarshalAs(UnmanagedType.Interface)]
        IPhysicalClientDeviceDetails getPhysicalClientDeviceDetails([MarshalAs(UnmanagedType.BStr), In] string deviceKey);

        /// <summary>
        /// backing selects whether the virtual device is served from a file (VMRC_DB_FILE) or from
        /// the physical client device named by the second key.
        /// </summary>
        [DispId(124), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void connectDevice([MarshalAs(UnmanagedType.BStr), In] string virtualDeviceKey, [MarshalAs(UnmanagedType.BStr), In] string physicalClientDeviceKey, [In] VMRC_DeviceBacking backing);

        [DispId(125), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void disconnectDevice([MarshalAs(UnmanagedType.BStr), In] string key);

        /// <summary>
        /// screenWidth and screenHeight return the current size separately; onScreenSizeChange
        /// reports changes as they happen.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(110)]
        void setScreenSize([In] int width, [In] int height);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(111)]
        int screenWidth();

        [DispId(112), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        int screenHeight();

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(113)]
        void sendCAD();

        [DispId(118), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        void setFullscreen([In] bool fullscreen);

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(119)]
        bool getFullscreen();

        /// <summary>
        /// getGrabState, grabInput and ungrabInput share the same grab state that onGrabStateChange
        /// reports.
        /// </summary>
        [DispId(114), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime)]
        VMRC_GrabState getGrabState();

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(115)]
        void grabInput();

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(116)]
        void ungrabInput();

        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(117)]
        VMRC_ConnectionState getConnectionState();

        /// <summary>
        /// isReadyToStart has DispId 103 yet is declared last, and its vtable slot follows that
        /// position, not its DispId.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime), DispId(103)]
        bool isReadyToStart();
    }

    /// <summary>
    /// Every enum here starts at 1, so default(T), which is 0, matches no named member and can mark
    /// an unset value.
    /// </summary>
    [Guid("06555EC4-2E0F-4C03-A7EB-E0DE0F31E00E")]
    public enum VMRC_ConnectionState
    {
        VMRC_CS_DISCONNECTED = 1,
        VMRC_CS_CONNECTED
    }

    [Guid("91D6793B-4F96-44D2-A1A5-B0507C54ACDC")]
    public enum VMRC_DeviceBacking
    {
        VMRC_DB_FILE = 1,
        VMRC_DB_PHYSICAL
    }

    [Guid("4713A28C-09BB-4B71-BBE6-AF8EA2670D9E")]
    public enum VMRC_DeviceState
    {
        VMRC_DS_DISCONNECTED = 1,
        VMRC_DS_CONNECTED
    }

    [Guid("1EBF1A19-F24A-40CF-982C-0665DCC0E56F")]
    public enum VMRC_DeviceType
    {
        /// <summary>
        /// USB is explicitly 4, not the implicit 3, which keeps all three values as separate bits
        /// for devTypeMask.
        /// </summary>
        VMRC_DEVICE_FLOPPY = 1,
        VMRC_DEVICE_CDROM,
        VMRC_DEVICE_USB = 4
    }

    [Guid("894A8F6F-CD93-4757-9ED4-72FC7416EC87")]
    public enum VMRC_GrabState
    {
        /// <summary>
        /// The two ungrabbed states take the implicit values 2 and 3.
        /// </summary>
        VMRC_GS_GRABBED = 1,
        VMRC_GS_UNGRABBED_HARD,
        VMRC_GS_UNGRABBED_SOFT
    }

    [Guid("5E5B4798-B11B-43E4-B919-3BF53C298DD1")]
    public enum VMRC_MessageMode
    {
        VMRC_DIALOG_MESSAGES = 1,
        VMRC_EVENT_MESSAGES,
        VMRC_NO_MESSAGES
    }

    [Guid("955F3ECB-A9AE-447B-AA09-38E4C4416D45")]
    public enum VMRC_MessageType
    {
        VMRC_MESSAGE_INFO = 1,
        VMRC_MESSAGE_WARNING,
        VMRC_MESSAGE_ERROR,
        VMRC_MESSAGE_HINT
    }
}
