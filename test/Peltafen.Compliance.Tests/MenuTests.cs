/*
 * Unit tests, run without the ABP test module, for the menu item helpers: finding an active item
 * through child items, building a URL from a base path, and ordering by OrderByCustom.
 */
using System.Collections.Generic;
using System.Linq;
using Abp.Application.Navigation;
using Peltafen.Compliance.Web.Navigation;
using Xunit;

namespace Peltafen.Compliance.Tests
{
    public class MenuTests
    {
        /// <summary>
        /// Name and DisplayName get the same text; ordering is checked by DisplayName.
        /// </summary>
        private static UserMenuItem Item(string name, string url = null, params UserMenuItem[] items)
        {
            return new UserMenuItem { Name = name, DisplayName = name, Url = url, Items = items.ToList() };
        }

        [Fact]
        public void Menu_helpers_find_the_active_item_build_urls_and_order_by_number()
        {
            var users = Item("Users", "/users");
            var admin = Item("Admin", null, users);

            // The active name matches a child, so the parent counts as active.
            Assert.True(admin.IsMenuActive("Users"));
            Assert.False(admin.IsMenuActive("Roles"));
            Assert.Equal("/app/users", users.CalculateUrl("/app/"));
            // An item with no URL gives a null URL rather than the base path alone.
            Assert.Null(admin.CalculateUrl("/app/"));
            // Names without leading digits keep their input order, so "Zeta" stays before "Alpha".
            Assert.Equal(new[] { "02 Two", "10 Ten", "Zeta", "Alpha" },
                new List<UserMenuItem> { Item("Zeta"), Item("10 Ten"), Item("Alpha"), Item("02 Two") }
                    .OrderByCustom().Select(i => i.DisplayName));
        }

        [Fact]
        public void OrderByCustom_sorts_by_up_to_two_leading_digits_and_puts_other_names_last()
        {
            // "123 Twelve" counts as 12 and follows 3 and 5; "5 Reports" stays ahead of "5" as in
            // the input, and the blank name comes last.
            Assert.Equal(new[] { "03 Three", "5 Reports", "5", "123 Twelve", "Zeta", "" },
                new List<UserMenuItem> { Item("Zeta"), Item("123 Twelve"), Item("5 Reports"), Item(""), Item("5"), Item("03 Three") }
                    .OrderByCustom().Select(i => i.DisplayName));
        }
    }
}
