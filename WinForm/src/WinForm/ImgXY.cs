namespace WinForm
{
    using System.Drawing;

    /// <summary>
    /// 皮肤切图
    /// </summary>
    public class ImgXY
    {
        /// <summary>
        /// Returns a new image holding the part of the sprite sheet inside rect, at its own size.
        /// </summary>
        public static Image CutImg(Image img, Rectangle rect)
        {
            Bitmap bmp = new Bitmap(rect.Width, rect.Height);
            using (Graphics g = Graphics.FromImage(bmp))
            {
                g.DrawImage(img, new Rectangle(0, 0, rect.Width, rect.Height), rect, GraphicsUnit.Pixel);
            }
            return bmp;
        }
    }
}
