/*
 * Takes a file name, converts the file and returns a file name.
 */
namespace Mars.inPhoto.Core.Processing
{
	public interface IImageFormatConverter
	{		
		string Convert(string fileName);
	}
}
