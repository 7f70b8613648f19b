/*
 * Names the UI or processing event behind relational work, such as a dropdown or text change, a
 * workflow, a delete or a save; the implicit values run from 0 to 14 in declaration order.
 */
namespace MeltaRex.Domain.Relational
{
    public enum RelationalEventSourceEnum
    {
        DROPDOWN,
        TEXT_CHANGED,
        ENTER,
        INITALIZING,
        FORMSTORM,
        IOCLOUD_DROPDOWN,
        WORKFLOW,
        CONTROL_LEAVE,
        PRELOAD_PROPERTIES,
        BUILD_RELATIONSHIPS,
        DELETE,
        DATETIME_CHANGED,
        SAVE_PROPERTIES,
        IOCLOUD_SAVE_PROPERTIES,
        SMART_INVOICE
    }
}
