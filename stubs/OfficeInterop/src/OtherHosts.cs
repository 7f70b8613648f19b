// Stand-in for the application types of the other Office hosts that the add-in module can be typed
// against (PowerPoint, Project, FrontPage, Visio, Publisher); it runs in none of them.
namespace Microsoft.Office.Interop.PowerPoint
{
    public interface _Application
    {
    }
}

namespace Microsoft.Office.Interop.MSProject
{
    public interface _MSProject
    {
    }
}

namespace Microsoft.Office.Interop.FrontPage
{
    public interface _Application
    {
    }
}

namespace Microsoft.Office.Interop.Visio
{
    public interface IVApplication
    {
    }
}

namespace Microsoft.Office.Interop.Publisher
{
    public interface _Application
    {
    }
}
