/*
 * Plain holder for two public string fields, SALT and PASS, with no behaviour of its own.
 */
namespace ZendaRex.Helper.Security
{
    public class SaltedSecurity
    {
        #region public variables

        public string SALT;
        public string PASS;

        #endregion
	
    }
}
