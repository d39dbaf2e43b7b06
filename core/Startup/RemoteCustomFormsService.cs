/*
 * Syncs custom forms from the remote api/custom-forms endpoint into CustomForms.
 */
namespace Peltafen.Compliance.Startup
{
    public class RemoteCustomFormsService : RemoteHostDataSyncService<CustomForm>
    {
        public RemoteCustomFormsService()
            : base("custom-forms")
        {
        }
    }
}
