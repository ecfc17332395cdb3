/*
 * Shows the background-correction options and calls the given action to apply the settings.
 */
using System;

namespace Mars.inPhoto.Core.Processors
{
    public interface IBackgroundCorrectionOptions : IService
    {
        void Show(Action applySettings);
    }
}
