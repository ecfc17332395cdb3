/*
 * Saves chosen groups of the application settings to named XML files in a folder under the data
 * directory, and reads them back. Create writes a profile element whose types attribute lists the
 * chosen groups and whose setting children hold the values as invariant text. Apply turns that
 * text back into typed values through Settings.Parse, stores them and records the profile as
 * current. Update rewrites a profile from the present settings, keeping the groups that
 * ProfileInfo reads. Rename and Delete keep the current-profile setting in step with the files.
 */
using System;
using System.ComponentModel;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Mars.Common;
using Mars.Common.Profiles;
using Mars.inPhoto.Core.Properties;

namespace Mars.inPhoto.Core.Profiles
{
	public class ProfilesService : IProfilesService
	{
		/// <summary>
		/// Each profile is one file named after the profile plus this extension, so a profile's
		/// name is its file name.
		/// </summary>
		private const string Extension = ".profile";
		// The running counter of the image names is not a choice that a profile holds.
		private static readonly string[] notInProfiles = { "Profile", "ImageCounter" };
		/// <summary>
		/// Settings listed here form the Measurements group in TypeOf; every other setting forms
		/// the Application group.
		/// </summary>
		private static readonly string[] measurementSettings =
			{ "Calibrations", "CalibrationIndex", "Ruler", "RulerColor", "ScaleBar", "ScaleBarColor" };

		public void Create(string name, SettingsType[] types)
		{
			// Takes every declared setting, except the two excluded ones, whose group was chosen,
			// and writes each value as invariant text through its type converter.
			var settings = Settings.Default.Properties.Cast<SettingsProperty>()
				.Where(p => !notInProfiles.Contains(p.Name) && types.Contains(TypeOf(p.Name)))
				.Select(p => new XElement("setting", new XAttribute("name", p.Name),
					TypeDescriptor.GetConverter(p.PropertyType).ConvertToInvariantString(Settings.Default[p.Name])));
			// Save overwrites any file of the same name. The types attribute holds the group names
			// joined by commas, for example "Application,Measurements".
			new XElement("profile", new XAttribute("types", string.Join(",", types)), settings).Save(FileOf(name));
		}

		public void Apply(string name)
		{
			// Only settings present in the file change; all others keep their values.
			foreach (var setting in XElement.Load(FileOf(name)).Elements("setting"))
			{
				var settingName = (string)setting.Attribute("name");
				Settings.Default[settingName] = Settings.Default.Parse(settingName, setting.Value);
			}
			// Profile is recorded and saved only after every value has loaded. If a value fails
			// partway, the earlier values are changed in memory but not saved, and Profile stays
			// unchanged.
			Settings.Default.Profile = name;
			Settings.Default.Save();
		}

		public void Update(string name)
		{
			// Keeps the profile's groups but takes the values from the current settings.
			Create(name, ProfileInfo(name).Types);
		}

		public string[] Profiles
		{
			// Returns names without the extension, so "Lab.profile" gives "Lab". Folder creates
			// the directory if it is missing, so a fresh install gives an empty array.
			get { return Directory.GetFiles(Folder, "*" + Extension).Select(Path.GetFileNameWithoutExtension).ToArray(); }
		}

		public string CurrentProfile
		{
			get { return Settings.Default.Profile; }
		}

		public void ResetCurrentProfile()
		{
			Settings.Default.Profile = string.Empty;
			Settings.Default.Save();
		}

		public IProfileInfo ProfileInfo(string name)
		{
			// Reverses the join in Create. Empty entries are dropped, so "" gives no groups, and a
			// name that is not in SettingsType makes Enum.Parse throw.
			var types = ((string)XElement.Load(FileOf(name)).Attribute("types"))
				.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries)
				.Select(type => (SettingsType)Enum.Parse(typeof(SettingsType), type))
				.ToArray();
			return new Info(name, types);
		}

		public void Rename(string oldName, string newName)
		{
			// File.Move throws if a file with the new name already exists, and it does so before
			// the current-profile setting is touched.
			File.Move(FileOf(oldName), FileOf(newName));
			if (CurrentProfile == oldName)
			{
				Settings.Default.Profile = newName;
				Settings.Default.Save();
			}
		}

		public void Delete(string name)
		{
			File.Delete(FileOf(name));
			if (CurrentProfile == name)
				ResetCurrentProfile();
		}

		public void Copy(string src, string dst)
		{
			// Copies only the file; the current profile stays as it is. An existing destination
			// makes File.Copy throw.
			File.Copy(FileOf(src), FileOf(dst));
		}

		private static SettingsType TypeOf(string setting)
		{
			// With this split, a profile created with only the Measurements group holds just the
			// six listed settings.
			return measurementSettings.Contains(setting) ? SettingsType.Measurements : SettingsType.Application;
		}

		private static string Folder
		{
			// Creates the folder if it is missing, on every access, so listing and saving work on
			// an empty data directory.
			get { return Directory.CreateDirectory(Path.Combine(AppInfo.DataDir, "Profiles")).FullName; }
		}

		private static string FileOf(string name)
		{
			return Path.Combine(Folder, name + Extension);
		}

		private class Info : IProfileInfo
		{
			public Info(string name, SettingsType[] types)
			{
				Name = name;
				Types = types;
			}

			public string Name { get; private set; }
			public SettingsType[] Types { get; private set; }
		}
	}
}
