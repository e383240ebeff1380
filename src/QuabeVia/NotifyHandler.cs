namespace QuabeVia
{
    /// <summary>
    /// Receives one notification with its argument.
    /// </summary>
    public delegate void NotifyHandler<T>(T arg);
}
