/*
 * Holds a decrypted installation code's server, database and trial flag; GetFullName joins server
 * and database with a dash.
 */
namespace MeltaRex.Licensing.KeyGenerator.Domain
{
    public class InstallationCode
    {
        public string ServerName { get; set; }
        public string DatabaseName { get; set; }
        public bool IsTrial { get; set; }

        public string GetFullName()
        {
            return this.ServerName + " - " + this.DatabaseName;
        }
    }
}
