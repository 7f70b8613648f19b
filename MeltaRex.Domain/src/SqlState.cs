/*
 * Declares an empty class whose only member is a parameterless constructor.
 */
namespace MeltaRex.Domain
{
    using System.Data.SqlClient;
    using System.Windows.Forms;

    public class SqlState
    {
        public SqlState() 
        {
        }
    }
}
