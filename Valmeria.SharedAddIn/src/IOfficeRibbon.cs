/*
 * Wraps two ribbon calls: activating a tab by id and invalidating the ribbon.
 */
namespace Valmeria.SharedAddIn
{
    public interface IOfficeRibbon
    {
        void ActivateTabMso(string id);

        void Invalidate();
    }
}
