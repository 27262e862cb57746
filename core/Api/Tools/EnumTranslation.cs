using System;
using System.Collections.Generic;
using System.Linq;

using Taldetec.Api.Common;
using Taldetec.Api.Common.Attributes;
using Taldetec.Api.Data;
using Taldetec.Api.Logging;
using Taldetec.Api.Extensions;

namespace Taldetec.Api.Tools
{
    /// <summary>
    /// Translation of enum values to strings.
    /// </summary>
    public static class EnumTranslation
    {
        #region Fields

        private static readonly ILogger _log;

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the value divider.
        /// Example: TestEnum def = 1 (res1) | 2 (res2) | 4 (res3); 
        /// ValueDivider by default is " | "
        /// Flag attributes translation of TestEnum == 7 will return string "res1 | res2 | res3"
        /// </summary>
        /// <value>
        /// Value divider default is " | "
        /// </value>
        public static string ValueDivider { get; set; }

        #endregion

        #region Constructors

        /// <summary>
        /// Runs once before first use, so every Translate call sees a logger and the default
        /// divider " | " unless a caller has set ValueDivider.
        /// </summary>
        static EnumTranslation()
        {
            _log = LoggerFactory.Inst.GetLogger(typeof(EnumTranslation));

            ValueDivider = " | ";
        }
        #endregion

        #region Methods

        /// <summary>
        /// Translate enum value to text
        /// </summary>
        /// <param name="enumVal_">Enum value to translate</param>
        /// <returns>String value of input enum attributed with Common.Attributes.TranslateEnum,
        /// if enum not attributed then returned Enum.ToString()</returns>
        public static string Translate(Enum enumVal_)
        {
            Type enumType = enumVal_.GetType();
            Type enumUnderlyingType = Enum.GetUnderlyingType(enumType);
            // The boxed underlying value is converted to int, whatever its underlying type.
            int val = Convert.ToInt32(Convert.ChangeType(enumVal_, enumUnderlyingType));
            Enum currenteEnumVal;
            if (!val.GetEnumValue(out currenteEnumVal, enumType, null))
            {
                enumType = enumUnderlyingType;
                enumType = enumVal_.GetType();
            }
            // The value goes out as ulong, so a negative member value wraps. For example, -1
            // becomes 18446744073709551615.
            return Translate((ulong)val, enumType);
        }

        /// <summary>
        /// Translate enum value (generic). Enum type is inferred from input parameter.
        /// </summary>
        /// <typeparam name="TEnum">The type of enum</typeparam>
        /// <param name="enumVal_">Value to translate.</param>
        /// <returns></returns>
        /// <exception cref="System.ArgumentException">TEnum must be of type System.Enum</exception>
        public static string Translate<TEnum>(TEnum enumVal_)
            where TEnum : struct, IConvertible
        {
            Type enumType = enumVal_.GetType();
            if (!enumType.IsEnum)
            {
                throw new ArgumentException("TEnum must be of type System.Enum");
            }
            return Translate(((object)enumVal_).ToEnumValue(enumType, null));
        }

        /// <summary>
        /// Gets an enum values of Type.
        /// </summary>
        /// <param name="enumType_">Type of enum.</param>
        /// <param name="enumValues_">Values of enum members of Type.</param>
        private static void GetEnumValues(Type enumType_, out List<Enum> enumValues_)
        {
            // Public static fields of an enum are exactly its members. The instance field holding
            // the value is left out.
            System.Reflection.FieldInfo[] fieldInfo = enumType_
                .GetFields(System.Reflection.BindingFlags.Static
                | System.Reflection.BindingFlags.Public
                | System.Reflection.BindingFlags.GetField);
            enumValues_ = new List<Enum>();
            foreach (System.Reflection.FieldInfo fi in fieldInfo)
            {
                enumValues_.Add((Enum)fi.GetValue(null));
            }
        }

        /// <summary>
        /// Gets an enum member names of specified Type.
        /// </summary>
        /// <param name="enumType_">Type of enum.</param>
        /// <param name="names_">Names of enum members of Type.</param>
        private static void GetEnumNames(Type enumType_, out List<string> names_)
        {
            System.Reflection.FieldInfo[] fieldInfo = enumType_
                .GetFields(System.Reflection.BindingFlags.Static
                | System.Reflection.BindingFlags.Public
                | System.Reflection.BindingFlags.GetField);
            names_ = new List<string>();
            foreach (System.Reflection.FieldInfo fi in fieldInfo)
            {
                names_.Add(fi.Name);
            }
        }

        /// <summary>
        /// Translate enum value to text
        /// </summary>
        /// <param name="enumIntVal_">Intrger vaut of enum to translate</param>
        /// <param name="enumType_">Type of enum to translate</param>
        /// <returns>String value of input enum attributed with Common.Attributes.TranslateEnum
        /// or result of "Enum.ToString()" method</returns>
        public static string Translate(ulong enumIntVal_, Type enumType_)
        {
            // Only attributes declared on the enum type itself are read, because inheritance is
            // false. If several TranslateEnumAttribute instances appear, the last one seen wins.
            bool flagsAttr = false;
            TranslateEnumAttribute trAttr = null;
            foreach (var at in enumType_.GetCustomAttributes(false))
            {
                if (at is TranslateEnumAttribute)
                {
                    trAttr = at as TranslateEnumAttribute;
                }
                if (at is FlagsAttribute)
                {
                    flagsAttr = true;
                }
            }

            // Stays empty, and is returned as such, when no member matches or the underlying type
            // is unsupported.
            string retVal = string.Empty;
            List<Enum> listEnumNames;

            GetEnumValues(enumType_, out listEnumNames);
            if (listEnumNames != null && listEnumNames.Count > 0)
            {
                Type UnderlyingEnumType = Enum.GetUnderlyingType(listEnumNames[0].GetType());
                object underlyingEnumIntVal = Convert.ChangeType(Enum.ToObject(enumType_, enumIntVal_), UnderlyingEnumType);

                if (flagsAttr)
                {
                    if(Enum.IsDefined(enumType_, Enum.ToObject(enumType_, 0)))
                    {
                        object objectVal = Enum.ToObject(enumType_, 0);
                        if (objectVal.Equals(enumIntVal_))
                        {
                            if (trAttr != null)
                            {
                                retVal += trAttr.Translate(0);
                            }
                            else
                            {
                                retVal += objectVal.ToString();
                            }
                        }
                    }

                    // Bitwise decomposition runs only when the zero-member step produced nothing.
                    if (retVal.Length == 0)
                    {
                        // Flags decomposition handles only int and byte enums. Any other
                        // underlying type only logs a warning and returns an empty string.
                        if (UnderlyingEnumType == typeof(int) || UnderlyingEnumType == typeof(byte))
                        {
                            List<string> names;
                            GetEnumNames(enumType_, out names);
                            foreach (string name in names)
                            {
                                object fieldVal = Enum.Parse(enumType_, name);
                                int fieldIntVal = Convert.ToInt32(fieldVal);
                                int fieldEnumIntVal = fieldIntVal;
                                int enumInt = (int)enumIntVal_;
                                // A member is included when all its bits are set in the value. A
                                // zero member is included only for a zero value. For example,
                                // value 6 with members A = 1, B = 2 and C = 4 gives "B | C", or
                                // their translations. Combined members are listed only when all
                                // their bits are set.
                                if ((fieldEnumIntVal != 0 && (enumInt & fieldEnumIntVal) == fieldEnumIntVal) || (enumInt == 0 && fieldEnumIntVal == 0))
                                {
                                    if (retVal.Length > 0)
                                    {
                                        retVal += ValueDivider;
                                    }

                                    if (trAttr != null)
                                    {
                                        retVal += trAttr.Translate((ulong)Convert.ToInt64(fieldIntVal));
                                    }
                                    else
                                    {
                                        // Without a TranslateEnumAttribute, the member name is
                                        // written, as Enum.ToString() does.
                                        retVal += name;
                                    }
                                }
                            }
                        }
                        else
                        {
                            _log.WarnFormat("EnumTranslation.Translate: Unsupported UnderlyingType '{0}'", UnderlyingEnumType.Name);
                        }
                    }
                }
                else
                {
                    // For non-flags enums the first member with an equal value wins, so among
                    // aliases the one found first is used.
                    foreach (Enum enumVal in listEnumNames)
                    {
                        object objEnumVal = Convert.ChangeType(enumVal, UnderlyingEnumType);
                        if (underlyingEnumIntVal.Equals(objEnumVal))
                        {
                            if (trAttr != null)
                            {
                                // The value is converted to long before widening, so any
                                // underlying type reaches the attribute here.
                                retVal = trAttr.Translate((ulong)Convert.ToInt64(underlyingEnumIntVal));
                            }
                            else
                            {
                                retVal = enumVal.ToString();
                            }
                            break;
                        }
                    }
                }
            }

            return retVal;
        }

        #endregion
    }
}
