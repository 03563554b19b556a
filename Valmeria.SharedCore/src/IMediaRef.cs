namespace Valmeria.SharedCore
{
    /// <summary>
    /// A reference to a media object from within a container.
    /// </summary>
    public interface IMediaRef : IObjectRef
    {
        IMediaRefContainerRef Parent { get; }
    }
}
