/*
 * Login outcomes: each error is a negative value, the single warning is -1, and only Success is
 * positive.
 */
namespace MeltaRex.Domain.Managers
{
    public enum Login_Status
    {
        Error_Pass_Must_Be_Encrypted = -5,
        Error_Invalid_Database = -4,
        Error_Login_Name = -3,
        Error_Password = -2,
        Warning_Already_In_Another_Session = -1,
        Success = 1
    }
}
