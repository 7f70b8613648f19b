using MeltaRex.Desktop.Ui.Managers;
using MeltaRex.Domain.CustomUrlProtocol;
using NUnit.Framework;

namespace MeltaRex.Desktop.Ui.Tests.Standard
{
    [TestFixture]
    internal class CustomUrlProtocolTests
    {
        /// <summary>
        /// Writes the "meltarex" protocol to the registry for the exe at this fixed path; the test
        /// only passes on a machine where that path exists.
        /// </summary>
        [TestCase()]
        public void InstallCustomUrlProtocolToRegistry()
        {
            const string longApp =
                @"C:\Projects\Git\PelsaRio\Code\PelsaRio\PelsaRio.WinUI\bin\Debug\MeltaRex Desktop.exe";

            var installer = new CustomUrlProtocolInstaller("meltarex", false, longApp);
            installer.Install();
        }
    }
}
