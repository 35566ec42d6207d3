/*
 * A user control that shows one detection display for a given image and its shape elements. The
 * parameterised constructor builds the display, and on load both the constructor's lambda and the
 * designer-wired handler draw the result, so it is drawn twice. After the parameterless
 * constructor detectDisplay stays null, and the null-conditional call in FrmIndividualShow_Load
 * skips the drawing.
 */
namespace Calnoren.UI.Device.Winform
{
    using Common.Base;
    using Common.Interface;
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;

    public partial class FrmIndividualShow : UserControl
    {
        private MachineLearningBase ML = null;
        private Bitmap TempImage = null;
        private List<IShapeElement> EleList = null;
        private CtrlDetectionDisplay detectDisplay = null;

        public FrmIndividualShow()
        {
            InitializeComponent();
        }

        public FrmIndividualShow(MachineLearningBase ml, string displayId, string displayName, Bitmap image, List<IShapeElement> eleList)
        {
            InitializeComponent();
            ML = ml;
            TempImage = image;
            EleList = eleList;
            // The second argument is false here.
            detectDisplay = new CtrlDetectionDisplay(ml, false);
            detectDisplay.DisplayId = displayId;
            detectDisplay.DisplayName = displayName;
            detectDisplay.Dock = DockStyle.Fill;
            this.Controls.Add(detectDisplay);
            Load += (s, e) =>
            {
                detectDisplay.RefreshDetectionResult(TempImage, EleList);
            };
        }

        private void FrmIndividualShow_Load(object sender, EventArgs e)
        {
            detectDisplay?.RefreshDetectionResult(TempImage, EleList);
        }
    }
}
