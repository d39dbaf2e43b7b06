// Stand-in for the reCAPTCHA v3 verification service (the Owl.reCAPTCHA package, not served here).
// It calls nowhere: a missing or blank token is not successful, any other token is.
using System.Threading.Tasks;

namespace Owl.reCAPTCHA.v3
{
    public class ReCaptchaV3Verifier
    {
        public Task<ReCaptchaV3Response> ValidateV3Async(string token)
        {
            return Task.FromResult(new ReCaptchaV3Response { Success = !string.IsNullOrWhiteSpace(token) });
        }
    }
}
