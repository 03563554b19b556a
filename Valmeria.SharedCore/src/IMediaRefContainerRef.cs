namespace Valmeria.SharedCore
{
    /// <summary>
    /// A reference to something that holds media references, such as a slide or a master.
    /// </summary>
    public interface IMediaRefContainerRef : IObjectRef
    {
    }
}
