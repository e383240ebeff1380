namespace QuabeVia.Utils
{
    /// <summary>
    /// A value held weakly; IsAlive is false once its target was collected.
    /// </summary>
    public interface IWeakReference
    {
        bool IsAlive { get; }
    }
}
