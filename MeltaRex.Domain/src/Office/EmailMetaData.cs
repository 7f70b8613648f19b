namespace MeltaRex.Domain.Office
{
    /// <summary>
    /// The system names of the EmailMetaData property types that an e-mail's sender, subject and
    /// recipients are filed under.
    /// </summary>
    public static class EmailMetaData
    {
        public const string SenderName = "SenderName";
        public const string Subject = "Subject";
        public const string To = "To";
        public const string ToEmail = "ToEmail";
        public const string CC = "CC";
        public const string CCEmail = "CCEmail";
        public const string Unknown = "Unknown";
        public const string UnknownEmail = "UnknownEmail";
    }
}
