// Stand-in for the ExifUtils library (not served by the registry): EXIF properties read and written
// through System.Drawing's property items.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using System.Runtime.Serialization;
using System.Text;

namespace ExifUtils
{
	internal interface IRational
	{
		byte[] ToBytes();
	}

	public struct Rational<T> : IRational where T : IConvertible
	{
		public Rational(T numerator, T denominator)
		{
			Numerator = numerator;
			Denominator = denominator;
		}

		public T Numerator { get; }
		public T Denominator { get; }

		byte[] IRational.ToBytes()
		{
			return BitConverter.GetBytes(Convert.ToUInt32(Numerator))
				.Concat(BitConverter.GetBytes(Convert.ToUInt32(Denominator))).ToArray();
		}
	}
}

namespace ExifUtils.Exif
{
	public enum ExifTag
	{
		Orientation = 0x0112,
		XResolution = 0x011A,
		YResolution = 0x011B,
		ResolutionUnit = 0x0128,
		Software = 0x0131
	}

	public enum ExifType : short
	{
		String = 2,
		UInt16 = 3,
		Rational = 5
	}

	public static class TagValues
	{
		public enum ExifTagResolutionUnit : ushort
		{
			INCHES = 2
		}

		public enum ExifTagOrientation : ushort
		{
			Normal = 1
		}
	}

	public class ExifProperty
	{
		public ExifProperty(ExifTag tag, object value)
		{
			Tag = tag;
			Value = value;
			Type = value is string ? ExifType.String : ExifType.UInt16;
		}

		public ExifTag Tag { get; }
		public object Value { get; }
		public ExifType Type { get; set; }

		internal PropertyItem ToPropertyItem()
		{
			var item = (PropertyItem)FormatterServices.GetUninitializedObject(typeof(PropertyItem));
			item.Id = (int)Tag;
			item.Type = (short)Type;
			item.Value = GetBytes();
			item.Len = item.Value.Length;
			return item;
		}

		private byte[] GetBytes()
		{
			switch (Type)
			{
				case ExifType.String:
					return Encoding.ASCII.GetBytes(Value + "\0");
				case ExifType.Rational:
					return ((IRational)Value).ToBytes();
				default:
					return BitConverter.GetBytes(Convert.ToUInt16(Value));
			}
		}
	}

	public class ExifPropertyCollection : List<ExifProperty>
	{
		public bool Contains(ExifTag tag)
		{
			return Exists(x => x.Tag == tag);
		}
	}
}

namespace ExifUtils.Exif.IO
{
	public static class ExifWriter
	{
		public static void AddExifData(Image image, ExifProperty property)
		{
			image.SetPropertyItem(property.ToPropertyItem());
		}
	}

	public static class ExifReader
	{
		public static ExifPropertyCollection GetExifData(Image image, params ExifTag[] tags)
		{
			var result = new ExifPropertyCollection();
			foreach (var item in image.PropertyItems.Where(x => tags.Contains((ExifTag)x.Id)))
				result.Add(new ExifProperty((ExifTag)item.Id, item.Value) { Type = (ExifType)item.Type });
			return result;
		}
	}
}
