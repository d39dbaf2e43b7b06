// Part of the reCAPTCHA v3 stand-in (see ReCaptchaV3Verifier).
namespace Owl.reCAPTCHA.v3
{
    public class ReCaptchaV3Response
    {
        public bool Success { get; set; }
    }
}
