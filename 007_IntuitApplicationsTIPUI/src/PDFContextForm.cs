/*
 * Pop-up beside the field grid that shows a field's surroundings on the scanned page. It takes no
 * focus from the grid, and its zoom bar raises ZoomLevelChanged with the new zoom-out percentage,
 * after which the owner hands it a new image through SetImage.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Intuit.Applications.TIPUI
{
    internal class PDFContextForm : Form
    {
        private readonly PictureBox _Picture = new PictureBox();
        private readonly TrackBar _Zoom = new TrackBar();

        public event ZoomLevelChanged ZoomLevelChanged;

        public PDFContextForm(int zoomOutPercent)
        {
            FormBorderStyle = FormBorderStyle.FixedToolWindow;
            StartPosition = FormStartPosition.Manual;
            ShowInTaskbar = false;
            TopMost = true;
            Text = "PDF View";
            ClientSize = new Size(384, 192 + 32);

            _Picture.Dock = DockStyle.Fill;
            _Picture.SizeMode = PictureBoxSizeMode.CenterImage;
            _Zoom.Dock = DockStyle.Bottom;
            _Zoom.Minimum = 0;
            _Zoom.Maximum = 200;
            _Zoom.TickFrequency = 20;
            _Zoom.SmallChange = 10;
            _Zoom.LargeChange = 20;
            _Zoom.Value = Math.Max(_Zoom.Minimum, Math.Min(_Zoom.Maximum, zoomOutPercent));
            _Zoom.ValueChanged += (sender, e) =>
            {
                if (ZoomLevelChanged != null)
                {
                    ZoomLevelChanged(_Zoom.Value);
                }
            };

            Controls.Add(_Picture);
            Controls.Add(_Zoom);
        }

        protected override bool ShowWithoutActivation
        {
            get { return true; }
        }

        public void SetImage(Bitmap bitmap)
        {
            Image old = _Picture.Image;
            _Picture.Image = bitmap;
            if (old != null)
            {
                old.Dispose();
            }
        }
    }
}
