/*
 * One detection result display. In grid mode it subscribes to the engine's OnDetectionResult and,
 * under a lock, keeps only the latest result for its DisplayId. The parent calls RefreshUIByParent
 * on the UI thread to load that result onto the canvas. The context menu toggles the canvas
 * element list, reports the op-config toggle through an event, and hands a FrmIndividualShow built
 * from the currently shown result to the parent through OnNewUIUpdate. The owner must call
 * CustomizedDispose to unsubscribe from the engine.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Calnoren.Common.Base;
using Calnoren.Common.Interface;
using Calnoren.Common.Model;

namespace Calnoren.UI.Device.Winform
{
    /// <summary>
    /// 检测结果显示
    /// </summary>
    public partial class CtrlDetectionDisplay : UserControl
    {
        private readonly MachineLearningBase _ml;
        private readonly object _resultLock = new object();
        /// <summary>
        /// Pending result written on the thread that raises OnDetectionResult and taken by the UI
        /// thread; it is guarded by _resultLock.
        /// </summary>
        private Bitmap _newImage;
        private List<IShapeElement> _newElements;
        /// <summary>
        /// Result currently on the canvas; this is what the individual-show window receives.
        /// </summary>
        private Bitmap _shownImage;
        private List<IShapeElement> _shownElements = new List<IShapeElement>();

        /// <param name="isSubscribeResult">为true时（网格显示）保存DisplayId对应的最新检测结果，由RefreshUIByParent显示</param>
        public CtrlDetectionDisplay(MachineLearningBase ml, bool isSubscribeResult = true)
        {
            InitializeComponent();
            _ml = ml;
            // When false, results reach this control only through direct RefreshDetectionResult
            // calls.
            if (isSubscribeResult)
            {
                _ml.OnDetectionResult += ML_OnDetectionResult;
            }
        }

        public event Action<bool> OnShowOpConfigMenuStateChanged;

        /// <summary>
        /// 需要在新窗口中显示的界面
        /// </summary>
        public event Action<Control> OnNewUIUpdate;

        public string DisplayId { get; set; }

        public string DisplayName
        {
            get => lblTitle.Text;
            set => lblTitle.Text = value;
        }

        public DetectionDisplaySetting GridCell { get; set; }

        public bool IsShowOpConfig
        {
            get => tsmiShowOpConfig.Checked;
            set => tsmiShowOpConfig.Checked = value;
        }

        private void ML_OnDetectionResult(string displayId, Bitmap image, List<IShapeElement> elements)
        {
            // Results for other displays are ignored; a null DisplayId matches results whose id is
            // null.
            if (displayId != DisplayId) return;
            // A newer result overwrites one not yet shown, so results that arrive between two
            // refreshes are dropped except the last.
            lock (_resultLock)
            {
                _newImage = image;
                _newElements = elements;
            }
        }

        /// <summary>
        /// 由父界面定时调用，显示最新的检测结果
        /// </summary>
        public void RefreshUIByParent()
        {
            Bitmap image;
            List<IShapeElement> elements;
            lock (_resultLock)
            {
                // A null pending image means nothing new has arrived since the last refresh.
                // _newElements is not cleared because it is always overwritten together with the
                // image.
                if (_newImage == null) return;
                image = _newImage;
                elements = _newElements;
                _newImage = null;
            }
            // The canvas is updated outside the lock, so the detection thread is never blocked by
            // drawing.
            RefreshDetectionResult(image, elements);
        }

        public void RefreshDetectionResult(Bitmap image, List<IShapeElement> elements)
        {
            _shownImage = image;
            // Null elements become an empty list, so the ForEach below and the individual-show
            // window always get a list.
            _shownElements = elements ?? new List<IShapeElement>();
            cvDisplay.LoadImage(image);
            cvDisplay.Elements.Clear();
            _shownElements.ForEach(u => cvDisplay.Elements.Add(u));
        }

        public void CustomizedDispose()
        {
            // Dispose does not call this, so the owner must; otherwise the engine's event keeps
            // this control referenced.
            _ml.OnDetectionResult -= ML_OnDetectionResult;
        }

        private void tsmiShowOpConfig_CheckedChanged(object sender, EventArgs e)
        {
            OnShowOpConfigMenuStateChanged?.Invoke(tsmiShowOpConfig.Checked);
        }

        private void tsmiShowElements_CheckedChanged(object sender, EventArgs e)
        {
            cvDisplay.IsShowElementList = tsmiShowElements.Checked;
        }

        private void tsmiIndividualShow_Click(object sender, EventArgs e)
        {
            // The new window receives the result currently shown on the canvas, not one still
            // pending.
            OnNewUIUpdate?.Invoke(new FrmIndividualShow(_ml, DisplayId, DisplayName, _shownImage, _shownElements) { Text = DisplayName });
        }

        /// <summary>
        /// Only the DisplayId and the element-list toggle are saved.
        /// </summary>
        public DetectDisplayPersistence GetPersistence()
        {
            return new DetectDisplayPersistence { DisplayId = DisplayId, IsShowElementList = tsmiShowElements.Checked };
        }

        public void ApplyDetectDisplayPersistence(DetectDisplayPersistence persistence)
        {
            // Restores only the toggle. Changing Checked raises CheckedChanged, which updates the
            // canvas's element list.
            tsmiShowElements.Checked = persistence.IsShowElementList;
        }

        /// <summary>
        /// 显示的持久化配置
        /// </summary>
        public class DetectDisplayPersistence
        {
            public string DisplayId { get; set; }

            public bool IsShowElementList { get; set; }
        }
    }
}
