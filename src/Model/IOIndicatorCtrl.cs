/*
 * Draws an IO lamp: a 16-pixel circle, green when on and grey when off, with the description
 * beside it. Setting `IsOn` or `Desc` repaints the control. A double-click raises
 * `OnIODoubleClick` with the description, the on state and the index. `Index` and `IOType` are
 * fixed at construction.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Calnoren.Common.Helper;

namespace Calnoren.UI.Model.Winform
{
    /// <summary>
    /// IO指示灯
    /// </summary>
    public class IOIndicatorCtrl : UserControl
    {
        private bool _isOn;
        private string _desc;

        public IOIndicatorCtrl(bool isOn, string desc, int index, EnumHelper.IOType ioType)
        {
            // The fields are set directly because no paint has happened yet.
            _isOn = isOn;
            _desc = desc;
            Index = index;
            IOType = ioType;
            Size = new Size(150, 24);
            // Double buffering avoids flicker when the lamp is toggled often.
            DoubleBuffered = true;
        }

        /// <summary>
        /// 双击：描述、是否亮、序号
        /// </summary>
        public event Action<string, bool, int> OnIODoubleClick;

        public int Index { get; }

        public EnumHelper.IOType IOType { get; }

        public bool IsOn
        {
            get => _isOn;
            set
            {
                _isOn = value;
                Invalidate();
            }
        }

        public string Desc
        {
            get => _desc;
            set
            {
                _desc = value;
                Invalidate();
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // The circle fills x 2–18 and y 4–20 of the 150x24 control, and the text starts at x =
            // 22, just right of it.
            e.Graphics.FillEllipse(IsOn ? Brushes.LimeGreen : Brushes.Gray, 2, 4, 16, 16);
            TextRenderer.DrawText(e.Graphics, Desc, Font, new Point(22, 4), ForeColor);
        }

        protected override void OnDoubleClick(EventArgs e)
        {
            base.OnDoubleClick(e);
            // Passes the values current at the moment of the double-click.
            OnIODoubleClick?.Invoke(Desc, IsOn, Index);
        }
    }
}
