/*
 * Reports whether an exception is a SqlException with the deadlock or timeout number, and in that
 * case first blocks the thread for a random pause so retries spread out.
 */
using System;
using System.Threading;

namespace MeltaRex.DataInterface.Helpers {
    public class SqlDeadLockHandler {
        public static int SQL_DEADLOCK_CODE = 1205;
        public static int SQL_TIMEOUT = -2;

        public static bool IsDeadLockOrTimeout(Exception exc) {
            if (exc is System.Data.SqlClient.SqlException) {
                var sqlExc = (System.Data.SqlClient.SqlException)exc;
                if (sqlExc.Number == SQL_DEADLOCK_CODE || sqlExc.Number == SQL_TIMEOUT) {
                    Random rm = new Random(DateTime.Now.Millisecond);
                    // Next excludes its upper bound, so the pause is 500 to 2499 milliseconds.
                    int randsecs = rm.Next(500, 2500);
                    Thread.Sleep(randsecs);
                    return true;
                }
            }
            return false;
        }
    }
}
