// Stand-in for the Flash Player ActiveX control (AxShockwaveFlashObjects), which is not rebuilt:
// a plain control that holds the movie it was given and shows that movie's path.
namespace AxShockwaveFlashObjects
{
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class AxShockwaveFlash : Control, ISupportInitialize
    {
        private string movie = "";

        public AxHost.State OcxState { get; set; }
        public bool Menu { get; set; }

        public string Movie
        {
            get { return movie; }
            set { movie = value; Invalidate(); }
        }

        public void LoadMovie(int layer, string url)
        {
            Movie = url;
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            e.Graphics.Clear(Color.Black);
            TextRenderer.DrawText(e.Graphics, "Flash: " + movie, Font, ClientRectangle, Color.White);
            base.OnPaint(e);
        }
    }
}
