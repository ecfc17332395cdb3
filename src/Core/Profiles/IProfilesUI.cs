/*
 * User-interface entry points for creating, managing, selecting and updating profiles.
 */
using System.Drawing;

using Mars.inPhoto.Core.Services;

namespace Mars.inPhoto.Core.Profiles
{
	public interface IProfilesUI : IService
	{
		void NewProfile();
		void ShowManager();		
		void ShowSelectProfileMenu(Point location);
		void ShowUpdateProfile();
	}
}
