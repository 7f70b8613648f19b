namespace MeltaRex.Domain.ActiveDirectory.DefaultProvider
{
    /// <summary>
    /// The current user's account as the domain holds it.
    /// </summary>
    public class ActiveDirectoryUser
    {
        public string AccountName { get; set; }
        public string Firstname { get; set; }
        public string Lastname { get; set; }
        public string Email { get; set; }
        public string DisplayName { get; set; }
    }
}
