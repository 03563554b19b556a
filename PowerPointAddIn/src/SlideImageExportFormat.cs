namespace PowerPointAddIn {
    /// <summary>
    /// Slide image export formats supported by PPT COM API's Slide.Export method
    /// </summary>
    public enum SlideImageExportFormat {
        /// <summary>
        /// These are the two image formats this add-in exports slides in.
        /// </summary>
        Jpeg, Png
    }
}
