/*
 * Gives RecaptchaValidator the ReCaptchaV3Verifier from dependency injection, held in a read-only
 * property.
 */
using Owl.reCAPTCHA.v3;

namespace Peltafen.Compliance.Web.Security.Recaptcha
{
    public partial class RecaptchaValidator
    {
        private ReCaptchaV3Verifier ReCaptcha { get; }

        public RecaptchaValidator(ReCaptchaV3Verifier reCaptcha)
        {
            ReCaptcha = reCaptcha;
        }
    }
}
