/*
 * Supplies a full file name through an out parameter and returns a success flag.
 */
namespace Mars.inPhoto.Core.Processing
{
	public interface IFileNameProvider
	{
		bool GetFileName(out string fullFileName);
	}
}
