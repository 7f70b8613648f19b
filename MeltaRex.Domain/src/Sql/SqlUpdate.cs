/*
 * Holds one database update's name and SQL text, and derives from the dotted name a single number
 * in which earlier parts count for more.
 */
using System;
using MeltaRex.NetTiers.Entities;
using Path = System.IO.Path;

namespace MeltaRex.Domain.Sql
{
    public class SqlUpdate
    {

        public SqlUpdate(string sqlUpdateName, string sqlUpdateText)
        {
            this.SqlUpdateName = sqlUpdateName;
            this.SqlUpdateText = sqlUpdateText;

            // The number is computed once here, so setting SqlUpdateName later does not change
            // SqlUpdateNumber.
            this.SqlUpdateNumber = ConvertVersionToNumber(sqlUpdateName);
        }

        public long SqlUpdateNumber { get; set; }
        public string SqlUpdateName { get; set; }
        public string SqlUpdateText { get; set; }

        public static long ConvertVersionToNumber(string version)
        {
            var numberParts = GetNumberParts(version);
            if (numberParts != null)
            {
                return numberParts[3] +
                    (numberParts[2] * 100000) +
                    (numberParts[1] * 10000000000) +
                    (numberParts[0] * 1000000000000000);
            }
            else
            {
                return -1;
            }
        }
        public static int[] GetNumberParts(string version)
        {
            // A null or empty name, or any part that is not an integer, returns null, which makes
            // the number -1. Missing trailing parts stay 0, so "8.2" gives 8, 2, 0, 0.
            if (string.IsNullOrEmpty(version))
                return null;

            var numberStrParts = new string[4];
            numberStrParts = version.Split(new[] { '.' });

            var newNumberIntParts = new int[4];
            var i = 0;

            foreach (var numberPart in numberStrParts)
            {
                int x;
                if (!int.TryParse(numberPart, out x))
                    return null;

                newNumberIntParts[i] = x;
                i++;
            }

            return newNumberIntParts;
        }
    }
}
