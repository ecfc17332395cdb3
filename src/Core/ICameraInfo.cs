/*
 * Identifies a camera by its name and ID.
 */
namespace Mars.inPhoto.Core
{
	public interface ICameraInfo
	{
		string Name { get; }
		string ID { get; }
	}
}
