/*
 * Declares a connection entity whose constructor takes a database id, a connection string and a
 * timeout in seconds.
 */
namespace MeltaRex.Domain.Context
{
    public class NetTiersConnEntity {
       public NetTiersConnEntity(string dbGuid, string conn, int timeoutInSeconds) {
           

        }
    }
}
