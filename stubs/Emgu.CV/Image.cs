// Stand-in for Emgu.CV (not served by the registry): the few image operations that the exposure control
// uses, done on managed pixel arrays. Lightness is (max + min) / 2 of the BGR channels.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using Emgu.CV.Structure;

namespace Emgu.CV
{
	public interface IColor
	{
		byte[] ToChannels(byte b, byte g, byte r);
		byte[] Channels { get; }
	}

	public class Image<TColor, TDepth> : IDisposable where TColor : struct, IColor
	{
		private readonly int width;
		private readonly int height;
		private readonly int channels;
		/// <summary>
		/// Pixels are held as bytes whatever TDepth is in this stub, unlike Emgu.CV, where the
		/// depth type sets the type of each element.
		/// </summary>
		private readonly byte[] pixels;

		public Image(Bitmap bitmap)
			: this(bitmap.Width, bitmap.Height, default(TColor).ToChannels(0, 0, 0).Length)
		{
			var data = bitmap.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.ReadOnly, PixelFormat.Format24bppRgb);
			var row = new byte[width * 3];
			for (int y = 0; y < height; y++)
			{
				Marshal.Copy(data.Scan0 + y * data.Stride, row, 0, row.Length);
				for (int x = 0; x < width; x++)
					default(TColor).ToChannels(row[x * 3], row[x * 3 + 1], row[x * 3 + 2]).CopyTo(pixels, (y * width + x) * channels);
			}
			bitmap.UnlockBits(data);
		}

		private Image(int width, int height, int channels)
		{
			this.width = width;
			this.height = height;
			this.channels = channels;
			pixels = new byte[width * height * channels];
		}

		public Image<Gray, TDepth> this[int channel]
		{
			get { return Map(i => pixels[i * channels + channel]); }
		}

		public Image<Gray, TDepth> ThresholdBinary(Gray threshold, Gray maxValue)
		{
			return Map(i => pixels[i] > threshold.Intensity ? (byte)maxValue.Intensity : (byte)0);
		}

		public Image<Gray, TDepth> ThresholdBinaryInv(Gray threshold, Gray maxValue)
		{
			return Map(i => pixels[i] > threshold.Intensity ? (byte)0 : (byte)maxValue.Intensity);
		}

		public void SetValue(TColor color, Image<Gray, byte> mask)
		{
			for (int i = 0; i < width * height; i++)
			{
				if (mask.pixels[i] != 0)
					color.Channels.CopyTo(pixels, i * channels);
			}
		}

		public Bitmap Bitmap
		{
			get
			{
				var bitmap = new Bitmap(width, height, PixelFormat.Format24bppRgb);
				var data = bitmap.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.WriteOnly, PixelFormat.Format24bppRgb);
				var row = new byte[width * 3];
				for (int y = 0; y < height; y++)
				{
					for (int x = 0; x < width * 3; x++)
						row[x] = pixels[(y * width + x / 3) * channels + (channels == 1 ? 0 : x % 3)];
					Marshal.Copy(row, 0, data.Scan0 + y * data.Stride, row.Length);
				}
				bitmap.UnlockBits(data);
				return bitmap;
			}
		}

		/// <summary>The pixels are managed arrays here, so there is no native buffer to free.</summary>
		public void Dispose()
		{
		}

		private Image<Gray, TDepth> Map(Func<int, byte> value)
		{
			var result = new Image<Gray, TDepth>(width, height, 1);
			for (int i = 0; i < width * height; i++)
				result.pixels[i] = value(i);
			return result;
		}
	}
}

namespace Emgu.CV.Structure
{
	public struct Gray : IColor
	{
		public Gray(double intensity)
		{
			Intensity = intensity;
		}

		public double Intensity { get; }

		public byte[] Channels
		{
			get { return new[] { (byte)Intensity }; }
		}

		public byte[] ToChannels(byte b, byte g, byte r)
		{
			return new[] { (byte)((b * 114 + g * 587 + r * 299) / 1000) };
		}
	}

	public struct Bgr : IColor
	{
		public Bgr(Color color)
		{
			Channels = new[] { color.B, color.G, color.R };
		}

		public byte[] Channels { get; }

		public byte[] ToChannels(byte b, byte g, byte r)
		{
			return new[] { b, g, r };
		}
	}

	public struct Hls : IColor
	{
		public byte[] Channels
		{
			// Setting an HLS colour on an image throws in this stub, unlike Emgu.CV, whose
			// SetValue accepts any colour type.
			get { throw new NotSupportedException("An HLS colour is not set on an image here."); }
		}

		public byte[] ToChannels(byte b, byte g, byte r)
		{
			int max = Math.Max(b, Math.Max(g, r));
			int min = Math.Min(b, Math.Min(g, r));
			int lightness = (max + min) / 2;
			int delta = max - min;
			double hue = delta == 0 ? 0
				: max == r ? 60.0 * (g - b) / delta
				: max == g ? 60.0 * (b - r) / delta + 120
				: 60.0 * (r - g) / delta + 240;
			int saturation = delta == 0 ? 0 : 255 * delta / (lightness < 128 ? max + min : 510 - max - min);
			return new[] { (byte)((hue + 360) % 360 / 2), (byte)lightness, (byte)saturation };
		}
	}
}
