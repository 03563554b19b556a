/*
 * Turns a presentation's embedded and subsetted font flags into a three-way state, then maps that
 * state to a display string from the add-in's resources.
 */
using Valmeria.SharedAddIn;
using Valmeria.SlidewiseCore;

namespace PowerPointAddIn
{
    internal static class FontEmbedding
    {
        public static FontEmbeddingState GetFontEmbeddingState(PresentationFile doc)
        {
            // Subsetting counts only when fonts are embedded, so a subsetted flag without
            // embedding falls through to None.
            if (doc.FontsEmbedded && doc.FontsSubsetted) return FontEmbeddingState.Subset;
            if (doc.FontsEmbedded && !doc.FontsSubsetted) return FontEmbeddingState.Full;
            return FontEmbeddingState.None;
        }

        public static string GetEmbeddingStateStringResource(FontEmbeddingState state)
        {
            switch (state)
            {
                case FontEmbeddingState.None: return PowerPointAddIn.Properties.Resources.FontEmbeddingStateNone;
                case FontEmbeddingState.Subset: return PowerPointAddIn.Properties.Resources.FontEmbeddingStateSubset;
                case FontEmbeddingState.Full: return PowerPointAddIn.Properties.Resources.FontEmbeddingStateFull;
                // Values outside the three defined states give null, so callers must handle a
                // missing string.
                default: return null;
            }
        }
    }
}
