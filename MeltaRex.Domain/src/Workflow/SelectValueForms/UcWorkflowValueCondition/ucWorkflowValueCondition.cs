/*
 * Decides whether a workflow condition holds over a list of property values. FilterByValueAndType
 * parses the condition id into SelectSearchTextTypeEnum and hands off to one private matcher,
 * falling back to an equality test for unknown ids; FilterByValue makes the same call with no type
 * restriction. The text matchers collect the values whose Value_Display_Name passes the test,
 * either exactly or by uppercasing both sides, then narrow to the requested property type and
 * report whether anything is left. The data-source matchers build one new property value from the
 * given text and ask an external data source manager for rows, and the email matchers compare
 * against the address found for the given user. No state is kept between calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ZendaRex.Helper.List;
using MeltaRex.Domain.Context;
using MeltaRex.Domain.Managers.DataSource;
using MeltaRex.Domain.PropTypes;
using MeltaRex.Domain.PropValues.Entities;
using MeltaRex.Domain.PropValues.Utility;
using MeltaRex.Domain.Security;
using MeltaRex.Domain.User;
using MeltaRex.NetTiers.Entities;
using MeltaRex.NetTiers.Services;

namespace MeltaRex.Domain.Workflow.SelectValueForms.UcWorkflowValueCondition
{
    /// <summary>
    /// Holds only static methods, so it is used without an instance; every matcher returns a single
    /// bool rather than the matching values.
    /// </summary>
    public class ucWorkflowValueCondition
    {
        /// <summary>
        /// typeId null means values of any type count. dataSourceId is read only by the two
        /// data-source conditions and userId only by the two email conditions; the other conditions
        /// ignore them.
        /// </summary>
        public static bool FilterByValueAndType(SessionBase session, List<PropValueAndType> containedValues, short? typeId, string conditionEnumId, bool isCaseSensitive, string value, short? dataSourceId, short userId)
        {
            // conditionEnumId must hold an integer string; int.Parse throws a FormatException on
            // anything else, before any matcher runs. A number outside the enum still casts and
            // falls through to the default branch.
            var enumint = int.Parse(conditionEnumId);
            switch ((SelectSearchTextTypeEnum)enumint)
            {
                case SelectSearchTextTypeEnum.Equals:
                    return FilterByEquals(containedValues, typeId, isCaseSensitive, value);
                case SelectSearchTextTypeEnum.DoesNotEqual:
                    return FilterByDoesNotEqual(containedValues, typeId, isCaseSensitive, value);
                case SelectSearchTextTypeEnum.Contains:
                    return FilterByContains(containedValues, typeId, isCaseSensitive, value);
                case SelectSearchTextTypeEnum.DoesNotContain:
                    return FilterByDoesNotContain(containedValues, typeId, isCaseSensitive, value);
                case SelectSearchTextTypeEnum.StartsWith:
                    return FilterByStartsWith(containedValues, typeId, isCaseSensitive, value);
                case SelectSearchTextTypeEnum.DoesNotStartWith:
                    return FilterByDoesNotStartWith(containedValues, typeId, isCaseSensitive, value);
                case SelectSearchTextTypeEnum.EndsWith:
                    return FilterByEndsWith(containedValues, typeId, isCaseSensitive, value);
                case SelectSearchTextTypeEnum.DoesNotEndWith:
                    return FilterByDoesNotEndWith(containedValues, typeId, isCaseSensitive, value);
                case SelectSearchTextTypeEnum.Defined:
                    return FilterByDefined(containedValues, typeId);
                case SelectSearchTextTypeEnum.NotDefined:
                    return FilterByNotDefined(containedValues, typeId);
                case SelectSearchTextTypeEnum.ExistsInDataSource:
                    return FilterByExistsInDataSource(session, typeId, isCaseSensitive, value, dataSourceId);
                case SelectSearchTextTypeEnum.DoesNotExistInDataSource:
                    return FilterByDoesNotExistInDataSource(session, typeId, isCaseSensitive, value, dataSourceId);
                case SelectSearchTextTypeEnum.LoggedInUsersEmail:
                    return FilterByLoggedInUsersEmailAddress(session, containedValues, typeId, userId);
                case SelectSearchTextTypeEnum.NotLoggedInUsersEmail:
                    return FilterByNotLoggedInUsersEmailAddress(session, containedValues, typeId, userId);
                case SelectSearchTextTypeEnum.GreaterThan:
                    return FilterByGreaterThan(containedValues, typeId, value);
                case SelectSearchTextTypeEnum.LessThan:
                    return FilterByLessThan(containedValues, typeId, value);
                // Unknown condition numbers are treated as Equals rather than rejected.
                default:
                    return FilterByEquals(containedValues, typeId, isCaseSensitive, value);
            }
        }

        /// <summary>
        /// True when at least one value of the requested type reads as a number below the
        /// threshold. If value itself is not a float, the condition fails outright.
        /// </summary>
        private static bool FilterByLessThan(List<PropValueAndType> containedPropValues, short? typeId, string value)
        {
            var d = 0.0f;
            // float.TryParse uses the current culture, so the decimal separator follows the
            // thread's culture settings for both the threshold and the stored values.
            if (!float.TryParse(value, out d))
                return false;

            var results = new List<PropValueAndType>();
            foreach (var prop in containedPropValues)
            {
                // Blank display names cannot be numbers, so they are skipped rather than counted
                // as zero.
                if (string.IsNullOrWhiteSpace(prop.Value_Display_Name))
                    continue;

                var propvald = 0.0f;
                // Dollar signs are stripped so currency text compares numerically: "$12.50"
                // becomes 12.5, which is below a threshold of "20".
                if (!float.TryParse(prop.Value_Display_Name.Replace("$", ""), out propvald))
                {
                    //prop is not numeric
                    continue;
                }

                if (propvald < d)
                    results.Add(prop);
            }

            // The type filter runs after the numeric test. A null typeId leaves every numeric
            // match in place.
            if (typeId.HasValue)
                results = results.FindAll(val => val.Property_Type_ID == typeId);

            return results.Any();
        }

        /// <summary>
        /// Mirrors FilterByLessThan with the comparison reversed. Equal numbers satisfy neither, so
        /// 10 against a threshold of 10 is false for both.
        /// </summary>
        private static bool FilterByGreaterThan(List<PropValueAndType> containedPropValues, short? typeId, string value)
        {
            var d = 0.0f;
            if (!float.TryParse(value, out d))
                return false;
            
            var results = new List<PropValueAndType>();
            foreach(var prop in containedPropValues)
            {
                if(string.IsNullOrWhiteSpace(prop.Value_Display_Name))
                    continue;
                var propvald = 0.0f;
                if(!float.TryParse(prop.Value_Display_Name.Replace("$", ""), out propvald))
                {
                    //prop is not numeric
                    continue;
                }
                // Strictly greater: "$15" passes against "10", but "$10" does not.
                if (propvald > d)
                    results.Add(prop);
            }

            if (typeId.HasValue)
                results = results.FindAll(val => val.Property_Type_ID == typeId);

            return results.Any();
        }

        /// <summary>
        /// Checks the given text itself, not the contained values. The text becomes a new property
        /// value of type typeId, and the data source is queried with it. Without a type there is
        /// nothing to build, so the result is false.
        /// </summary>
        private static bool FilterByExistsInDataSource(SessionBase session, short? typeId, bool isCaseSensitive, string value, short? dataSourceId)
        {
            if (typeId == null)
                return false;

            var propertyType = session.SqlDataCache.GetPropTypeById(typeId.Value);
            var property = PropValueUtility.CreateNewPropValueAndType(session, propertyType, value);

            var data = GetExternalData(dataSourceId, property);

            // A null result, which comes back when no data source id is given, and an empty row
            // set both count as not found.
            if (data != null && data.Rows.Any())
                return true;

            return false;
        }

        /// <summary>
        /// The negation of FilterByExistsInDataSource for a given type. A missing typeId still
        /// yields false here, so with no type both conditions are false.
        /// </summary>
        private static bool FilterByDoesNotExistInDataSource(SessionBase session, short? typeId, bool isCaseSensitive, string value, short? dataSourceId)
        {
            if (typeId == null)
                return false;

            var propertyType = session.SqlDataCache.GetPropTypeById(typeId.Value);
            var property = PropValueUtility.CreateNewPropValueAndType(session, propertyType, value);

            var data = GetExternalData(dataSourceId, property);

            // With no dataSourceId, GetExternalData returns null, and that makes this condition
            // true.
            if(data == null || !data.Rows.Any())
                return true;

            return false;
        }

        /// <summary>
        /// True when some value equals the address returned for userId, ignoring case, and that
        /// value has the requested type when typeId is set.
        /// </summary>
        private static bool FilterByLoggedInUsersEmailAddress(SessionBase session, List<PropValueAndType> containedValues, short? typeId, short userId)
        {
            var resultList = new List<PropValueAndType>();
            var userEmail = EmailAddress.GetLoggedInUsersEmailAddress(session, userId);

            foreach (var val in containedValues)
            {
                // Null entries and null display names are skipped, so they never match the
                // address.
                if (val == null || val.Value_Display_Name == null)
                    continue;

                // Uppercasing both sides makes the match case-insensitive, so mixed-case and
                // lower-case forms of the same address are equal.
                if (val.Value_Display_Name.ToUpper() == userEmail.ToUpper())
                    resultList.Add(val);
            }

            if (typeId != null)
                resultList = resultList.FindAll(val => val.Property_Type_ID == typeId);

            return resultList.Any();
        }

        /// <summary>
        /// Returns false as soon as any value equals the user's address, ignoring case, and true
        /// otherwise, including for an empty list. The check spans values of every type.
        /// </summary>
        private static bool FilterByNotLoggedInUsersEmailAddress(SessionBase session, List<PropValueAndType> containedValues, short? typeId, short userId)
        {
            var userEmail = EmailAddress.GetLoggedInUsersEmailAddress(session, userId);

            foreach (var val in containedValues)
            {
                if (val == null || val.Value_Display_Name == null)
                    continue;

                if (val.Value_Display_Name.ToUpper() == userEmail.ToUpper())
                    return false;
            }

            return true;
        }

        /// <summary>
        /// Queries one external data source, using a single property as the lookup input. Returns
        /// null without any service call when no data source id is given.
        /// </summary>
        private static ExternalDatasourceData GetExternalData(short? dataSourceId, PropValueAndType property)
        {
            if (dataSourceId == null)
                return null;

            // A new service and a new manager are created on each call, so nothing is reused
            // between evaluations.
            var serv = new ExternalDataSourceService();
            var source = serv.GetById(dataSourceId.Value);
            var manager = new ExternalDatasourceManager();
            // The manager takes a list, so the one property is wrapped in a ZendaRexList, which is
            // assignable to List<PropValueAndType>.
            List<PropValueAndType> propertyList = new ZendaRexList<PropValueAndType>();

            propertyList.Add(property);

            return manager.GetExternalData(source, propertyList);
        }

        /// <summary>
        /// Defined and NotDefined look only at Property_Type_ID, never at the value text. With no
        /// typeId both return false, so a type is required for either to hold.
        /// </summary>
        private static bool FilterByNotDefined(List<PropValueAndType> containedValues, short? typeId)
        {
            if (typeId == null)
                return false;

            // For typeId 5 and values of types 3 and 4, no value has the type, so the result is
            // true. An empty list also gives true.
            if (!containedValues.Exists(val => val.Property_Type_ID == typeId))
                return true;

            return false;
        }

        /// <summary>
        /// True when at least one contained value has the requested type, whatever its text.
        /// </summary>
        private static bool FilterByDefined(List<PropValueAndType> containedValues, short? typeId)
        {
            if (typeId == null)
                return false;

            if (containedValues.Exists(val => val.Property_Type_ID == typeId))
                return true;

            return false;
        }

        /// <summary>
        /// True when at least one value of the requested type does not end with value; the values
        /// do not all have to avoid it. For "report.pdf" and "notes.txt" with value ".pdf", the
        /// second entry makes the result true.
        /// </summary>
        private static bool FilterByDoesNotEndWith(List<PropValueAndType> containedValues, short? typeId, bool isCaseSensitive, string value)
        {
            var resultList = new List<PropValueAndType>();

            if (isCaseSensitive)
                resultList = containedValues.FindAll(val => val != null && val.Value_Display_Name != null && !val.Value_Display_Name.EndsWith(value));
            else
            {
                foreach (var val in containedValues)
                {
                    if (val == null || val.Value_Display_Name == null)
                        continue;

                    // Uppercasing both strings first means "FILE.PDF" counts as ending with
                    // ".pdf".
                    if (!val.Value_Display_Name.ToUpper().EndsWith(value.ToUpper()))
                        resultList.Add(val);
                }
            }

            if (typeId != null)
                resultList = resultList.FindAll(val => val.Property_Type_ID == typeId);

            return resultList.Any();
        }

        /// <summary>
        /// Same collect-then-narrow pattern: nulls are skipped in both branches, then typeId
        /// filters the matches.
        /// </summary>
        private static bool FilterByEndsWith(List<PropValueAndType> containedValues, short? typeId, bool isCaseSensitive, string value)
        {
            var resultList = new List<PropValueAndType>();

            if (isCaseSensitive)
                resultList = containedValues.FindAll(val => val != null && val.Value_Display_Name != null && val.Value_Display_Name.EndsWith(value));
            else
            {
                foreach (var val in containedValues)
                {
                    if (val == null || val.Value_Display_Name == null)
                        continue;

                    if (val.Value_Display_Name.ToUpper().EndsWith(value.ToUpper()))
                        resultList.Add(val);
                }
            }

            if (typeId != null)
                resultList = resultList.FindAll(val => val.Property_Type_ID == typeId);

            return resultList.Any();
        }

        /// <summary>
        /// As with the other negative text tests except DoesNotContain, one non-matching value of
        /// the right type is enough for true.
        /// </summary>
        private static bool FilterByDoesNotStartWith(List<PropValueAndType> containedValues, short? typeId, bool isCaseSensitive, string value)
        {
            var resultList = new List<PropValueAndType>();

            if (isCaseSensitive)
                resultList = containedValues.FindAll(val => val != null && val.Value_Display_Name != null && !val.Value_Display_Name.StartsWith(value));
            else
            {
                foreach (var val in containedValues)
                {
                    if (val == null || val.Value_Display_Name == null)
                        continue;

                    if (!val.Value_Display_Name.ToUpper().StartsWith(value.ToUpper()))
                        resultList.Add(val);
                }
            }

            if (typeId != null)
                resultList = resultList.FindAll(val => val.Property_Type_ID == typeId);

            return resultList.Any();
        }

        /// <summary>
        /// Both branches keep only non-null display names that begin with value. The uppercasing
        /// branch treats "abc" and "ABC" alike.
        /// </summary>
        private static bool FilterByStartsWith(List<PropValueAndType> containedValues, short? typeId, bool isCaseSensitive, string value)
        {
            var resultList = new List<PropValueAndType>();

            if (isCaseSensitive)
                resultList = containedValues.FindAll(val => val != null && val.Value_Display_Name != null && val.Value_Display_Name.StartsWith(value));
            else
            {
                foreach (var val in containedValues)
                {
                    if (val == null || val.Value_Display_Name == null)
                        continue;

                    if (val.Value_Display_Name.ToUpper().StartsWith(value.ToUpper()))
                        resultList.Add(val);
                }
            }

            if (typeId != null)
                resultList = resultList.FindAll(val => val.Property_Type_ID == typeId);

            return resultList.Any();
        }

        /// <summary>
        /// This test collects the values that do contain value and then inverts the result, so it
        /// is true only when no value of the requested type contains it. With "Red car" and "Blue
        /// car" and value "Red", the first entry makes the result false.
        /// </summary>
        private static bool FilterByDoesNotContain(List<PropValueAndType> containedValues, short? typeId, bool isCaseSensitive, string value)
        {
            var resultList = new List<PropValueAndType>();

            if (isCaseSensitive)
                resultList = containedValues.FindAll(val => val != null && val.Value_Display_Name != null && val.Value_Display_Name.Contains(value));
            else
            {
                foreach (var val in containedValues)
                {
                    if (val == null || val.Value_Display_Name == null)
                        continue;

                    if (val.Value_Display_Name.ToUpper().Contains(value.ToUpper()))
                        resultList.Add(val);
                }
            }

            if (typeId != null)
                resultList = resultList.FindAll(val => val.Property_Type_ID == typeId);

            // The emptiness test is inverted here, so an empty list, or one holding only nulls,
            // gives true.
            return resultList.Any() ? false : true;
        }

        /// <summary>
        /// True when some non-null display name of the requested type contains value. With typeId
        /// null, any type counts.
        /// </summary>
        private static bool FilterByContains(List<PropValueAndType> containedValues, short? typeId, bool isCaseSensitive, string value)
        {
            var resultList = new List<PropValueAndType>();

            if (isCaseSensitive)
                resultList = containedValues.FindAll(val => val != null && val.Value_Display_Name != null && val.Value_Display_Name.Contains(value));
            else
            {
                foreach (var val in containedValues)
                {
                    if (val == null || val.Value_Display_Name == null)
                        continue;

                    if (val.Value_Display_Name.ToUpper().Contains(value.ToUpper()))
                        resultList.Add(val);
                }
            }

            if (typeId != null)
            {
                resultList = resultList.FindAll(val => val.Property_Type_ID == typeId);
            }

            return resultList.Any();
        }

        /// <summary>
        /// Collects the values whose text differs from value. With "Red" and "Blue" and value
        /// "Red", the result is true because "Blue" differs. It is false only when no considered
        /// value of the type differs.
        /// </summary>
        private static bool FilterByDoesNotEqual(List<PropValueAndType> containedValues, short? typeId, bool isCaseSensitive, string value)
        {
            var resultList = new List<PropValueAndType>();

            if (isCaseSensitive)
                resultList = containedValues.FindAll(val => val.Value_Display_Name != value);
            else
            {
                foreach (var val in containedValues)
                {
                    if (val == null || val.Value_Display_Name == null)
                        continue;

                    if (val.Value_Display_Name.ToUpper() != value.ToUpper())
                        resultList.Add(val);
                }
            }

            if (typeId != null)
                resultList = resultList.FindAll(val => val.Property_Type_ID == typeId);

            return resultList.Any();
        }

        /// <summary>
        /// Also the fallback for unknown condition numbers. Matches if any value of the requested
        /// type equals value exactly or, when isCaseSensitive is false, after uppercasing both
        /// sides.
        /// </summary>
        private static bool FilterByEquals(List<PropValueAndType> containedValues, short? typeId, bool isCaseSensitive, string value)
        {
            var resultList = new List<PropValueAndType>();

            if (isCaseSensitive)
                resultList = containedValues.FindAll(val => val.Value_Display_Name == value);
            else
            {
                foreach (var val in containedValues)
                {
                    if (val == null || val.Value_Display_Name == null)
                        continue;

                    if (val.Value_Display_Name.ToUpper() == value.ToUpper())
                        resultList.Add(val);
                }
            }

            // Narrowing by type after matching discards matches of other types: "abc" stored with
            // type 2 does not satisfy a condition on type 3.
            if (typeId != null)
                resultList = resultList.FindAll(val => val.Property_Type_ID == typeId);

            return resultList.Any();
        }

        /// <summary>
        /// Evaluates the condition against the changed values, regardless of their property type.
        /// Call when filtering by value.
        /// </summary>
        public static bool FilterByValue(SessionBase session, List<PropValueAndType> changedValues, string conditionEnumId, bool isCaseSensitive, string value, short? dataSourceId, short userId)
        {
            // Passing null as typeId makes the text, numeric and email matchers skip their type
            // narrowing. Defined, NotDefined and both data-source conditions then return false.
            return ucWorkflowValueCondition.FilterByValueAndType(session, changedValues, null, conditionEnumId, isCaseSensitive, value, dataSourceId, userId);
        }
    }
}
