/*
 * Bundles a session and a user id as one argument object.
 */
using MeltaRex.Domain.Context;

namespace MeltaRex.Desktop.Ui.Context {
    public class ICareExpiredForUpdatesArgs {
        public SessionBase Session;
        public int UserId;
    }
}
