using System;
using System.Windows.Forms;
using ZendaRex.Helper.DateAndTime;


namespace ZendaRex.Helper.Extensions
{
    public static class MyExtensions
    {
        /*
         These methods can be called on a DateTime instance. For example,
         DateTime  t1 = DateTime.Now;

         Console.WriteLine(t1.UniversialDateTimeExtension());
        */
        public static string UniversialDateTimeExtension(this  DateTime dt)
        {
            // Formats with the pattern held in DateTimeHelper, so every caller gets the same text
            // for the same instant; the value's Kind is not changed first.
            return dt.ToString(DateTimeHelper.Universal_DateTime_Format_ISO8601);
        }
    }
}
