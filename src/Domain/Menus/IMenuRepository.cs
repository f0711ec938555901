/*
 * Contract that returns the whole MobileMenu in one call without arguments.
 */
namespace Domain.Menus
{
    public interface IMenuRepository
    {
        MobileMenu GetMobileMenu();
    }
}
