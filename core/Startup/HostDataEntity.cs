namespace Peltafen.Compliance.Startup
{
    /// <summary>
    /// A row the host data syncs copy from the remote host; Id is the remote's.
    /// </summary>
    public abstract class HostDataEntity
    {
        public int Id { get; set; }

        public string Name { get; set; }
    }
}
