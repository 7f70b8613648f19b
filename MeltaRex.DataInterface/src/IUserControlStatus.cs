/*
 * Defines a progress callback taking a text and a step count, and a class that forwards each Step
 * call to the instance given to its constructor.
 */
namespace MeltaRex.DataInterface
{
    public interface IUserControlStatus
    {
        void Step(string text, int numberOfSteps);
    }

    public class IUserControlStatusImpl
    {
        private IUserControlStatus _status;

        public IUserControlStatusImpl(IUserControlStatus status)
        {
            _status = status;
        }

        public void Step(string text, int numberOfSteps)
        {
            _status.Step(text, numberOfSteps);
        }
    }
}
