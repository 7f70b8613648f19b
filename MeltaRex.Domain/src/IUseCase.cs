namespace MeltaRex.Domain
{
    /// <summary>
    /// A use case that runs with a request, handing the work on to an interactor where it has one.
    /// </summary>
    public interface IUseCase
    {
        void Execute(IRequest request);
    }

    /// <summary>
    /// The arguments of a use case.
    /// </summary>
    public interface IRequest
    {
    }

    /// <summary>
    /// Does the work of a use case for its request.
    /// </summary>
    public interface IInteractor
    {
        void Execute(IRequest request);
    }
}
