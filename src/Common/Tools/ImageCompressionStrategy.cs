/*
 * Supplies JPEG encoder settings for saving an image. The constant strategy keeps a fixed
 * compression, while the adaptive one raises it until the encoded size fits a limit. Execute must
 * run before EncoderParams is read, because Execute may change the Compression that EncoderParams
 * uses.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;

namespace Mars.Common.Tools
{
	public interface IImageCompressionStrategy
	{
		void Execute(Image image);
		ImageCodecInfo Encoder { get; }
		EncoderParameters EncoderParams { get; }
	}

	public class ConstImageCompressionStrategy : IImageCompressionStrategy
	{
		public ConstImageCompressionStrategy(int compression)
		{
			Compression = compression;
		}

		protected int Compression { get; set; }

		public ImageCodecInfo Encoder
		{
			// Picks the JPEG codec from the installed encoders; First throws if there is none.
			get { return ImageCodecInfo.GetImageEncoders().First(x => x.FormatID == ImageFormat.Jpeg.Guid); }
		}

		public EncoderParameters EncoderParams
		{
			get
			{
				var parameters = new EncoderParameters(1);
				// Quality is 100 minus the compression, so a compression of 20 gives quality 80.
				parameters.Param[0] = new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, 100L - Compression);
				return parameters;
			}
		}

		public virtual void Execute(Image image)
		{
		}
	}

	public class AdaptiveImageCompressionStrategy : ConstImageCompressionStrategy
	{
		private readonly int maxCompression;
		private readonly long sizeLimitBytes;

		public AdaptiveImageCompressionStrategy(int maxCompression, int compression, long sizeLimitBytes)
			: base(compression)
		{
			this.maxCompression = maxCompression;
			this.sizeLimitBytes = sizeLimitBytes;
		}

		public override void Execute(Image image)
		{
			// Tries each compression from the current value upward and keeps the first that fits;
			// starting at 10, it tries 11, 12 and so on until the size is small enough.
			for (; Compression <= maxCompression; Compression++)
			{
				using (var stream = new MemoryStream())
				{
					image.Save(stream, Encoder, EncoderParams);
					if (stream.Length <= sizeLimitBytes)
						return;
				}
			}
			// Reached only when even maxCompression encodes above the limit, which leaves
			// Compression at maxCompression + 1.
			throw new ArgumentOutOfRangeException("sizeLimitBytes", sizeLimitBytes,
				"The image does not fit the size limit at the maximum compression.");
		}
	}
}
