/*
 * The session's user and tenant ids, each null when the session has none.
 */
namespace Peltafen.Compliance.Sessions.Dto
{
    public class GetCurrentLoginInformationsOutput
    {
        public long? UserId { get; set; }

        public int? TenantId { get; set; }
    }
}
