/*
 * Checks for application updates and takes a checkDate flag.
 */
namespace Mars.inPhoto.Core.Services
{
	public interface IUpdaterService : IService
	{
		void CheckUpdate(bool checkDate);
	}
}
