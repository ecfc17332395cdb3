/*
 * Adds a live-view tool submenu to the measurements overlay, but only in capture mode. The submenu
 * holds two checked items, None and Line, which exclude each other and choose the annotation tool
 * passed to the annotations controller. The inherited menu reaches the main menu only through
 * MainMenuItems, with a separator and the submenu appended. MenuItems itself yields nothing.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Mars.Common;
using Mars.inPhoto.Core.Overlay.Annotations;
using Mars.inPhoto.Core.Overlay.Rulers;
using Mars.inPhoto.Core.Profiles;
using Mars.inPhoto.Core.UI;
using Mars.inPhoto.Core.Properties;

namespace Mars.inPhoto.Core.Overlay
{
	internal class MainMeasurementsOverlayController : MeasurementsOverlayController
	{
		private readonly MenuItemAdapter miLiveViewTool;
		private readonly MenuItemAdapter miNoneAnnotationTool;
		private readonly MenuItemAdapter miLineAnnotationTool;

		public MainMeasurementsOverlayController(Func<Rectangle> getBounds, Lazy<IProfilesService> profilesService)
			: base(new PreviewAnnotationsController(), new MainMeasurementSettings(), profilesService)
		{
			// Outside capture mode the three menu fields stay null. The converter is not set and
			// the completion handler is not attached, so AnnotationCompleted never runs.
			if (!AppInfo.IsCapture)
				return;

			miNoneAnnotationTool = new MenuItemAdapter(
				Resources.Main_NoneTool,
				onClick: (s, e) => SelectNone());
			miLineAnnotationTool =
				new MenuItemAdapter(
					Resources.Main_LineTool,
					onClick: (s, e) => SelectLine());

			miLiveViewTool = new MenuItemAdapter(Resources.Main_LiveViewTool);
			miLiveViewTool.Items.Add(miNoneAnnotationTool);
			miLiveViewTool.Items.Add(miLineAnnotationTool);

			// The controller starts with no tool selected. This happens before the converter and
			// the completion handler are wired.
			SelectNone();

			AnnotationsController.Converter = new Converter(() => Calibration, getBounds);
			AnnotationsController.AnnotationCompleted += AnnotationCompleted;
		}

		/// <summary>
		/// While Line is checked, each completed annotation selects the line tool again with a new
		/// factory. While None is checked, nothing happens.
		/// </summary>
		private void AnnotationCompleted()
		{
			if (miLineAnnotationTool.Checked)
			{
				SelectLine();
			}
		}

		private void SelectNone()
		{
			miNoneAnnotationTool.Checked = true;
			miLineAnnotationTool.Checked = false;
			SelectTool(null);
		}

		private void SelectLine()
		{
			miNoneAnnotationTool.Checked = false;
			miLineAnnotationTool.Checked = true;
			SelectTool(() => new LineAnnotation());
		}
		
		/// <summary>
		/// Yields nothing, so the inherited items do not appear where this controller is used
		/// through IOverlayController. MainMenuItems exposes them instead.
		/// </summary>
		public override IEnumerable<MenuItemAdapter> MenuItems
		{
			get
			{
				yield break;
			}
		}

		public IEnumerable<MenuItemAdapter> MainMenuItems
		{
			get
			{
				if (AppInfo.IsCapture)
				{
					foreach (var menuItem in base.MenuItems)
					{
						yield return menuItem;
					}

					yield return new MenuItemSeparator();
					yield return miLiveViewTool;
				}
			}
		}

		/// <summary>
		/// A null factory means no annotation tool. A factory creates a new annotation each time
		/// the controller calls it.
		/// </summary>
		private void SelectTool(Func<Annotation> tool)
		{
			AnnotationsController.SelectAnnotationTool(tool);
		}
	}
}
