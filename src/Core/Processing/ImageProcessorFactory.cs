/*
 * Picks the image processing service whose Name matches the ImageProcessingType setting, falling
 * back to the service named by DefaultAlgorithm.
 */
using System.Collections.Generic;
using System.Linq;
using Mars.Common.Processing;
using Mars.inPhoto.Core.Properties;

namespace Mars.inPhoto.Core.Processing
{
    public class ImageProcessorFactory
    {
        private const string DefaultAlgorithm = "IDImageProcessing";
        private readonly IEnumerable<IImageProcessorService> services;

        public ImageProcessorFactory(IEnumerable<IImageProcessorService> services)
        {
            this.services = services;
        }

        public IImageProcessorService Create()
        {
            // Single throws when no service carries the default name, or when more than one does.
            var processor = services.FirstOrDefault(x => x.Name == Settings.Default.ImageProcessingType) ??
                            services.Single(x => x.Name == DefaultAlgorithm);
            return processor;
        }

    }
}
