/*
 * Helpers for date-based workflow rules. Converter parses a formula such as "Review
 * Date+1Y+6M^date" into a property type (the text before the first '+') and an offset held in
 * DateOnPropertyExpired. It computes dates by subtracting that offset from today, from a
 * last-processed date or from a given date. It then builds search criteria for those dates on a
 * property or category. DATETIME properties get ">=" and "<" operators, TEXT properties get
 * "DATE>=" and "DATE<", and any other data type gets an empty list. Dates in criteria are
 * formatted date-only in ISO 8601, so times of day are dropped.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlTypes;
using System.Linq;
using ZendaRex.Helper.DateAndTime;
using MeltaRex.Domain.Context;
using MeltaRex.Domain.Exceptions;
using MeltaRex.Domain.Managers;
using MeltaRex.Domain.PropTypes;
using MeltaRex.Domain.PropValues.Entities;
using MeltaRex.Domain.PropValues.Utility;
using MeltaRex.Domain.SearchCriteria;
using MeltaRex.Domain.Workflow.Engine;
using MeltaRex.NetTiers.Entities;

namespace MeltaRex.Domain.Workflow.DateTimeHelper
{
    using DateTimeHelper = ZendaRex.Helper.DateAndTime.DateTimeHelper;

    public class Converter
    {
        /// <summary>
        /// Only the text before the first '+' is used, untrimmed, so "Review Date+30D" gives
        /// "Review Date" while "Review Date +30D" keeps a trailing space. Null is returned when the
        /// formula is blank or the name matches no user-defined property.
        /// </summary>
        internal static PropType GetPropertyTypeFromFormula(SessionBase session, string formula) {

            if (string.IsNullOrWhiteSpace(formula)){
                return null;
            }
            string[] parts = formula.Split('+');
            if (parts.Length == 0) {
                return null;
            }
            var propertyName = parts[0];
            var propertyType = PropValueUtility.GetUserDefinedPropTypeFromText(session, propertyName);
            if (propertyType == null) {
                return null;
            }

            return propertyType;

        }

        /// <summary>
        /// Reads the offset from the parts after the first '+'. An optional "^" suffix is split off
        /// first and parsed with Convert.ToDateTime, which throws on unparseable text. Each part is
        /// upper-cased and dispatched on its last letter, and repeats add up: "X+1Y+6M+5D+2D" gives
        /// Years 1, Months 6, Days 7. Parts ending in another letter are skipped. A number that
        /// fails to parse, or a formula with no '+', returns null.
        /// </summary>
        public static DateOnPropertyExpired DateOnPropertyFromFormula(string formula) {
            var dateOnProperty = new DateOnPropertyExpired();
            var additionalDateParts = formula.Split('^');
            // Only exactly one '^' splits the formula; with none, AdditionalDateText keeps
            // default(DateTime).
            if (additionalDateParts.Count() ==2) {
                formula = additionalDateParts[0];
                dateOnProperty.AdditionalDateText = Convert.ToDateTime(additionalDateParts[1]);
            }

            string[] parts = formula.Split('+');
            if (parts.Length <= 1) {
                return null;
            }
            for (int i = 1; i < parts.Length; i++) {
                // An empty segment, as produced by a trailing "+", becomes an empty string here
                // and the last-character index below throws.
                string part = parts[i].Trim().ToUpper();

                if (part[part.Length-1] == 'D') {

                    // Replace removes every 'D', not just the suffix, and TryParse accepts a sign,
                    // so "-5D" subtracts five days from the offset.
                    part = part.Replace("D","");
                    int? daysAdd = GetIntValueFromPart(part);
                    if (!daysAdd.HasValue) {
                        return null;
                    }
                    dateOnProperty.Days += daysAdd.Value;
                }
                else if (part[part.Length - 1] == 'M') {
                    part = part.Replace("M", "");
                    int? monthsAdd = GetIntValueFromPart(part);
                    if (!monthsAdd.HasValue) {
                        return null;
                    }
                    dateOnProperty.Months += monthsAdd.Value;
                }
                else if (part[part.Length - 1] == 'Y') {
                    part = part.Replace("Y", "");
                    int? yearsAdd = GetIntValueFromPart(part);
                    if (!yearsAdd.HasValue) {
                        return null;
                    }
                    dateOnProperty.Years += yearsAdd.Value;
                }
            }

            return dateOnProperty;
        }

        private static int? GetIntValueFromPart(string part) {
            int result;
            // TryParse avoids exceptions, so any non-numeric text becomes null and makes the whole
            // formula fail.
            if (int.TryParse(part, out result)) {
                return result;
            }
            return null;
        }

        /// <summary>
        /// Moves back from today by days, then months, then years, and adds one day. That makes the
        /// result an exclusive upper bound for the "&lt;" criteria, so documents dated on the
        /// expiry day itself still match. Subtracting months after days can land on a different day
        /// than the reverse order when month lengths differ.
        /// </summary>
        public static DateTime GetEndDate(DateOnPropertyExpired dateOnPropertyExpiredTime)
        {
            DateTime expiryDate = DateTime.Today;
            expiryDate = expiryDate.AddDays(-dateOnPropertyExpiredTime.Days);
            expiryDate = expiryDate.AddMonths(-dateOnPropertyExpiredTime.Months);
            expiryDate = expiryDate.AddYears(-dateOnPropertyExpiredTime.Years);
            DateTime endDate = expiryDate.AddDays(1);
            return endDate;
        }

        public static DateTime GetStartDate(DateTime lastProcessed, DateOnPropertyExpired dateOnPropertyExpiredTime)
        {
            // SqlDateTime.MinValue marks "never processed"; it is returned unchanged so the range
            // starts at the earliest date SQL Server can store.
            DateTime startDate = SqlDateTime.MinValue.Value;
            
            if (lastProcessed!=SqlDateTime.MinValue.Value)
            {
                DateTime expiryDate = lastProcessed.AddDays(-dateOnPropertyExpiredTime.Days);
                expiryDate = expiryDate.AddMonths(-dateOnPropertyExpiredTime.Months);
                startDate = expiryDate.AddYears(-dateOnPropertyExpiredTime.Years);
            }
            return startDate;
        }

        /// <summary>
        /// The additional criteria are appended after the date pair, keeping the start and end
        /// criteria first in the list.
        /// </summary>
        public static List<SearchCriteria.SearchCriteria> GetSearchCriteria(SessionBase session, List<SearchCriteria.SearchCriteria> additonalSearchCriterias, PropType type, DateTime startDate, DateTime endDate)
        {
            var result = GetSearchCriteria(session, type, startDate, endDate);
            result.AddRange(additonalSearchCriterias);
            return result;
        }


        /// <summary>
        /// Same subtraction as GetStartDate but from an arbitrary date; SqlDateTime.MinValue passes
        /// through unchanged.
        /// </summary>
        public static DateTime GetExpiryDate(DateTime onDate, DateOnPropertyExpired dateOnPropertyExpiredTime) {
            DateTime startDate = SqlDateTime.MinValue.Value;

            if (onDate != SqlDateTime.MinValue.Value) {
                DateTime expiryDate = onDate.AddDays(-dateOnPropertyExpiredTime.Days);
                expiryDate = expiryDate.AddMonths(-dateOnPropertyExpiredTime.Months);
                startDate = expiryDate.AddYears(-dateOnPropertyExpiredTime.Years);
            }
            return startDate;
        }

        /// <summary>
        /// Builds a single exclusive "&lt;" criterion, despite the parameter name; TEXT properties
        /// use "DATE&lt;" so the stored text is compared as a date.
        /// </summary>
        internal static List<SearchCriteria.SearchCriteria> GetBeforeSearchCriteria(
            SessionBase session, PropType type, DateTime endDate) {
            var list = new List<SearchCriteria.SearchCriteria>();

            if (type.Type_Data_Type == PropType.PropertyDataTypeEnum.DATETIME) {
                SearchCriteria.SearchCriteria searchCriteriaEnd = new SearchCriteria.SearchCriteria(session, type, "<",
                endDate.ToString(DateTimeHelper.Universal_DateTime_Format_Date_Only_ISO8601));
                list.Add(searchCriteriaEnd);
            } else if (type.Type_Data_Type == PropType.PropertyDataTypeEnum.TEXT) {
                SearchCriteria.SearchCriteria searchCriteriaEnd = new SearchCriteria.SearchCriteria(session, type, "DATE<",
                endDate.ToString(DateTimeHelper.Universal_DateTime_Format_Date_Only_ISO8601));
                list.Add(searchCriteriaEnd);
            }
            else {
                return new List<SearchCriteria.SearchCriteria>();
            }
            return list;
        }

        /// <summary>
        /// Single inclusive "&gt;=" criterion, the lower-bound counterpart of
        /// GetBeforeSearchCriteria.
        /// </summary>
        internal static List<SearchCriteria.SearchCriteria> GetAfterSearchCriteria(
            SessionBase session, PropType type, DateTime endDate) {
            var list = new List<SearchCriteria.SearchCriteria>();

            if (type.Type_Data_Type == PropType.PropertyDataTypeEnum.DATETIME) {
                SearchCriteria.SearchCriteria searchCriteriaEnd = new SearchCriteria.SearchCriteria(session, type, ">=",
                endDate.ToString(DateTimeHelper.Universal_DateTime_Format_Date_Only_ISO8601));
                list.Add(searchCriteriaEnd);
            } else if (type.Type_Data_Type == PropType.PropertyDataTypeEnum.TEXT) {
                SearchCriteria.SearchCriteria searchCriteriaEnd = new SearchCriteria.SearchCriteria(session, type, "DATE>=",
                endDate.ToString(DateTimeHelper.Universal_DateTime_Format_Date_Only_ISO8601));
                list.Add(searchCriteriaEnd);
            }
            else {
                return new List<SearchCriteria.SearchCriteria>();
            }
            return list;
        }


        /// <summary>
        /// Builds an inclusive start and exclusive end pair, so consecutive ranges where one
        /// range's end equals the next one's start neither overlap nor leave gaps.
        /// </summary>
        public static List<SearchCriteria.SearchCriteria> GetSearchCriteria(SessionBase session, PropType type, DateTime startDate, DateTime endDate) {
            var list = new List<SearchCriteria.SearchCriteria>();

            if (type.Type_Data_Type == PropType.PropertyDataTypeEnum.DATETIME) {
                SearchCriteria.SearchCriteria searchCriteriaStart = new SearchCriteria.SearchCriteria(session, type, ">=",
                startDate.ToString(DateTimeHelper.Universal_DateTime_Format_Date_Only_ISO8601));
                list.Add(searchCriteriaStart);

                SearchCriteria.SearchCriteria searchCriteriaEnd = new SearchCriteria.SearchCriteria(session, type, "<",
                endDate.ToString(DateTimeHelper.Universal_DateTime_Format_Date_Only_ISO8601));
                list.Add(searchCriteriaEnd);
            } else if (type.Type_Data_Type == PropType.PropertyDataTypeEnum.TEXT) {
                SearchCriteria.SearchCriteria searchCriteriaStart = new SearchCriteria.SearchCriteria(session, type, "DATE>=",
                startDate.ToString(DateTimeHelper.Universal_DateTime_Format_Date_Only_ISO8601));
                list.Add(searchCriteriaStart);

                SearchCriteria.SearchCriteria searchCriteriaEnd = new SearchCriteria.SearchCriteria(session, type, "DATE<",
                endDate.ToString(DateTimeHelper.Universal_DateTime_Format_Date_Only_ISO8601));
                list.Add(searchCriteriaEnd);
            }
            else {
                return new List<SearchCriteria.SearchCriteria>();
            }
            return list;
        }

        /// <summary>
        /// Same range pair, but it targets every property of a data type within a search category
        /// instead of one property type.
        /// </summary>
        public static List<SearchCriteria.SearchCriteria> GetSearchCriteria(SessionBase session,
            PropType.PropertyDataTypeEnum dataType, PropCategory.PropCategoryEnums.EnumSearchPropertyCategory category, DateTime startDate,
            DateTime endDate)
        {
            var list = new List<SearchCriteria.SearchCriteria>();

            if (dataType == PropType.PropertyDataTypeEnum.DATETIME)
            {
                SearchCriteria.SearchCriteria searchCriteriaStart = new SearchCriteria.SearchCriteria(session, category, dataType, ">=",
                    startDate.ToString(DateTimeHelper.Universal_DateTime_Format_Date_Only_ISO8601));
                list.Add(searchCriteriaStart);

                SearchCriteria.SearchCriteria searchCriteriaEnd = new SearchCriteria.SearchCriteria(session, category, dataType, "<",
                    endDate.ToString(DateTimeHelper.Universal_DateTime_Format_Date_Only_ISO8601));
                list.Add(searchCriteriaEnd);
            }
            else if (dataType == PropType.PropertyDataTypeEnum.TEXT)
            {
                SearchCriteria.SearchCriteria searchCriteriaStart = new SearchCriteria.SearchCriteria(session, category, dataType, "DATE>=",
                    startDate.ToString(DateTimeHelper.Universal_DateTime_Format_Date_Only_ISO8601));
                list.Add(searchCriteriaStart);

                SearchCriteria.SearchCriteria searchCriteriaEnd = new SearchCriteria.SearchCriteria(session, category, dataType, "DATE<",
                    endDate.ToString(DateTimeHelper.Universal_DateTime_Format_Date_Only_ISO8601));
                list.Add(searchCriteriaEnd);
            }
            else
            {
                return new List<SearchCriteria.SearchCriteria>();
            }
            return list;
        }
    }
    /// <summary>
    /// Offset parsed from a formula, with each unit stored separately and subtracted in the order
    /// days, months, years. AdditionalDateText holds the date after '^', or default(DateTime) when
    /// the formula has none.
    /// </summary>
    public class DateOnPropertyExpired
    {
        public DateTime AdditionalDateText;
        public int Days;
        public int Months;
        public int Years;
    }
}
