/*
 * Companies copied from the remote host, with only HostDataEntity's Id and Name.
 */
using Peltafen.Compliance.Startup;

namespace Peltafen.Compliance.MultiTenancy
{
    public class Company : HostDataEntity
    {
    }
}
