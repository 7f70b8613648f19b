/*
 * Holds one test user's username, e-mail address, first name and last name.
 */
namespace MeltaRex.Desktop.Ui.Tests.Fixtures.Custom.VALMENEX.Consts
{
    public class VALMENEXUser
    {
        public string username { get; set; }
        public string email;
        public string first;
        public string last;
    }

}
