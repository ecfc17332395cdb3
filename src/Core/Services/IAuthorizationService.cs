/*
 * Shared settings-protection service. It handles admin-rights requests and password changes, keeps
 * a locked mode and a lock-on-exit flag that each publish their changes as an observable, and
 * handles application exit.
 */
using System;

namespace Mars.inPhoto.Core.Services
{
    [ServiceMeta(Shared = true)]
    public interface IAuthorizationService : IService
    {
        // settings protection
        bool RequestAdminRights();

        bool LockedMode { get; set; }
        IObservable<bool> LockedModeChanged { get; }
        void ChangePassword();
        void ToggleLockedMode();

        bool LockOnExit { get; }
        IObservable<bool> LockOnExitChanged { get; }
        void ToggleLockOnExit();

        void HandleApplicationExit();
    }
}
