/*
 * Enum helpers that read a value's Description attribute, list an enum type as int/description
 * pairs, and parse text or objects into enum values by name or number.
 */
using System ;
using System . Collections ;
using System . Collections . Generic ;
using System . ComponentModel ;
using System . Reflection ;
namespace SPED . PrototipoCriador . Uteis
{
    public class UtilitarioSPED
    {
        public static string EnumDescription(Enum e)
        {
            Type enumType = e.GetType();
            DescriptionAttribute[] atts = new DescriptionAttribute[0];
            // Undefined values, such as combined flags or out-of-range casts, skip the attribute
            // lookup and fall back to ToString.
            if (Enum.IsDefined(enumType, e))
            {
                FieldInfo field = enumType.GetField(e.ToString());
                atts =
                (DescriptionAttribute[])field.
                GetCustomAttributes(typeof(DescriptionAttribute), false);
            }
            // A Description attribute whose text is null yields "Nulo".
            return atts.Length == 0 ? e.ToString() : atts[0].Description ?? "Nulo";
        }

        public static IList EnumList(Type t)
        {
            ArrayList items = new ArrayList() ;
            if (t != null)
            {
                Array v = Enum.GetValues(t);
                foreach (Enum f in v)
                {
                    // Convert.ToInt32 throws OverflowException for a member whose value lies
                    // outside int range.
                    items.Add(new KeyValuePair<int, string>(Convert.ToInt32(f), EnumDescription(f)));
                }
            }
            // A null type gives an empty list rather than an exception.
            return items;
        }
        public static T ConvertTo<T>(object value)
            where T : struct, IConvertible
        {
            // The struct and IConvertible constraints alone let non-enum types through, so this
            // check happens at run time.
            if (!typeof(T).IsEnum)
                throw new ArgumentException("Destination type is not enum");
            else
                return (T)Enum.Parse(typeof(T), value.ToString());
        }


        public static T ToEnum<T>(string value, T defaultValue)
        {
            if (string.IsNullOrEmpty(value))
            {
                return defaultValue;
            }
            else
            {
                // Unlike ConvertTo, T is not checked, so a non-enum T or an unknown name throws
                // from Enum.Parse.
                return (T)Enum.Parse(typeof(T), value);
            }
        }

    }
}
