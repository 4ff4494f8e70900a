/*
 * Converts a Foundation object to a .NET value by testing its runtime type in a fixed order:
 * strings, dates, decimal numbers, numbers by the requested target type, then pointers and
 * geometry values. Anything unmatched is returned unchanged.
 */
using System;
using System.Globalization;
using System.Drawing;
using MonoMac.ObjCRuntime;
using MonoMac.Foundation;
using MonoMac.AppKit;
using MonoMac.WebKit;

namespace SimpleSerpScraper
{
    public static class NSObjectExtensions
    {
        public static object ToObject(this NSObject nsO, Type targetType)
        {
            if (nsO is NSString) return nsO.ToString();

            if (nsO is NSDate)
            {
                NSDate x = (NSDate)nsO;
                return DateTime.SpecifyKind((DateTime)x, DateTimeKind.Unspecified);
            }

            // NSDecimalNumber is tested before NSNumber, its base class, so decimals go through an
            // invariant-culture parse instead of reaching the numeric switch.
            if (nsO is NSDecimalNumber)
            {
                return decimal.Parse(nsO.ToString(), CultureInfo.InvariantCulture);
            }

            if (nsO is NSNumber)
            {
                NSNumber x = (NSNumber)nsO;

                // targetType picks the accessor. For example, an NSNumber holding 10 with
                // typeof(int) returns the Int32 10. A type code not listed falls through to the
                // NSValue check, because NSNumber is also an NSValue, and otherwise returns the
                // object itself.
                switch (Type.GetTypeCode(targetType))
                {
                    case TypeCode.Boolean: return x.BoolValue;
                    case TypeCode.Char: return Convert.ToChar(x.ByteValue);
                    case TypeCode.SByte: return x.SByteValue;
                    case TypeCode.Byte: return x.ByteValue;
                    case TypeCode.Int16: return x.Int16Value;
                    case TypeCode.UInt16: return x.UInt16Value;
                    case TypeCode.Int32: return x.Int32Value;
                    case TypeCode.UInt32: return x.UInt32Value;
                    case TypeCode.Int64: return x.Int64Value;
                    case TypeCode.UInt64: return x.UInt64Value;
                    case TypeCode.Single: return x.FloatValue;
                    case TypeCode.Double: return x.DoubleValue;
                }
            }

            if (nsO is NSValue)
            {
                NSValue x = (NSValue)nsO;

                if (targetType == typeof(IntPtr)) return x.PointerValue;
                else if (targetType == typeof(SizeF)) return x.SizeFValue;
                else if (targetType == typeof(RectangleF)) return x.RectangleFValue;
                else if (targetType == typeof(PointF)) return x.PointFValue;
            }

            return nsO;
        }
    }
}
