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
            // Names starting with a digit sort by their leading digits, at most two, so "05 Reports"
            // and "5 Reports" sort as 5. Other names, an empty one too, go last in their existing
            // order.
            return menuItems.OrderBy(a => { var digits = new string(a.DisplayName.TakeWhile(char.IsDigit).Take(2).ToArray()); return digits.Length > 0 ? int.Parse(digits) : int.MaxValue; });
        }
    }
}
