using System;
using System.Collections.Generic;
using System.Globalization;
using LitJson;

/// <summary>
/// Typed reads of a LitJson value. A number converts to the type asked (a double asked as int
/// rounds to the nearest), a number sent as text is parsed, true/false read as 1/0. A JSON null
/// gives null, 0 or false, and anything but an array gives an empty list.
/// </summary>
public static class JsonDataExtension
{
	public static string ValueAsString(this JsonData data)
	{
		if (data == null)
		{
			return null;
		}
		if (data.IsString)
		{
			return (string)data;
		}
		if (data.IsObject || data.IsArray)
		{
			return data.ToJson();
		}
		if (data.IsDouble)
		{
			return ((double)data).ToString(CultureInfo.InvariantCulture);
		}
		return data.ToString();
	}

	public static double ValueAsDouble(this JsonData data)
	{
		if (data == null)
		{
			return 0.0;
		}
		if (data.IsDouble)
		{
			return (double)data;
		}
		if (data.IsInt)
		{
			return (int)data;
		}
		if (data.IsLong)
		{
			return (long)data;
		}
		if (data.IsBoolean)
		{
			return (bool)data ? 1.0 : 0.0;
		}
		double d;
		if (data.IsString && double.TryParse((string)data, NumberStyles.Float, CultureInfo.InvariantCulture, out d))
		{
			return d;
		}
		return 0.0;
	}

	public static int ValueAsInt(this JsonData data)
	{
		if (data != null && data.IsInt)
		{
			return (int)data;
		}
		if (data != null && data.IsLong)
		{
			return (int)(long)data;
		}
		return (int)Math.Round(ValueAsDouble(data));
	}

	public static bool ValueAsBoolean(this JsonData data)
	{
		if (data == null)
		{
			return false;
		}
		if (data.IsBoolean)
		{
			return (bool)data;
		}
		if (data.IsString)
		{
			string text = ((string)data).Trim();
			return text.Equals("true", StringComparison.OrdinalIgnoreCase) || ValueAsDouble(data) != 0.0;
		}
		return ValueAsDouble(data) != 0.0;
	}

	public static IList<JsonData> ValueAsArray(this JsonData data)
	{
		List<JsonData> list = new List<JsonData>();
		if (data != null && data.IsArray)
		{
			for (int i = 0; i < data.Count; i++)
			{
				list.Add(data[i]);
			}
		}
		return list;
	}
}
