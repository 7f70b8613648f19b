/*
 * Converts between enum values, member names and their DescriptionAttribute texts through
 * reflection. The lookups return a caller-supplied default instead of throwing, while the
 * description search throws when nothing matches. The list builders use
 * GetEnumDescriptionAttributeValue for each value, so a member with no description shows its name.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.ComponentModel;


namespace ZendaRex.Helper.Enums
{
    public static class Helper
    {

        public static T Get_Enum_ByName<T>(string enumName, T defaultValue) where T : struct, IConvertible
        {
            T enumValue = default(T);
            // Enum.TryParse is case-sensitive here and also accepts a numeric string, so "7"
            // parses even when no member has the value 7; null or unmatched text gives
            // defaultValue.
            if (!Enum.TryParse(enumName, out enumValue))//tryparse try to find the string on the enum values
            {
                enumValue = defaultValue;
            }
            return enumValue;
        }

        public static T Get_Enum_ByValue<T>(object enumValue, T defaultValue)
        {
            try
            {
                // IsDefined throws when enumValue is null or its type does not match the enum's
                // underlying type; the catch turns those cases, and a failed cast, into
                // defaultValue.
                if (!Enum.IsDefined(typeof(T), enumValue))
                    return defaultValue;
                else
                {
                    return (T)enumValue;
                }
            }
            catch (Exception )
            {
                return defaultValue;
            }

 
        }


        //Gets a string array of the enums
        public static string[] Convert_Enum_To_String_Array(Type type)
        {
            FieldInfo[] fields = type.GetFields();
            ArrayList list = new ArrayList();
            foreach (FieldInfo field in fields)
                list.Add(field.Name);
            // The list must hold at least one field, or RemoveAt(0) throws.
            list.RemoveAt(0);
            return (string[])list.ToArray(typeof(string));
        }

        public static List<string> ConvertEnumToDescriptionAtrributeArray(Type type)
        {
            List<string> stringValues = new List<string>();
            Array values = Enum.GetValues(type);
            // Each value is cast to int, so an enum whose underlying type is not int throws
            // InvalidCastException here.
            foreach (int val in values)
            {
                var e = (Enum)Enum.ToObject(type, val);
                stringValues.Add(GetEnumDescriptionAttributeValue(e));
            }
            return stringValues;
        }

        public static T GetEnumFromDescriptionAtrribute<T>(string description)
        {
            Type type = typeof(T);
            if (!type.IsEnum) throw new InvalidOperationException();

            foreach (var field in type.GetFields())
            {
                var attribute = Attribute.GetCustomAttribute(field,
                typeof(DescriptionAttribute)) as DescriptionAttribute;
                // A member carrying a DescriptionAttribute matches only on that text, never on its
                // name; a member without one matches on its name.
                if (attribute != null)
                {
                    if (attribute.Description == description)
                        return (T)field.GetValue(null);
                }
                else
                {
                    if (field.Name == description)
                        return (T)field.GetValue(null);
                }
            }

            throw new ArgumentException("Not found.", "description");
        }

        public static List<string> ConvertEnumsToDescriptionAtrributeArray(List<Enum> enums)
        {
            List<string> stringValues = new List<string>();
            foreach (var val in enums)
            {
                stringValues.Add(GetEnumDescriptionAttributeValue(val));
            }
            return stringValues;
        }

        public static string GetEnumDescriptionAttributeValue(this Enum enumerationValue)
        {
            Type type = enumerationValue.GetType();

            if (!type.IsEnum) throw new ArgumentException("EnumerationValue must be of Enum type", "enumerationValue");

            //Tries to find a DescriptionAttribute for a potential friendly name
            //for the enum
            MemberInfo[] memberInfo = type.GetMember(enumerationValue.ToString());
            // A combined flags value has a ToString such as "A, B" that names no single member, so
            // GetMember finds nothing and that text is returned unchanged.
            if (memberInfo.Length > 0)
            {
                object[] attrs = memberInfo[0].GetCustomAttributes(typeof(DescriptionAttribute), false);

                if (attrs.Length > 0)
                {
                    //Pull out the description value
                    return ((DescriptionAttribute)attrs[0]).Description;
                }
            }
            //If we have no description attribute, just return the ToString of the enum
            return enumerationValue.ToString();
        }




    }


}
