/*
 * Declares an empty class with only a parameterless constructor.
 */
namespace TelriLia.OutlookAddin
{
    class WorkflowFolderCheckers
    {
        public WorkflowFolderCheckers()
        {

        }
    }
}
