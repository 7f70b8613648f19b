/*
 * Comparison a workflow value condition applies: equality, containment, start and end matches and
 * their negations, defined checks, data source lookups, greater or less than, and matches against
 * the logged-in user's email.
 */
namespace MeltaRex.Domain.Workflow.SelectValueForms.UcWorkflowValueCondition
{
    public enum SelectSearchTextTypeEnum
    {
        Equals,
        DoesNotEqual,
        Contains,
        DoesNotContain,
        StartsWith,
        DoesNotStartWith,
        EndsWith,
        DoesNotEndWith,
        Defined,
        NotDefined,
        ExistsInDataSource,
        DoesNotExistInDataSource,
        LoggedInUsersEmail,
        GreaterThan,
        LessThan,
        NotLoggedInUsersEmail
    }
}
