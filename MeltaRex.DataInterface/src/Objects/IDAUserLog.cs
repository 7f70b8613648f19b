/*
 * Records one logged action: the user id and login name, its time, the entity id and type, the
 * operation type, from and to values as text, and details.
 */
using System;

namespace MeltaRex.DataInterface.Objects
{
    public interface IDAUserLog
    {
        short User_ID { get; set; }

        DateTime Log_DateTime { get; set; }

        int Entity_ID { get; set; }

        string Entity_Type { get; set; }


        string Operation_Type { get; set; }

        string Value_From { get; set; }

        string Value_To { get; set; }

        string User_Login_Name { get; set; }

        string Details { get; set; }
    }
}
