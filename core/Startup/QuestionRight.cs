/*
 * Question rights copied from the remote host, with only Id and Name.
 */
namespace Peltafen.Compliance.Startup
{
    public class QuestionRight : HostDataEntity
    {
    }
}
