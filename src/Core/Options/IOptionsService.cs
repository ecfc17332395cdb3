/*
 * Assembles the options dialog from included pages, filters them by predicate and shows it,
 * returning a bool.
 */
using System;

using Mars.Common.Options;

namespace Mars.inPhoto.Core.Options
{
	public interface IOptionsService : IService
	{
		void IncludePage(IOptionPage page);
		void ExcludePages(Predicate<IOptionPage> predicate);
		void OnlyPages(Predicate<IOptionPage> predicate);
		bool Show();
	}
}
