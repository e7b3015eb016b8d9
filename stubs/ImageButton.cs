// Stand-in for LT.WinForm.ImageButton (an outside control library that can't be had): a button
// drawn from its image, the mouse-over image while the mouse is on it and the click image while
// it is pressed, with its text on top; a click raises its own Click event.
namespace LT.WinForm.ImageButton
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    public class ImageButton : Control
    {
        public delegate void ClickEventHandler(object sender, EventArgs e);

        public new event ClickEventHandler Click;

        private Image current;

        public Image ButtonImage { get; set; }
        public Image MouseOverImage { get; set; }
        public Image MouseClickImage { get; set; }

        public string ButtonText
        {
            get { return Text; }
            set { Text = value; Invalidate(); }
        }

        private void Display(Image image)
        {
            current = image;
            Invalidate();
        }

        protected override void OnMouseEnter(EventArgs e)
        {
            Display(MouseOverImage);
            base.OnMouseEnter(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            Display(ButtonImage);
            base.OnMouseLeave(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            Display(MouseClickImage);
            base.OnMouseDown(e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            Display(MouseOverImage);
            base.OnMouseUp(e);
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            if (Click != null)
            {
                Click(this, e);
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Image image = current ?? ButtonImage;
            if (image != null)
            {
                e.Graphics.DrawImage(image, ClientRectangle);
            }
            TextRenderer.DrawText(e.Graphics, Text, Font, ClientRectangle, ForeColor);
            base.OnPaint(e);
        }
    }
}
