/*
 * Guards administrator actions with the password setting, and exposes locked mode and lock-on-exit
 * both as settings and as observable streams. RequestAdminRights passes at once when no password
 * is set, and otherwise asks through the messaging service. Every change is saved immediately and
 * then pushed to subscribers.
 */
using System;
using System.Reactive.Subjects;
using Mars.inPhoto.Core.Properties;

namespace Mars.inPhoto.Core.Services
{
	public class AuthorizationService : IAuthorizationService
	{
		private readonly IMessagingService messaging;
		/// <summary>
		/// BehaviorSubject replays its latest value, so a new subscriber first gets the state read
		/// from settings at construction.
		/// </summary>
		private readonly BehaviorSubject<bool> lockedModeChanged = new BehaviorSubject<bool>(Settings.Default.LockedMode);
		private readonly BehaviorSubject<bool> lockOnExitChanged = new BehaviorSubject<bool>(Settings.Default.LockOnExit);

		public AuthorizationService(IMessagingService messaging)
		{
			this.messaging = messaging;
		}

		public bool RequestAdminRights()
		{
			if (string.IsNullOrEmpty(Settings.Default.Password))
				return true;
			// A cancelled dialog, or one that cannot open because no form exists, gives Nothing,
			// and that counts as refusal.
			return messaging.InputDialog("Password", "Enter the administrator password:")
				.Match(password => password == Settings.Default.Password, () => false);
		}

		public bool LockedMode
		{
			get { return Settings.Default.LockedMode; }
			set
			{
				Settings.Default.LockedMode = value;
				Settings.Default.Save();
				lockedModeChanged.OnNext(value);
			}
		}

		public IObservable<bool> LockedModeChanged
		{
			get { return lockedModeChanged; }
		}

		public void ChangePassword()
		{
			if (!RequestAdminRights())
				return;
			// A cancelled dialog leaves the password unchanged. An empty entry is saved as is and
			// removes the password check.
			messaging.InputDialog("Password", "Enter the new administrator password:").Do(password =>
			{
				Settings.Default.Password = password;
				Settings.Default.Save();
			});
		}

		public void ToggleLockedMode()
		{
			// Turning locked mode on needs no password; only turning it off asks for one.
			if (!LockedMode || RequestAdminRights())
				LockedMode = !LockedMode;
		}

		public bool LockOnExit
		{
			get { return Settings.Default.LockOnExit; }
		}

		public IObservable<bool> LockOnExitChanged
		{
			get { return lockOnExitChanged; }
		}

		public void ToggleLockOnExit()
		{
			if (!RequestAdminRights())
				return;
			Settings.Default.LockOnExit = !LockOnExit;
			Settings.Default.Save();
			lockOnExitChanged.OnNext(LockOnExit);
		}

		public void HandleApplicationExit()
		{
			// Only ever turns locked mode on; it never clears it.
			if (LockOnExit)
				LockedMode = true;
		}
	}
}
