/*
 * Defines an exception that logs itself at Info level through log4net when it is constructed,
 * whether or not it is thrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

using log4net;

using MeltaRex.Domain.PropValues.Entities;

namespace MeltaRex.Domain.FormView
{
    //https://code-maze.com/custom-exception-in-csharp/
    public class InfoExc : Exception
    {
        public static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        public InfoExc(string errorMessage) : base(errorMessage)
        {
            log.Info(errorMessage, this);
        }
        public InfoExc() 
        {
            log.Info(this.Message, this);
        }
        /// <summary>
        /// The base message joins the names with no separator after message. For example, "Bad"
        /// with values "A" and "B" gives Message "BadA B", while the log reads "Bad propValues:  A
        /// B".
        /// </summary>
        public InfoExc(string message, List<PropValueAndType> propValues)
            : base(message + string.Join(" ", propValues.Select(i => i.Value_Display_Name).ToArray()))
        {
            {
                string result = string.Empty;
                
				propValues.ForEach((PropValueAndType val) => { result += " " + val.Value_Display_Name; });
                
                log.Info(message + " propValues: " + result, this);
            }
        }
    }
}
