namespace MeltaRex.Desktop.Resources.Properties
{
    /// <summary>
    /// Marks the assembly that holds the embedded images, icons and layouts, for
    /// Assembly.GetAssembly(typeof(Resources)).
    /// </summary>
    public class Resources
    {
    }
}
