// Part of the reCAPTCHA v3 stand-in (see ReCaptchaV3Verifier): registers the verifier.
using Microsoft.Extensions.DependencyInjection;

namespace Owl.reCAPTCHA.v3
{
    public static class ReCaptchaServiceCollectionExtensions
    {
        public static IServiceCollection AddReCaptchaV3(this IServiceCollection services)
        {
            return services.AddSingleton<ReCaptchaV3Verifier>();
        }
    }
}
