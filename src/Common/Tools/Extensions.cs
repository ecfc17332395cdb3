/*
 * Small extension helpers for sequences, float formatting and colour alpha.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace Mars.Common.Tools
{
	public static class Extensions
	{
		public static void ForEach<T>(this IEnumerable<T> items, Action<T> action)
		{
			foreach (var item in items)
				action(item);
		}

		public static object[] ToObjectArray<T>(this IEnumerable<T> items)
		{
			return items.Cast<object>().ToArray();
		}

		public static string Format(this float value, int precision)
		{
			// Fixed-point text with the given number of decimals in the current culture, so
			// 3.14159f with precision 2 gives 3.14.
			return value.ToString("F" + precision);
		}

		public static Color SetAlpha(this Color color, double alpha)
		{
			// Alpha from 0 to 1 maps to 0 to 255, so 0.5 gives 128; a value that maps outside that
			// range makes FromArgb throw.
			return Color.FromArgb((int)Math.Round(alpha * 255), color);
		}
	}
}
