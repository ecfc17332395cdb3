/*
 * Service that lets a camera be selected.
 */
using Mars.inPhoto.Core.Services;

namespace Mars.inPhoto.Core
{
    public interface ICameraSelector : IService
    {
        void SelectCamera();
    }
}
