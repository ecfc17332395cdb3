/*
 * Service that shows the About information.
 */
namespace Mars.inPhoto.Core.Services
{
	public interface IAboutService : IService
	{
		void Show();
	}
}
