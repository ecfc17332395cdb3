/*
 * Shared service for named settings profiles. It creates profiles from settings types and can
 * apply, update, rename, delete, copy and reset them, and it lists the profiles, reports the
 * current one and gives each one's info.
 */
using Mars.Common.Profiles;
using Mars.inPhoto.Core.Services;

namespace Mars.inPhoto.Core.Profiles
{
	[ServiceMeta(Shared = true)]
	public interface IProfilesService : IService
	{
	    void Create(string name, SettingsType[] types);

		void Apply(string name);
		void Update(string name);

		string[] Profiles { get; }
		string CurrentProfile { get; }

		void ResetCurrentProfile();

		IProfileInfo ProfileInfo(string name);

		void Rename(string oldName, string newName);
		void Delete(string name);
		void Copy(string src, string dst);
	}
}
