/*
 * Holds one task: its Id, the Ids it notifies, the Ids whose documents it needs, and its Task and
 * Activity text. The two lists are null unless an initializer sets them.
 */
using System.Collections.Generic;

namespace MeltaRex.Desktop.Ui.Tests.Fixtures.Custom.VALMENEX.Consts
{
    public class VALMENEXUnitTask
    {
        public int Id;
        public List<int> NotifyIds;
        public List<int> RequiredDocsFromIds;
        public string Task = string.Empty;
       public string Activity = string.Empty;
    }
     
   
}
