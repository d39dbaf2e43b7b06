/*
 * Checks a client's reCAPTCHA v3 token through the ReCaptcha service and turns a failed check into
 * a user-facing exception; on success it returns normally.
 */
using System.Threading.Tasks;
using Abp.Dependency;
using Abp.UI;
using Microsoft.AspNetCore.Http;
using Peltafen.Compliance.Security.Recaptcha;
using Owl.reCAPTCHA.v3;

namespace Peltafen.Compliance.Web.Security.Recaptcha
{
    public partial class RecaptchaValidator : ComplianceServiceBase, IRecaptchaValidator, ITransientDependency
    {
        /// <summary>
        /// Form field name under which Google's reCAPTCHA client script posts the token.
        /// </summary>
        public const string RecaptchaResponseKey = "g-recaptcha-response";

        /// <summary>
        /// Validates a Google recaptcha response
        /// </summary>
        public async Task ValidateAsync(string captchaResponse)
        {
            var response = await ReCaptcha.ValidateV3Async(captchaResponse);
            if (!response.Success)
            {
                throw new UserFriendlyException("recaptcha_validation_fail");
            }
        }
    }
}
