namespace Peltafen.Compliance.Configuration
{
    /// <summary>
    /// A stored setting value: TenantId and UserId both null for the application level, only
    /// TenantId for a tenant, UserId for a user.
    /// </summary>
    public class Setting
    {
        public long Id { get; set; }

        public int? TenantId { get; set; }

        public long? UserId { get; set; }

        public string Name { get; set; }

        public string Value { get; set; }
    }
}
