/*
 * Wraps a value in a NameValue; its Name stays null.
 */
using Abp;

namespace Peltafen.Compliance.UiCustomization
{
    public static class NameValueHelper
    {
        public static NameValue Create(string value)
        {
            return new NameValue { Value = value };
        }
    }
}
