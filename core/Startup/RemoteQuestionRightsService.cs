/*
 * Syncs question rights from the remote api/question-rights endpoint into QuestionRights.
 */
namespace Peltafen.Compliance.Startup
{
    public class RemoteQuestionRightsService : RemoteHostDataSyncService<QuestionRight>
    {
        public RemoteQuestionRightsService()
            : base("question-rights")
        {
        }
    }
}
