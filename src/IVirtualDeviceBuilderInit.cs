using VpxClient.VMConfig.HWzInternals;

/// <summary>
/// Type to give the VirtualDeviceBuilders a chance to do any one-time initializations prior to adding any devices.
/// </summary>
interface IVirtualDeviceBuilderInit
{
    /// <summary>
    /// Attaches the context information used by the builder.
    /// </summary>
    /// <param name="context">context information about the device</param>
    void AttachContext(IVirtualContext context);

    /// <summary>
    /// After the context information is attached, this method initializes
    /// the device.
    /// </summary>
    void Initialize();
}
