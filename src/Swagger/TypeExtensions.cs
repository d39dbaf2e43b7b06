/*
 * Type helpers for OpenAPI schemas: spotting a nullable enum, and mapping a type to an OpenAPI
 * type name and integer format.
 */
using System;

namespace Peltafen.Compliance.Web.Swagger
{
    public static class TypeExtensions
    {
        public static bool IsNullableEnum(this Type type)
        {
            // A plain enum or a non-nullable type makes GetUnderlyingType return null, so ?. and
            // == true give false; int? also gives false, since int is not an enum.
            return Nullable.GetUnderlyingType(type)?.IsEnum == true;
        }

        /// <summary>
        /// "integer" for the integral types (the underlying types of enums), else "string".
        /// </summary>
        public static string ToOpenApiType(this Type type)
        {
            // For an enum type, GetTypeCode returns its underlying type's code, so the enum maps
            // the same way as its underlying integer; char and bool fall to "string".
            switch (Type.GetTypeCode(type))
            {
                case TypeCode.SByte:
                case TypeCode.Byte:
                case TypeCode.Int16:
                case TypeCode.UInt16:
                case TypeCode.Int32:
                case TypeCode.UInt32:
                case TypeCode.Int64:
                case TypeCode.UInt64:
                    return "integer";
                default:
                    return "string";
            }
        }

        public static string ToOpenApiFormat(this Type type)
        {
            // Only long and ulong give "int64"; every other type gives "int32", strings and bytes
            // included.
            return type == typeof(long) || type == typeof(ulong) ? "int64" : "int32";
        }
    }
}
