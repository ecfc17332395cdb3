/*
 * Keeps the collection of option pages that callers can add to or filter, and shows them in an
 * OptionsForm ordered by Index.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Mars.inPhoto.Core.Options
{
    internal class OptionsService : IOptionsService, IService
    {
        private readonly List<Common.Options.IOptionPage> pages;

        public OptionsService(IEnumerable<Common.Options.IOptionPage> pages)
        {
            this.pages = new List<Common.Options.IOptionPage>(pages);
        }

        #region Implementation of IOptionsService

        public Common.Options.IOptionPage[] Pages
        {
            get
            {
                // Sorts the stored list in place by ascending Index on each read, e.g. 0 before
                // 20; pages with equal Index have no guaranteed order.
                pages.Sort((x, y) => x.Index - y.Index);
                return pages.ToArray();
            }
        }

        public void IncludePage(Common.Options.IOptionPage page)
        {
            pages.Add(page);
        }

        public void ExcludePages(Predicate<Common.Options.IOptionPage> predicate)
        {
            pages.RemoveAll(predicate);
        }

        public void OnlyPages(Predicate<Common.Options.IOptionPage> predicate)
        {
            pages.RemoveAll(page => !predicate(page));
        }

        public bool Show()
        {
            // Disposing the form detaches the page controls, so the same page objects can be shown
            // again; true means the user accepted with OK.
            using (var frm = new OptionsForm(Pages))
            {
                return frm.ShowDialog() == System.Windows.Forms.DialogResult.OK;
            }
        }

        #endregion
    }
}
