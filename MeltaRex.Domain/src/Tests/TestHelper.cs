/*
 * Test helper class with only an empty constructor and no state.
 */
using log4net.Config;

namespace MeltaRex.Domain.Tests
{
    public class TestHelper
    {
        public TestHelper()
        {
            
        }
    }
}
