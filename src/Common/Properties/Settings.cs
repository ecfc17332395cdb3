using System.Configuration;
using Mars.Common.Updates;

namespace Mars.Common.Properties
{
	public sealed class Settings : ApplicationSettingsBase
	{
		public static Settings Default { get; } = (Settings)Synchronized(new Settings());

		[UserScopedSetting]
		[DefaultSettingValue("Weekly")]
		public UpdatePeriod UpdatePeriod
		{
			get { return (UpdatePeriod)this["UpdatePeriod"]; }
			set { this["UpdatePeriod"] = value; }
		}

		public override void Save()
		{
			// Mono writes a setting that still holds its default as an empty value: set it first.
			UpdatePeriod = UpdatePeriod;
			base.Save();
		}
	}
}
