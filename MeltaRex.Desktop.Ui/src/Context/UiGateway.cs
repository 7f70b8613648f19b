/*
 * Factory that returns a new V001 add-file manager, typed as its interface, on each call.
 */
using MeltaRex.Desktop.Ui.Managers.AddFiles;
using MeltaRex.Desktop.Ui.Managers.AddFiles.V001;

namespace MeltaRex.Desktop.Ui.Context {
    public class UiGateway {
        public IAddFileManager CreateAddFileManager() {
            return new AddFileManagerV001();
        }
    }
}
