using System;
using System.ComponentModel.DataAnnotations;

namespace MeltaRex.NetTiers.Entities
{
  #region WorkflowTriggerOption Class

  /// <summary>
  /// Represents a Workflow Trigger Option record.
  /// </summary>
  [Serializable]
  [CLSCompliant(true)]
  public class WorkflowTriggerOption : WorkflowTriggerOptionBase
  {
  
  }
  #endregion WorkflowTriggerOption Class
}
