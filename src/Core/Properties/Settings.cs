/*
 * Holds the typed user-scoped settings stored through the .NET application settings system,
 * reached through one shared Default instance. Each property reads and writes the base indexer
 * under its own name and casts the result to its type. Each default is text that the type's
 * converter turns into that type. Parse and DefaultOf do the same conversion by name, and
 * ProfilesService uses Parse to read profile values back. Save is overridden so that every value
 * is written out.
 */
using System.ComponentModel;
using System.Configuration;
using System.Drawing;
using Mars.inPhoto.Core.Processors;
using Mars.inPhoto.Core.Profiles;

namespace Mars.inPhoto.Core.Properties
{
	internal sealed class Settings : ApplicationSettingsBase
	{
		/// <summary>
		/// One shared instance serves all callers; Synchronized marks it for synchronized access by
		/// the base class.
		/// </summary>
		public static Settings Default { get; } = (Settings)Synchronized(new Settings());

		public override void Save()
		{
			// Mono writes a setting that still holds its default as an empty value: set each one first.
			foreach (SettingsProperty property in Properties)
				this[property.Name] = this[property.Name];
			// Profiles, authorization and external tools all save through this override, so each
			// of those saves writes every setting, not only the one that changed.
			base.Save();
		}

		public object DefaultOf(string name)
		{
			// Converts the declared default text, so the result has the property's type: "-1" for
			// CalibrationIndex becomes the int -1, and "Yellow" for RulerColor becomes a Color.
			return Parse(name, (string)Properties[name].DefaultValue);
		}

		/// <summary>The value of the setting written as text, as the settings file and the profiles hold it.</summary>
		public object Parse(string name, string text)
		{
			// Uses the invariant culture, matching ConvertToInvariantString in
			// ProfilesService.Create. A float such as 5.5 is therefore written and read with a
			// point, whatever the user's locale. A name that is not a declared setting has no
			// property entry to convert with.
			return TypeDescriptor.GetConverter(Properties[name].PropertyType).ConvertFromInvariantString(text);
		}

		[UserScopedSetting, DefaultSettingValue("False")]
		public bool AskBeforeSave { get { return (bool)this["AskBeforeSave"]; } set { this["AskBeforeSave"] = value; } }

		[UserScopedSetting, DefaultSettingValue("True")]
		public bool CloseOnCapture { get { return (bool)this["CloseOnCapture"]; } set { this["CloseOnCapture"] = value; } }

		[UserScopedSetting, DefaultSettingValue("2")]
		public int DestinationFormat { get { return (int)this["DestinationFormat"]; } set { this["DestinationFormat"] = value; } }

		[UserScopedSetting, DefaultSettingValue("False")]
		public bool FlattenDate { get { return (bool)this["FlattenDate"]; } set { this["FlattenDate"] = value; } }

		[UserScopedSetting, DefaultSettingValue("True")]
		public bool HideToTray { get { return (bool)this["HideToTray"]; } set { this["HideToTray"] = value; } }

		[UserScopedSetting, DefaultSettingValue("10")]
		public int ImageCompression { get { return (int)this["ImageCompression"]; } set { this["ImageCompression"] = value; } }

		/// <summary>
		/// ProfilesService keeps this out of profiles, so applying a profile leaves the running
		/// count where it was.
		/// </summary>
		[UserScopedSetting, DefaultSettingValue("1")]
		public int ImageCounter { get { return (int)this["ImageCounter"]; } set { this["ImageCounter"] = value; } }

		[UserScopedSetting, DefaultSettingValue("")]
		public string ImageFolder { get { return (string)this["ImageFolder"]; } set { this["ImageFolder"] = value; } }

		[UserScopedSetting, DefaultSettingValue("Image")]
		public string ImagePrefix { get { return (string)this["ImagePrefix"]; } set { this["ImagePrefix"] = value; } }

		[UserScopedSetting, DefaultSettingValue("IDImageProcessing")]
		public string ImageProcessingType { get { return (string)this["ImageProcessingType"]; } set { this["ImageProcessingType"] = value; } }

		[UserScopedSetting, DefaultSettingValue("300")]
		public int ImageResolution { get { return (int)this["ImageResolution"]; } set { this["ImageResolution"] = value; } }

		[UserScopedSetting, DefaultSettingValue("500")]
		public int ImageSizeLimit { get { return (int)this["ImageSizeLimit"]; } set { this["ImageSizeLimit"] = value; } }

		[UserScopedSetting, DefaultSettingValue("")]
		public string Language { get { return (string)this["Language"]; } set { this["Language"] = value; } }

		[UserScopedSetting, DefaultSettingValue("False")]
		public bool LimitImageSize { get { return (bool)this["LimitImageSize"]; } set { this["LimitImageSize"] = value; } }

		[UserScopedSetting, DefaultSettingValue("90")]
		public int MaxImageCompression { get { return (int)this["MaxImageCompression"]; } set { this["MaxImageCompression"] = value; } }

		[UserScopedSetting, DefaultSettingValue("False")]
		public bool OverwriteExistingImage { get { return (bool)this["OverwriteExistingImage"]; } set { this["OverwriteExistingImage"] = value; } }

		/// <summary>
		/// Name of the profile last applied, or empty when none is current. Rename updates it along
		/// with the file, Delete clears it, and it is never written into a profile file.
		/// </summary>
		[UserScopedSetting, DefaultSettingValue("")]
		public string Profile { get { return (string)this["Profile"]; } set { this["Profile"] = value; } }

		/// <summary>
		/// An enum stored by member name; the default text must name a member of
		/// ResultImageSavingOption, or conversion fails.
		/// </summary>
		[UserScopedSetting, DefaultSettingValue("OriginalImageOnly")]
		public ResultImageSavingOption ResultImageSavingOption { get { return (ResultImageSavingOption)this["ResultImageSavingOption"]; } set { this["ResultImageSavingOption"] = value; } }

		[UserScopedSetting, DefaultSettingValue("False")]
		public bool SeparateYear { get { return (bool)this["SeparateYear"]; } set { this["SeparateYear"] = value; } }

		[UserScopedSetting, DefaultSettingValue("False")]
		public bool SeparateMonth { get { return (bool)this["SeparateMonth"]; } set { this["SeparateMonth"] = value; } }

		[UserScopedSetting, DefaultSettingValue("False")]
		public bool SeparateDay { get { return (bool)this["SeparateDay"]; } set { this["SeparateDay"] = value; } }

		[UserScopedSetting, DefaultSettingValue("False")]
		public bool SetImageResolution { get { return (bool)this["SetImageResolution"]; } set { this["SetImageResolution"] = value; } }

		[UserScopedSetting, DefaultSettingValue("True")]
		public bool ShowCameraSettingsButton { get { return (bool)this["ShowCameraSettingsButton"]; } set { this["ShowCameraSettingsButton"] = value; } }

		[UserScopedSetting, DefaultSettingValue("True")]
		public bool ShowCaptureToClipboardButton { get { return (bool)this["ShowCaptureToClipboardButton"]; } set { this["ShowCaptureToClipboardButton"] = value; } }

		[UserScopedSetting, DefaultSettingValue("True")]
		public bool ShowCaptureToFileButton { get { return (bool)this["ShowCaptureToFileButton"]; } set { this["ShowCaptureToFileButton"] = value; } }

		[UserScopedSetting, DefaultSettingValue("True")]
		public bool ShowCaptureToTwainButton { get { return (bool)this["ShowCaptureToTwainButton"]; } set { this["ShowCaptureToTwainButton"] = value; } }

		[UserScopedSetting, DefaultSettingValue("True")]
		public bool ShowCloseButton { get { return (bool)this["ShowCloseButton"]; } set { this["ShowCloseButton"] = value; } }

		[UserScopedSetting, DefaultSettingValue("True")]
		public bool ShowProfileButton { get { return (bool)this["ShowProfileButton"]; } set { this["ShowProfileButton"] = value; } }

		[UserScopedSetting, DefaultSettingValue("True")]
		public bool ShowUpdateAeAfButton { get { return (bool)this["ShowUpdateAeAfButton"]; } set { this["ShowUpdateAeAfButton"] = value; } }

		[UserScopedSetting, DefaultSettingValue("False")]
		public bool TouchscreenInterface { get { return (bool)this["TouchscreenInterface"]; } set { this["TouchscreenInterface"] = value; } }

		[UserScopedSetting, DefaultSettingValue("True")]
		public bool UseImageCounter { get { return (bool)this["UseImageCounter"]; } set { this["UseImageCounter"] = value; } }

		[UserScopedSetting, DefaultSettingValue("False")]
		public bool UseWindows10Theme { get { return (bool)this["UseWindows10Theme"]; } set { this["UseWindows10Theme"] = value; } }

		/// <summary>
		/// The getter's cast needs the stored object to be a float, which the converter for the
		/// declared type provides.
		/// </summary>
		[UserScopedSetting, DefaultSettingValue("5")]
		public float ZebraMinLightness { get { return (float)this["ZebraMinLightness"]; } set { this["ZebraMinLightness"] = value; } }

		[UserScopedSetting, DefaultSettingValue("250")]
		public float ZebraMaxLightness { get { return (float)this["ZebraMaxLightness"]; } set { this["ZebraMaxLightness"] = value; } }

		/// <summary>
		/// Colors are stored as text that the color converter reads, such as the name "Blue" here.
		/// </summary>
		[UserScopedSetting, DefaultSettingValue("Blue")]
		public Color ZebraUnderExpositionColor { get { return (Color)this["ZebraUnderExpositionColor"]; } set { this["ZebraUnderExpositionColor"] = value; } }

		[UserScopedSetting, DefaultSettingValue("Red")]
		public Color ZebraOverExpositionColor { get { return (Color)this["ZebraOverExpositionColor"]; } set { this["ZebraOverExpositionColor"] = value; } }

		[UserScopedSetting, DefaultSettingValue("False")]
		public bool EnableImageProcessing { get { return (bool)this["EnableImageProcessing"]; } set { this["EnableImageProcessing"] = value; } }

		[UserScopedSetting, DefaultSettingValue("0")]
		public int ProcessingWindowMode { get { return (int)this["ProcessingWindowMode"]; } set { this["ProcessingWindowMode"] = value; } }

		[UserScopedSetting, DefaultSettingValue("False")]
		public bool EnableFaceDetection { get { return (bool)this["EnableFaceDetection"]; } set { this["EnableFaceDetection"] = value; } }

		[UserScopedSetting, DefaultSettingValue("True")]
		public bool ShowFaceFrame { get { return (bool)this["ShowFaceFrame"]; } set { this["ShowFaceFrame"] = value; } }

		/// <summary>
		/// Stored by enum member name, like the other enum settings.
		/// </summary>
		[UserScopedSetting, DefaultSettingValue("None")]
		public Rotation Rotation { get { return (Rotation)this["Rotation"]; } set { this["Rotation"] = value; } }

		[UserScopedSetting, DefaultSettingValue("48151")]
		public int MessengerPort { get { return (int)this["MessengerPort"]; } set { this["MessengerPort"] = value; } }

		[UserScopedSetting, DefaultSettingValue("48152")]
		public int TwainPort { get { return (int)this["TwainPort"]; } set { this["TwainPort"] = value; } }

		/// <summary>
		/// JSON text of the tool list, read and written by ExternalToolsService; the default "[]"
		/// deserializes to an empty list.
		/// </summary>
		[UserScopedSetting, DefaultSettingValue("[]")]
		public string ExternalTools { get { return (string)this["ExternalTools"]; } set { this["ExternalTools"] = value; } }

		/// <summary>
		/// AuthorizationService reads this once at construction to seed its LockedModeChanged
		/// stream.
		/// </summary>
		[UserScopedSetting, DefaultSettingValue("False")]
		public bool LockedMode { get { return (bool)this["LockedMode"]; } set { this["LockedMode"] = value; } }

		/// <summary>
		/// AuthorizationService compares this directly with the typed text. The empty default makes
		/// RequestAdminRights grant access without asking.
		/// </summary>
		[UserScopedSetting, DefaultSettingValue("")]
		public string Password { get { return (string)this["Password"]; } set { this["Password"] = value; } }

		/// <summary>
		/// Read once at construction by AuthorizationService for LockOnExitChanged, and toggled
		/// there only after the password check.
		/// </summary>
		[UserScopedSetting, DefaultSettingValue("False")]
		public bool LockOnExit { get { return (bool)this["LockOnExit"]; } set { this["LockOnExit"] = value; } }

		[UserScopedSetting, DefaultSettingValue("0")]
		public int Grid { get { return (int)this["Grid"]; } set { this["Grid"] = value; } }

		[UserScopedSetting, DefaultSettingValue("LightGray")]
		public Color GridColor { get { return (Color)this["GridColor"]; } set { this["GridColor"] = value; } }

		[UserScopedSetting, DefaultSettingValue("0")]
		public int CrossHair { get { return (int)this["CrossHair"]; } set { this["CrossHair"] = value; } }

		[UserScopedSetting, DefaultSettingValue("Red")]
		public Color CrossHairColor { get { return (Color)this["CrossHairColor"]; } set { this["CrossHairColor"] = value; } }

		/// <summary>
		/// First of the six measurement settings that ProfilesService files under
		/// SettingsType.Measurements, along with CalibrationIndex, Ruler, RulerColor, ScaleBar and
		/// ScaleBarColor.
		/// </summary>
		[UserScopedSetting, DefaultSettingValue("[]")]
		public string Calibrations { get { return (string)this["Calibrations"]; } set { this["Calibrations"] = value; } }

		[UserScopedSetting, DefaultSettingValue("-1")]
		public int CalibrationIndex { get { return (int)this["CalibrationIndex"]; } set { this["CalibrationIndex"] = value; } }

		[UserScopedSetting, DefaultSettingValue("0")]
		public int Ruler { get { return (int)this["Ruler"]; } set { this["Ruler"] = value; } }

		[UserScopedSetting, DefaultSettingValue("Yellow")]
		public Color RulerColor { get { return (Color)this["RulerColor"]; } set { this["RulerColor"] = value; } }

		[UserScopedSetting, DefaultSettingValue("0")]
		public int ScaleBar { get { return (int)this["ScaleBar"]; } set { this["ScaleBar"] = value; } }

		[UserScopedSetting, DefaultSettingValue("Yellow")]
		public Color ScaleBarColor { get { return (Color)this["ScaleBarColor"]; } set { this["ScaleBarColor"] = value; } }
	}
}
