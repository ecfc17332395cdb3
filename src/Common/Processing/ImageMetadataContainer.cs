/*
 * Carries image property tags from one file to another: LoadTags reads them from a source, and
 * RestoreTags writes them into a JPEG or TIFF target.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;

namespace Mars.Common.Processing
{
	public class ImageMetadataContainer
	{
		private static readonly ImageFormat[] formatsWithTags = { ImageFormat.Jpeg, ImageFormat.Tiff };
		private PropertyItem[] items = new PropertyItem[0];

		public void LoadTags(string fileName)
		{
			using (var image = Image.FromFile(fileName))
				items = image.PropertyItems;
		}

		public void RestoreTags(string newFileName, string oldFileName)
		{
			string tempFileName = newFileName + ".tags";
			using (var image = Image.FromFile(newFileName))
			{
				// Nothing is written when no tags were loaded or the target format cannot hold
				// them.
				if (items.Length == 0 || !formatsWithTags.Contains(image.RawFormat))
					return;
				foreach (var item in items)
					image.SetPropertyItem(item);
				// The open image locks its file, so it saves to a side file that replaces the
				// original only after disposal.
				image.Save(tempFileName, image.RawFormat);
			}
			File.Delete(newFileName);
			File.Move(tempFileName, newFileName);
		}
	}
}
