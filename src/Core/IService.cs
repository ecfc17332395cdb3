/*
 * Marker interface by which InphotoModule finds service classes to register.
 */
namespace Mars.inPhoto.Core
{
	public interface IService
	{
	}
}
