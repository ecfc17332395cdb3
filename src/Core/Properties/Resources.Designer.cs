using System.Globalization;
using System.Resources;

namespace Mars.inPhoto.Core.Properties
{
	internal static class Resources
	{
		internal static ResourceManager ResourceManager { get; } =
			new ResourceManager("Mars.inPhoto.Core.Properties.Resources", typeof(Resources).Assembly);

		internal static CultureInfo Culture { get; set; }

		internal static string CalibrationManagerForm_CalibrationDeleteCaption => ResourceManager.GetString("CalibrationManagerForm_CalibrationDeleteCaption", Culture);
		internal static string CalibrationManagerForm_CalibrationDeleteText => ResourceManager.GetString("CalibrationManagerForm_CalibrationDeleteText", Culture);
		internal static string CalibrationManagerForm_EnterNewName => ResourceManager.GetString("CalibrationManagerForm_EnterNewName", Culture);
		internal static string CalibrationManagerForm_RenameCalibration => ResourceManager.GetString("CalibrationManagerForm_RenameCalibration", Culture);
		internal static string ClipboardCaptureDestination_PasteOriginalImage => ResourceManager.GetString("ClipboardCaptureDestination_PasteOriginalImage", Culture);
		internal static string Common_CannotDeleteFileError => ResourceManager.GetString("Common_CannotDeleteFileError", Culture);
		internal static string CrossHair_Circle => ResourceManager.GetString("CrossHair_Circle", Culture);
		internal static string CrossHair_Full => ResourceManager.GetString("CrossHair_Full", Culture);
		internal static string CrossHair_Small => ResourceManager.GetString("CrossHair_Small", Culture);
		internal static string DemoText => ResourceManager.GetString("DemoText", Culture);
		internal static string ImageSizeLimitTooLow => ResourceManager.GetString("ImageSizeLimitTooLow", Culture);
		internal static string LoadFileError => ResourceManager.GetString("LoadFileError", Culture);
		internal static string Main_LineTool => ResourceManager.GetString("Main_LineTool", Culture);
		internal static string Main_LiveViewTool => ResourceManager.GetString("Main_LiveViewTool", Culture);
		internal static string Main_NoneTool => ResourceManager.GetString("Main_NoneTool", Culture);
		internal static string Main_SetCrossHair => ResourceManager.GetString("Main_SetCrossHair", Culture);
		internal static string Main_SetGrid => ResourceManager.GetString("Main_SetGrid", Culture);
		internal static string Measurements_CalibrationManager => ResourceManager.GetString("Measurements_CalibrationManager", Culture);
		internal static string Measurements_NewCalibration => ResourceManager.GetString("Measurements_NewCalibration", Culture);
		internal static string Measurements_NewCalibrationHint => ResourceManager.GetString("Measurements_NewCalibrationHint", Culture);
		internal static string Measurements_SetCalibration => ResourceManager.GetString("Measurements_SetCalibration", Culture);
		internal static string Measurements_SetRuler => ResourceManager.GetString("Measurements_SetRuler", Culture);
		internal static string Measurements_SetScaleBar => ResourceManager.GetString("Measurements_SetScaleBar", Culture);
		internal static string NoneOverlay => ResourceManager.GetString("NoneOverlay", Culture);
		internal static string Options_InvalidFolder => ResourceManager.GetString("Options_InvalidFolder", Culture);
		internal static string Options_InvalidPrefix => ResourceManager.GetString("Options_InvalidPrefix", Culture);
		internal static string Options_LanguageSelected => ResourceManager.GetString("Options_LanguageSelected", Culture);
		internal static string Options_ResetDefault => ResourceManager.GetString("Options_ResetDefault", Culture);
		internal static string Ruler_Edges => ResourceManager.GetString("Ruler_Edges", Culture);
		internal static string Ruler_Grid => ResourceManager.GetString("Ruler_Grid", Culture);
		internal static string ScaleBar_BottomLeft => ResourceManager.GetString("ScaleBar_BottomLeft", Culture);
		internal static string ScaleBar_BottomRight => ResourceManager.GetString("ScaleBar_BottomRight", Culture);
	}
}
