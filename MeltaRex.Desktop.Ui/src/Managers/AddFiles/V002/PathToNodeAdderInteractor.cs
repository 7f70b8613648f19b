
namespace MeltaRex.Desktop.Ui.Managers.AddFiles.V002
{
   public class PathToNodeAdderInteractor
   {
      /// <summary>
      /// Kept internal so only code in this assembly can insert documents.
      /// </summary>
      internal IDocFiler_DocInsertable _docInsertable;        // can only be called within this assembly

      public PathToNodeAdderInteractor( IDocFiler_DocInsertable docInsertable )
      {
         _docInsertable = docInsertable;
      }
   }
}
