/*
 * Shows one bitmap scaled to fit and centred, and draws shape elements over it in image pixel
 * coordinates. The image and the elements may be changed from any thread. The image is guarded by
 * `_imageLock` and the element list by its own lock. Every change posts `RefreshView` to the UI
 * thread, which updates the size label and the element list and repaints. Paint and mouse move
 * both use `ImageArea` to map between control pixels and image pixels.
 */
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using System.Windows.Forms;
using Calnoren.Common.Interface;

namespace Calnoren.UI.Model.Winform
{
    /// <summary>
    /// 图像画布：适应区域显示一张图片，并以图像坐标绘制基元
    /// </summary>
    public partial class Canvas : UserControl
    {
        private readonly object _imageLock = new object();
        private Bitmap _image;
        private bool _isShowToolBar;
        private bool _isShowStatusBar;
        private bool _isShowElementList;

        public Canvas()
        {
            InitializeComponent();
            // Changes made before the control has a handle are not posted, see `RequestRefresh`.
            Elements.Changed += RequestRefresh;
            // Each setter also sets the control's `Visible`, so all three bars start hidden.
            IsShowToolBar = IsShowStatusBar = IsShowElementList = false;
        }

        /// <summary>
        /// 显示的基元，可在任意线程增删
        /// </summary>
        public ElementCollection Elements { get; } = new ElementCollection();

        public bool IsShowToolBar
        {
            get => _isShowToolBar;
            set => tsTool.Visible = _isShowToolBar = value;
        }

        public bool IsShowStatusBar
        {
            get => _isShowStatusBar;
            set => ssStatus.Visible = _isShowStatusBar = value;
        }

        public bool IsShowElementList
        {
            get => _isShowElementList;
            set => lstElements.Visible = _isShowElementList = value;
        }

        public bool IsShowROITool { get; set; }

        /// <summary>
        /// 载入显示的图片，可在任意线程调用
        /// </summary>
        public void LoadImage(Bitmap image)
        {
            lock (_imageLock)
            {
                // Only the reference is kept. The caller's bitmap is what gets drawn and saved, so
                // it must stay alive and unchanged while shown.
                _image = image;
            }
            RequestRefresh();
        }

        private void RequestRefresh()
        {
            // Without a handle, `BeginInvoke` cannot be used. Paint still shows the stored image
            // and elements once the control appears, but the label and list wait for the next
            // change.
            if (IsHandleCreated && !IsDisposed)
            {
                // `BeginInvoke` does not wait, so a background caller is never blocked by the UI
                // thread. Each change queues its own refresh.
                BeginInvoke(new Action(RefreshView));
            }
        }

        private void RefreshView()
        {
            lock (_imageLock)
            {
                // Read under the lock because `LoadImage` may swap the image from another thread
                // at the same time.
                tsslImageSize.Text = _image == null ? "" : $"{_image.Width} x {_image.Height}";
            }
            lstElements.Items.Clear();
            // `Snapshot` copies under the collection's lock, so the list is never filled while
            // another thread edits the elements.
            lstElements.Items.AddRange(Elements.Snapshot());
            pbImage.Invalidate();
        }

        /// <summary>
        /// 图片在画布中的位置与缩放
        /// </summary>
        private RectangleF ImageArea(out float scale)
        {
            // The caller must hold `_imageLock` with a non-null image. Example: a 400x200 box and
            // a 320x240 image give scale min(1.25, 0.833) = 0.833, an area 266.7 wide at x = 66.7,
            // y = 0.
            scale = Math.Min((float)pbImage.Width / _image.Width, (float)pbImage.Height / _image.Height);
            return new RectangleF((pbImage.Width - _image.Width * scale) / 2, (pbImage.Height - _image.Height * scale) / 2,
                _image.Width * scale, _image.Height * scale);
        }

        private void pbImage_Paint(object sender, PaintEventArgs e)
        {
            lock (_imageLock)
            {
                // With a zero-sized box the scale would be zero, so nothing is drawn, elements
                // included.
                if (_image == null || pbImage.Width == 0 || pbImage.Height == 0) return;
                var area = ImageArea(out var scale);
                e.Graphics.DrawImage(_image, area);
                // After these transforms an element point (x, y) lands at (area.X + x·scale,
                // area.Y + y·scale), over the same image pixel.
                e.Graphics.TranslateTransform(area.X, area.Y);
                e.Graphics.ScaleTransform(scale, scale);
            }
            // Elements are drawn outside the image lock, from a copy.
            foreach (var element in Elements.Snapshot())
            {
                element.Draw(e.Graphics);
            }
        }

        private void pbImage_Resize(object sender, EventArgs e)
        {
            // The image area depends on the box size, so it must be recomputed and redrawn.
            pbImage.Invalidate();
        }

        private void pbImage_MouseMove(object sender, MouseEventArgs e)
        {
            lock (_imageLock)
            {
                if (_image == null) return;
                var area = ImageArea(out var scale);
                // This inverts `ImageArea`. With area.X = 66.7 and scale 0.833, a mouse X of 100
                // gives image column 40.
                var x = (int)((e.X - area.X) / scale);
                var y = (int)((e.Y - area.Y) / scale);
                // Positions over the black margins clear the label.
                tsslPixel.Text = x >= 0 && y >= 0 && x < _image.Width && y < _image.Height ? $"X:{x} Y:{y}" : "";
            }
        }

        private void tsbSaveImage_Click(object sender, EventArgs e)
        {
            using (var dialog = new SaveFileDialog { Filter = "PNG|*.png" })
            {
                // The dialog is shown before taking the lock, so other threads are not held up
                // while the user picks a file.
                if (dialog.ShowDialog() != DialogResult.OK) return;
                lock (_imageLock)
                {
                    _image?.Save(dialog.FileName, ImageFormat.Png);
                }
            }
        }

        /// <summary>
        /// 线程安全的基元集合，变化时通知画布刷新
        /// </summary>
        public class ElementCollection : Collection<IShapeElement>
        {
            /// <summary>
            /// Guards `Items` in the overrides below and in `Snapshot`.
            /// </summary>
            private readonly object _sync = new object();

            public event Action Changed;

            /// <summary>
            /// Returns a copy that stays valid while other threads keep changing the collection.
            /// </summary>
            public IShapeElement[] Snapshot()
            {
                lock (_sync)
                {
                    return Items.ToArray();
                }
            }

            protected override void InsertItem(int index, IShapeElement item)
            {
                lock (_sync)
                {
                    base.InsertItem(index, item);
                }
                // Raised after the lock is released, so handlers never run while holding it.
                Changed?.Invoke();
            }

            protected override void SetItem(int index, IShapeElement item)
            {
                lock (_sync)
                {
                    base.SetItem(index, item);
                }
                Changed?.Invoke();
            }

            protected override void RemoveItem(int index)
            {
                lock (_sync)
                {
                    base.RemoveItem(index);
                }
                Changed?.Invoke();
            }

            protected override void ClearItems()
            {
                lock (_sync)
                {
                    base.ClearItems();
                }
                // `Clear` raises `Changed` once, not once per element.
                Changed?.Invoke();
            }
        }
    }
}
