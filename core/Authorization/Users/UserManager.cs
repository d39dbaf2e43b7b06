/*
 * A domain service exposing the current ABP session through a settable property.
 */
using Abp.Domain.Services;
using Abp.Runtime.Session;

namespace Peltafen.Compliance.Authorization.Users
{
    public class UserManager : DomainService
    {
        public IAbpSession AbpSession { get; set; }
    }
}
