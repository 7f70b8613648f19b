/*
 * Holds constant system and display names for the module type, which share the same value.
 */
namespace MeltaRex.Domain.CompositeObjects
{
    public class ModuleType
    {
        public const string MODULE_TYPE_SYSTEM_NAME = "Module";
        public const string MODULE_TYPE_DISPLAY_NAME = "Module";
    }
}
