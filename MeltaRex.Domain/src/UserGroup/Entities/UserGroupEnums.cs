/*
 * Gives the three built-in groups fixed numbers: Administrator 1, User 2, Guest 3.
 */
namespace MeltaRex.Domain.UserGroup.Entities
{
    public class UserGroupEnums
    {
        public enum Enum_Groups_BuiltIn
        {
            Administrator = 1,
            User = 2,
            Guest =3
        }
    }
}
