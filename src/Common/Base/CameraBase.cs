/*
 * Camera base class that turns each grab into events. Snapshot optionally uploads an operation
 * config, then calls the driver's Grab with a fresh GUID as set id. The driver reports through
 * PublishImage and PublishElements, raising OnImageUpdated and OnElementsUpdated with that id so
 * listeners can pair an image with its elements. Setting OpMode to Video on an opened camera
 * starts a background loop of snapshots. Each pass waits on ImageShowedHandle, which the UI sets
 * after showing a frame, for at most one second.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Threading.Tasks;
using Calnoren.Common.Helper;
using Calnoren.Common.Interface;

namespace Calnoren.Common.Base
{
    /// <summary>
    /// 相机基类
    /// </summary>
    public abstract class CameraBase : DeviceBase
    {
        /// <summary>
        /// Volatile because the video loop reads it on a pool thread while the UI thread writes it.
        /// </summary>
        private volatile EnumHelper.CameraOpMode _opMode = EnumHelper.CameraOpMode.Snap;

        /// <summary>
        /// Makes the check of _videoTask and the start of a new loop one step, so two concurrent
        /// switches to Video cannot start two loops.
        /// </summary>
        private readonly object _videoLock = new object();

        private Task _videoTask;

        public event Action<CameraBase, Bitmap, string> OnImageUpdated;

        public event Action<CameraBase, List<IShapeElement>, string> OnElementsUpdated;

        public event Action OnCameraOpModeChanged;

        /// <summary>
        /// 界面显示完图片后置位，视频模式等待它再取下一帧
        /// </summary>
        public EventWaitHandle ImageShowedHandle { get; } = new AutoResetEvent(false);

        /// <summary>
        /// Setting Video while the device is not Opened starts nothing. Setting Snap does not stop
        /// a running loop at once; the loop exits at its next condition check, after its current
        /// wait.
        /// </summary>
        public EnumHelper.CameraOpMode OpMode
        {
            get => _opMode;
            set
            {
                _opMode = value;
                OnCameraOpModeChanged?.Invoke();
                if (value == EnumHelper.CameraOpMode.Video && CurrentState == EnumHelper.DeviceState.Opened)
                {
                    lock (_videoLock)
                    {
                        // A loop that is still running is reused; a finished one is replaced by a
                        // new task.
                        if (_videoTask == null || _videoTask.IsCompleted)
                        {
                            _videoTask = Task.Run(VideoLoop);
                        }
                    }
                }
            }
        }

        private void VideoLoop()
        {
            // Both mode and state are re-checked once per frame, so the loop ends after the frame
            // in which either one changes.
            while (OpMode == EnumHelper.CameraOpMode.Video && CurrentState == EnumHelper.DeviceState.Opened)
            {
                Snapshot();
                // An AutoResetEvent releases one wait per Set and then resets itself. If the UI
                // never sets it, the 1000 ms timeout still lets a frame through about once a
                // second, plus the grab time.
                ImageShowedHandle.WaitOne(1000);
            }
        }

        public void Snapshot()
        {
            Snapshot(null);
        }

        /// <summary>
        /// 先上传操作配置（有时），再取一张图
        /// </summary>
        public void Snapshot(IOperationConfig config)
        {
            if (config != null)
            {
                UploadOperationConfig(config);
            }
            // Each grab gets a new GUID string, so every image/element pair carries its own set
            // id.
            Grab(Guid.NewGuid().ToString());
        }

        public abstract void UploadOperationConfig(IOperationConfig config);

        /// <summary>
        /// 驱动取一张图，以setId发布图片及其基元
        /// </summary>
        protected abstract void Grab(string setId);

        /// <summary>
        /// Raises the event synchronously on the caller's thread; when called from the video loop
        /// that is a pool thread, so UI handlers must marshal to the UI thread themselves.
        /// </summary>
        protected void PublishImage(Bitmap image, string setId)
        {
            OnImageUpdated?.Invoke(this, image, setId);
        }

        protected void PublishElements(List<IShapeElement> elements, string setId)
        {
            OnElementsUpdated?.Invoke(this, elements, setId);
        }
    }
}
