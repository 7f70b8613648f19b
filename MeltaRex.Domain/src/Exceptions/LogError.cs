/*
 * Defines an exception that writes itself to a log4net logger at Error level as soon as it is
 * constructed, whether or not it is later thrown. The propValues overload adds each value's
 * display name to the logged text.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

using log4net;

using MeltaRex.Domain.PropValues.Entities;

namespace MeltaRex.Domain.Exceptions
{
    //https://code-maze.com/custom-exception-in-csharp/
    public class LogError : Exception
    {
        public static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        public LogError(string errorMessage) : base(errorMessage)
        {
            log.Error(errorMessage, this);
        }
        public LogError() 
        {
            log.Error(this.Message, this);
        }
        public LogError(string message, List<PropValueAndType> propValues)
        {
            {
                string result = string.Empty;
                
                // The message is only logged and is not passed to the base Exception, so Message
                // keeps the default text. With values "A" and "B" the log reads "msg propValues:
                // A B", the double space coming from the separator added before each name.
                propValues.ForEach((PropValueAndType val) => { result += " " + val.Value_Display_Name; });
                
                log.Error(message + " propValues: " + result, this);
            }
        }
    }
}
