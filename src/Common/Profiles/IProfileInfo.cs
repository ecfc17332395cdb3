/*
 * Contract giving a profile's name and the kinds of settings it covers.
 */
namespace Mars.Common.Profiles
{
	public interface IProfileInfo
	{
		string Name { get; }
		SettingsType[] Types { get; }
	}
}
