/*
 * Kinds of settings a profile can hold, application and measurements.
 */
namespace Mars.Common.Profiles
{
	public enum SettingsType
	{
		Application,
		Measurements
	}
}
