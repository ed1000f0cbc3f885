using System;
using System.Collections;
using System.Globalization;

/// <summary>
/// Typed reads from a Hashtable. The tables hold CSV cells (int, float or string, see
/// Utils.readCSV), socket reply fields (int, uint, long, ulong, double, bool, string, objects)
/// and values the code puts in. A stored number converts to the number type asked (a float asked
/// as int rounds to the nearest), a number kept as text is parsed, an enum is read from its number
/// or its name. A missing key, a null value or one that can't be read as T gives defaultValue.
/// </summary>
public static class HashtableExtension
{
	public static T valueForKey<T>(this Hashtable hash, object key, T defaultValue = default(T))
	{
		if (hash == null || key == null || !hash.ContainsKey(key))
		{
			return defaultValue;
		}
		object value = hash[key];
		if (value == null)
		{
			return defaultValue;
		}
		if (value is T)
		{
			return (T)value;
		}

		Type type = Nullable.GetUnderlyingType(typeof(T)) ?? typeof(T);
		try
		{
			if (type.IsEnum)
			{
				if (value is string)
				{
					return (T)Enum.Parse(type, (string)value, true);
				}
				return (T)Enum.ToObject(type, Convert.ToInt64(value, CultureInfo.InvariantCulture));
			}
			if (value is IConvertible && typeof(IConvertible).IsAssignableFrom(type))
			{
				// Text holding a number: "12" is read as 12, "2.5" as 2.5, before the conversion.
				string text = value as string;
				if (text != null && type != typeof(string) && type != typeof(bool) && type != typeof(char))
				{
					long l;
					double d;
					if (long.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out l))
					{
						value = l;
					}
					else if (double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out d))
					{
						value = d;
					}
				}
				// A float cell asked as double keeps its written digits: 2.6f gives 2.6, not 2.5999999.
				if (value is float && type == typeof(double))
				{
					value = (double)(decimal)(float)value;
				}
				return (T)Convert.ChangeType(value, type, CultureInfo.InvariantCulture);
			}
		}
		catch (FormatException)
		{
		}
		catch (InvalidCastException)
		{
		}
		catch (OverflowException)
		{
		}
		catch (ArgumentException)
		{
		}
		return defaultValue;
	}
}
