namespace MeltaRex.Domain.ConsoleDisplay
{
    /// <summary>
    /// The category of a line written through IUiController.Log: the console colours and filters
    /// the lines by it, and the office add-in's text log uses the name as the category.
    /// </summary>
    public enum ConsoleTypeEnum
    {
        Default,
        Information,
        Warning,
        Error,
        Question,
        SubEntry,
        SuccessfulPayload,
        ToDo,
        Workflow,
        Debug,
        Detail,
        Cache,
        Checkout,
        Sql
    }
}
