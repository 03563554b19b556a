namespace Valmeria.SharedCore.Licensing
{
    /// <summary>
    /// Identifies the product a licence key is checked against.
    /// </summary>
    public class ProductDescriptor
    {
    }
}
