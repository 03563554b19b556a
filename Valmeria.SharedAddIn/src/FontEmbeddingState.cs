/*
 * Three font embedding levels, numbered 0 to 2.
 */
namespace Valmeria.SharedAddIn
{
    public enum FontEmbeddingState
    {
        None = 0,
        Subset,
        Full
    }
}
