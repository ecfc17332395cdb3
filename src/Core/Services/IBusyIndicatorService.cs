/*
 * Shared busy indicator hosted in a parent control. Each Show call, for a message or for a form,
 * returns an IDisposable handle.
 */
using System;
using System.Windows.Forms;

namespace Mars.inPhoto.Core.Services
{
    [ServiceMeta(Shared = true)]
    public interface IBusyIndicatorService : IService
    {
        void SetParent(Control parent);

        IDisposable Show(string message);
        IDisposable Show(Form form);
    }
}
