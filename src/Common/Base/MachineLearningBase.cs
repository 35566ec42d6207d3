/*
 * Detection engine base class. Run loads the image named by ImagePath, passes a copy to the
 * driver's Detect, raises OnDetectionResult with the config's DisplayId, and returns the same
 * image and element list to the caller.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using Calnoren.Common.Interface;

namespace Calnoren.Common.Base
{
    /// <summary>
    /// 机器学习（检测）基类
    /// </summary>
    public abstract class MachineLearningBase : DeviceBase
    {
        /// <summary>
        /// Null when InitialConfig is not an MLInitialConfigBase.
        /// </summary>
        public MLInitialConfigBase IConfig => InitialConfig as MLInitialConfigBase;

        /// <summary>
        /// 检测结果：显示Id、图片、基元
        /// </summary>
        public event Action<string, Bitmap, List<IShapeElement>> OnDetectionResult;

        /// <summary>
        /// 检测ImagePath的图片，并向DisplayId对应的显示发布结果
        /// </summary>
        public (Bitmap Image, List<IShapeElement> Elements) Run(MLOperationConfigBase config)
        {
            Bitmap image;
            // GDI+ keeps a file locked while a Bitmap loaded from it is alive. Copying into a new
            // Bitmap and disposing the file-backed one releases the file while keeping the pixels.
            using (var file = new Bitmap(config.ImagePath))
            {
                image = new Bitmap(file);
            }
            var elements = Detect(image);
            // Subscribers and the caller receive the same Bitmap instance.
            OnDetectionResult?.Invoke(config.DisplayId, image, elements);
            return (image, elements);
        }

        protected abstract List<IShapeElement> Detect(Bitmap image);
    }
}
