/*
 * Nests the document list's view-mode and view-size enums.
 */
namespace MeltaRex.Desktop.Ui.Controls.DocList
{
    internal class Enums
    {
        #region Enumerations

        internal enum EnumDocumentViewMode
        {
            Node = 0,
            PropValue = 2,
            /// <summary>
            /// Declared last but valued 1, so the numeric order is Node,
            /// DocumentVersionSingleDocumentView, PropValue.
            /// </summary>
            DocumentVersionSingleDocumentView = 1
        }

        internal enum ViewTypeEnum
        {
            Small = 0,
            Medium = 1,
            Large = 2
        }

        #endregion //Enumerations
    }
}
