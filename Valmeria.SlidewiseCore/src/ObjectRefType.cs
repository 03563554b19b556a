namespace Valmeria.SlidewiseCore
{
    /// <summary>
    /// Contains constants that specify the kind of object being referenced.
    /// </summary>
    public enum ObjectRefType
    {
        /// <summary>A slide object.</summary>
        Slide,
        /// <summary>A notes slide object.</summary>
        NotesSlide,
        /// <summary>A slide layout object.</summary>
        SlideLayout,
        /// <summary>A slide master object.</summary>
        SlideMaster,
        /// <summary>A notes master object.</summary>
        NotesMaster,
        /// <summary>A handout master object.</summary>
        HandoutMaster,
        /// <summary>A theme object.</summary>
        Theme,
        /// <summary>A graphic frame that contains a shape, group, or image.</summary>
        Shape,
        /// <summary>The background object for a slide.</summary>
        Background,
        /// <summary>The text styles of a master document.</summary>
        MasterStyle,
        /// <summary>The presentation style information.</summary>
        Presentation,
        /// <summary>Default text style object.</summary>
        DefaultTextStyle,
        /// <summary>Default shape (geometric) visual object.</summary>
        DefaultShape,
        /// <summary>Default text box visual object.</summary>
        DefaultTextBox,
        /// <summary>Default line drawing visual object.</summary>
        DefaultLine,
        /// <summary>The add-in's names for NotesSlide and Background.</summary>
        NotesPage = NotesSlide,
        BackgroundRole = Background
    }
}
