/*
 * Declares an empty class in the PdfMerge namespace that holds no tests.
 */
using MeltaRex.Domain.Context;
using MeltaRex.Domain.Docs.Entities;
using MeltaRex.Domain.Managers;
using MeltaRex.Domain.PropValues.Entities;

namespace MeltaRex.Desktop.Ui.Templates.PdfMerge
{
    class PdfMergePresenterTest
    {
    }
}
