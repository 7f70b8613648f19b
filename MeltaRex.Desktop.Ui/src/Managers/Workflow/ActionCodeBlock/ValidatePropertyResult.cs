/*
 * Carries one flag, IsLegal, which stays false until a caller sets it.
 */
using System;

namespace MeltaRex.Desktop.Ui.Managers.Workflow.ActionCodeBlock
{
    public class ValidatePropertyResult
    {
        public Boolean IsLegal = false;
    }
}
