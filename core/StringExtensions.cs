using System.Text;

namespace Peltafen.Compliance
{
    public static class StringExtensions
    {
        /// <summary>
        /// "DarkBlue" gives "dark_blue": an underscore before each upper-case letter but the first,
        /// then all lower case.
        /// </summary>
        public static string ToSnakeCase(this string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                return value;
            }

            var builder = new StringBuilder();
            for (var i = 0; i < value.Length; i++)
            {
                if (i > 0 && char.IsUpper(value[i]))
                {
                    builder.Append('_');
                }

                builder.Append(char.ToLowerInvariant(value[i]));
            }

            return builder.ToString();
        }
    }
}
