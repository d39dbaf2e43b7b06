/*
 * Gives the current IUiCustomizer asynchronously, or one for a given theme name.
 */
using System.Threading.Tasks;

namespace Peltafen.Compliance.UiCustomization
{
    public interface IUiThemeCustomizerFactory
    {
        Task<IUiCustomizer> GetCurrentUiCustomizer();

        IUiCustomizer GetUiCustomizer(string theme);
    }
}
