namespace Calrito.Dts
{
    /// <summary>
    /// Base of every wrapper of a native object. It holds nothing: each wrapper keeps its own
    /// Handle, and DTS_ObjectMapper knows which handle a wrapper was registered with.
    /// </summary>
    public abstract class MappedObject
    {
    }
}
