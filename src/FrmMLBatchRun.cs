/*
 * Runs the machine-learning device on every image in a chosen folder and shows one result per
 * file. The start handler clears earlier results and reads the folder path on the UI thread. A
 * worker task then runs each .bmp, .png, .jpg or .jpeg file, in path order, through `_ml.Run`.
 * Each result is handed back to the UI thread for `ShowResult`, which adds a "name: count" line
 * and a detection display. Any exception stops the remaining files and shows a message box, and
 * the button is re-enabled once the task ends.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Calnoren.Common.Base;
using Calnoren.Common.Helper;
using Calnoren.Common.Interface;

namespace Calnoren.UI.Device.Winform
{
    /// <summary>
    /// 批量检测：检测文件夹中的每张图片
    /// </summary>
    public partial class FrmMLBatchRun : UserControl
    {
        private static readonly string[] ImageExtensions = { ".bmp", ".png", ".jpg", ".jpeg" };

        private readonly MachineLearningBase _ml;

        public FrmMLBatchRun(IDevice device)
        {
            InitializeComponent();
            // Stays null when the device is not a `MachineLearningBase`.
            _ml = device as MachineLearningBase;
        }

        private async void btnStart_Click(object sender, EventArgs e)
        {
            btnStart.Enabled = false;
            lstResult.Items.Clear();
            flpResult.Controls.Clear();
            // The text box is read here because the worker task must not touch controls.
            var folder = txtFolder.Text.Trim();
            await Task.Run(() =>
            {
                try
                {
                    // The extension is lowered first, so ".PNG" also matches. A missing or empty
                    // folder path throws inside the try and ends in the message box.
                    foreach (var file in Directory.GetFiles(folder).Where(f => ImageExtensions.Contains(Path.GetExtension(f).ToLowerInvariant())).OrderBy(f => f))
                    {
                        var result = _ml.Run(new MLOperationConfigBase { ImagePath = file });
                        // `Invoke` waits for the UI thread, so each file is displayed before the
                        // next one is run.
                        Invoke(new Action(() => ShowResult(Path.GetFileName(file), result.Image, result.Elements)));
                    }
                }
                catch (Exception exception)
                {
                    MessageBox.Show(ExceptionHelper.GetExceptionMessage(exception));
                }
            });
            // This runs after the await, back on the UI thread.
            btnStart.Enabled = true;
        }

        private void ShowResult(string fileName, Bitmap image, List<IShapeElement> elements)
        {
            lstResult.Items.Add($"{fileName}: {elements.Count}");
            var display = new CtrlDetectionDisplay(_ml, false) { DisplayName = fileName, Size = new Size(240, 200) };
            flpResult.Controls.Add(display);
            display.RefreshDetectionResult(image, elements);
        }
    }
}
