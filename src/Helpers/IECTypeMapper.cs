/*
 * Translates between CLR types and IEC elementary type names in both directions, using fixed
 * if/else and switch tables. GetIECTypeInfo matches by exact Type equality and GetCLRType by the
 * upper-cased name, so the two tables mirror each other. The exception is that GetCLRType also
 * accepts "BYTE" for byte, while byte itself maps back to "USINT". Unknown inputs give an empty
 * string in one direction and null in the other.
 */
using System;

namespace Mx80HARTGatewayGUI.Helpers
{
    public static class IECTypeMapper
    {
        /// <summary>
        /// Gets the IEC string representing the elementry data type.
        /// </summary>
        /// <param name="dataType">The CLS data type</param>
        /// <returns>String representing the IEC type</returns>
        public static string GetIECTypeInfo(Type dataType)
        {
            // Stays empty when no branch matches, so callers get "" rather than null for an
            // unlisted type; typeof(decimal) or a null argument both return "".
            string iecTypeInfo = string.Empty;

            // Comparisons are exact identity checks on Type, so a type derived from one of the
            // listed types does not match.
            if (dataType == typeof(bool))
            {
                iecTypeInfo = "BOOL";
            }
            else if (dataType == typeof(sbyte))
            {
                iecTypeInfo = "SINT";
            }
            else if (dataType == typeof(short))
            {
                iecTypeInfo = "INT";
            }
            else if (dataType == typeof(int))
            {
                iecTypeInfo = "DINT";
            }
            else if (dataType == typeof(long))
            {
                iecTypeInfo = "LINT";
            }
            else if (dataType == typeof(byte))
            {
                iecTypeInfo = "USINT";
            }
            else if (dataType == typeof(ushort))
            {
                iecTypeInfo = "UINT";
            }
            else if (dataType == typeof(uint))
            {
                iecTypeInfo = "UDINT";
            }
            else if (dataType == typeof(ulong))
            {
                iecTypeInfo = "ULINT";
            }
            else if (dataType == typeof(float))
            {
                iecTypeInfo = "REAL";
            }
            else if (dataType == typeof(double))
            {
                iecTypeInfo = "LREAL";
            }
            else if (dataType == typeof(IECWordDataType))
            {
                // WORD, DWORD, STRUCT and ENUM have no CLR primitive counterpart, so they map to
                // dedicated IEC data types instead.
                iecTypeInfo = "WORD";
            }
            else if (dataType == typeof(IECDwordDataType))
            {
                iecTypeInfo = "DWORD";
            }
            else if (dataType == typeof(IECStructDataType))
            {
                iecTypeInfo = "STRUCT";
            }
            else if (dataType == typeof(IECEnumDataType))
            {
                iecTypeInfo = "ENUM";
            }
            else if (dataType == typeof(string))
            {
                iecTypeInfo = "STRING";
            }

            return iecTypeInfo;
        }

        /// <summary>
        /// Gets the CLR type for the corresponding IEC data type
        /// </summary>
        /// <param name="iecType">string representing the IEC type.Eg: BOOL, DINT</param>
        /// <returns>CLR type. If no matching CLR type is found, null is returned</returns>
        public static Type GetCLRType(string iecType)
        {
            // Upper-casing with the invariant culture makes the lookup case-insensitive regardless
            // of the current culture, so "dint" and "Dint" both give typeof(int); a null iecType
            // throws NullReferenceException here.
            string key = iecType.ToUpperInvariant();
            Type returnType = null;

            switch (key)
            {
                case "BOOL":
                    returnType = typeof(bool);
                    break;
                case "SINT":
                    returnType = typeof(sbyte);
                    break;
                case "INT":
                    returnType = typeof(short);
                    break;
                case "DINT":
                    returnType = typeof(int);
                    break;
                case "LINT":
                    returnType = typeof(long);
                    break;
                case "USINT":
                    returnType = typeof(byte);
                    break;
                case "UINT":
                    returnType = typeof(ushort);
                    break;
                case "UDINT":
                    returnType = typeof(uint);
                    break;
                case "ULINT":
                    returnType = typeof(ulong);
                    break;
                case "REAL":
                    returnType = typeof(float);
                    break;
                case "LREAL":
                    returnType = typeof(double);
                    break;
                // BYTE is an extra alias sharing typeof(byte) with USINT, so converting back with
                // GetIECTypeInfo yields "USINT", not "BYTE".
                case "BYTE":
                    returnType = typeof(byte);
                    break;
                case "WORD":
                    returnType = typeof(IECWordDataType);
                    break;
                case "DWORD":
                    returnType = typeof(IECDwordDataType);
                    break;
                case "STRUCT":
                    returnType = typeof(IECStructDataType);
                    break;
                case "ENUM":
                    returnType = typeof(IECEnumDataType);
                    break;
                case "STRING":
                    returnType = typeof(string);
                    break;
                // Names outside this table, such as "TIME" or an empty string, fall through to
                // null, which callers must check.
                default:
                    returnType = null;
                    break;
            }

            return returnType;
        }
    }
}
