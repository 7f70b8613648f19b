/*
 * Exception for workflow engine failures that carries only a message.
 */
using System;

namespace MeltaRex.Domain.Workflow.Engine {
    public class WorkflowException : Exception {
        public WorkflowException(string message) : base(message) {
        }
    }
}
