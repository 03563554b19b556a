/*
 * Lists three font embedding states: none, subset or full.
 */
namespace PowerPointAddIn
{
    internal enum FontEmbeddingState { None, Subset, Full }
}
