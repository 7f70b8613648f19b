    /*
     * Holds one field parsed from a SmartSoft XML file: its name and text value.
     */
    namespace MeltaRex.Desktop.Ui.Managers.SmartSoft
{
    internal class SmartSoftLine
    {
        public string FieldName { get; set; }
        public string Value { get; set; }
    }
}
