/*
 * Keeps the list of UI languages that ship with the program and switches the UI culture. LoadList
 * must run before SelectedId is set. English is always first, followed by each subfolder of the
 * assembly's folder that holds a satellite resource assembly.
 */
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Threading;

namespace Mars.Common.Tools
{
	public static class Languages
	{
		private static readonly List<Language> list = new List<Language>();

		public static Language SelectedLanguage { get; private set; }

		public static string SelectedId
		{
			set
			{
				// An unknown id falls back to the first entry, English; if the list is empty,
				// list[0] throws.
				SelectedLanguage = list.Find(x => x.Id == value) ?? list[0];
				var culture = CultureInfo.GetCultureInfo(SelectedLanguage.Id);
				Thread.CurrentThread.CurrentUICulture = culture;
				// Setting the default as well makes threads started later use the same UI culture.
				CultureInfo.DefaultThreadCurrentUICulture = culture;
			}
		}

		public static void LoadList()
		{
			list.Clear();
			list.Add(new Language("en"));
			var assembly = typeof(Languages).Assembly;
			string folder = Path.GetDirectoryName(assembly.Location);
			string satellite = assembly.GetName().Name + ".resources.dll";
			foreach (string directory in Directory.GetDirectories(folder))
			{
				if (File.Exists(Path.Combine(directory, satellite)))
					list.Add(new Language(Path.GetFileName(directory)));
			}
		}

		public static Language[] GetList()
		{
			return list.ToArray();
		}

		public class Language
		{
			public Language(string id)
			{
				Id = id;
			}

			public string Id { get; private set; }

			public override string ToString()
			{
				// Shows the language in its own name, so de shows as Deutsch.
				return CultureInfo.GetCultureInfo(Id).NativeName;
			}
		}
	}
}
