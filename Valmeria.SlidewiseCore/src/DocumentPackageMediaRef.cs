namespace Valmeria.SlidewiseCore
{
    /// <summary>
    /// This represents a background.
    /// </summary>
    public class BackgroundRef : MediaRef
    {
        /// <summary>
        /// The unique name appends "/background" to the parent's, so each container has at most one
        /// background reference.
        /// </summary>
        internal BackgroundRef(MediaRefContainerRef parent)
            : base(ObjectRefType.Background, $"{ parent.UniqueName }/background", parent)
        {
        }
    }

    /// <summary>
    /// This represents default line settings for an Office document.
    /// </summary>
    public class DefaultLineRef : MediaRef
    {
        /// <summary>
        /// These default refs share one pattern: a fixed suffix on the parent's UniqueName, making
        /// the name unique per container and kind.
        /// </summary>
        internal DefaultLineRef(MediaRefContainerRef parent)
            : base(ObjectRefType.DefaultLine, $"{ parent.UniqueName }/defaultLine", parent)
        {
        }
    }

    /// <summary>
    /// This represents default shape settings for a presentation.
    /// </summary>
    public class DefaultShapeRef : MediaRef
    {
        internal DefaultShapeRef(MediaRefContainerRef parent)
            : base(ObjectRefType.DefaultShape, $"{ parent.UniqueName }/defaultShape", parent)
        {
        }
    }

    /// <summary>
    /// This represents a presentation's default text box.
    /// </summary>
    public class DefaultTextBoxRef : MediaRef
    {
        internal DefaultTextBoxRef(MediaRefContainerRef parent)
            : base(ObjectRefType.DefaultTextBox, $"{ parent.UniqueName }/defaultTextBox", parent)
        {
        }
    }

    /// <summary>
    /// This represents a presentation's default text style.
    /// </summary>
    public class DefaultTextStyleRef : MediaRef
    {
        internal DefaultTextStyleRef(MediaRefContainerRef parent)
            : base(ObjectRefType.DefaultTextStyle, $"{ parent.UniqueName }/defaultTextStyle", parent)
        {
        }
    }

} // end of namespace
