namespace QuabeVia
{
    /// <summary>
    /// A method without arguments or result.
    /// </summary>
    public delegate void SimpleDelegate();
}
