using Abp.Application.Navigation;
using System.Collections.Generic;
using System.Linq;

namespace Peltafen.Compliance.Web.Navigation
{
    public static class UserMenuItemExtensions
    {
        /// <summary>
        /// Recursive: an item is active if it or any descendant matches. Items must not be null at
        /// any level.
        /// </summary>
        public static bool IsMenuActive(this UserMenuItem menuItem, string currentPageName)
        {
            return menuItem.Name == currentPageName || menuItem.Items.Any(x => IsMenuActive(x, currentPageName));
        }

        //to calculate url for mvc
        public static string CalculateUrl(this UserMenuItem menuItem, string applicationPath)
        {
            if (string.IsNullOrWhiteSpace(menuItem.Url))
            {
                return null;
            }

            // applicationPath is expected to end with "/". Example: "/app/" + "/users" gives
            // "/app/users". Only one leading slash is stripped.
            var url = applicationPath + (menuItem.Url.StartsWith("/") ? menuItem.Url.Substring(1) : menuItem.Url);

            return url;
        }

        public static IOrderedEnumerable<UserMenuItem> OrderByCustom(this IList<UserMenuItem> menuItems)
        {
            // Names starting with a digit sort by their first two characters, so "05 Reports"
            // sorts as 5. Other names go last in their existing order. A single-character name
            // such as "5", or a digit followed by a non-digit, throws; an empty name also throws.
            return menuItems.OrderBy(a => { return char.IsDigit(a.DisplayName[0]) ? int.Parse(a.DisplayName.Substring(0, 2)) : int.MaxValue; });
        }
    }
}
