/*
 * Splits on separator and converts each part, so "1,2" with ',' as int gives {1, 2}.
 */
using System;
using System.Linq;

public class ConvertTool
{
	public static T[] StringToAnyTypeArray<T>(string value, char separator)
	{
		return value.Split(separator).Select(part => (T)Convert.ChangeType(part, typeof(T))).ToArray();
	}
}
