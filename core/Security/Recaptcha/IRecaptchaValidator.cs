/*
 * Checks a reCAPTCHA response token asynchronously and returns no value.
 */
using System.Threading.Tasks;

namespace Peltafen.Compliance.Security.Recaptcha
{
    public interface IRecaptchaValidator
    {
        Task ValidateAsync(string captchaResponse);
    }
}
