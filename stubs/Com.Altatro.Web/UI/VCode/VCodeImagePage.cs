// Stand-in for the maker's web library (Com.Altatro.Web), which can't be had: a small working
// replacement written from the forum's calls. Answers each request with a new verification code image.
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Security.Cryptography;
using System.Web.UI;

namespace Com.Altatro.Web.UI.VCode
{
    public abstract class VCodeImagePage : Page
    {
        private const string g_chars = "abcdefghjkmnpqrstuvwxyz23456789";
        private const int g_imageHeight = 40;
        private static readonly RandomNumberGenerator g_random = RandomNumberGenerator.Create();

        public abstract int MinChars { get; }
        public abstract int MaxChars { get; }
        public abstract int ImageWidth { get; }

        /// <summary>Stores the code just drawn, so a later post can be checked against it.</summary>
        protected abstract void ValidationCode_Save(string validationCode);

        protected override void Render(HtmlTextWriter writer)
        {
            string code = NewCode();
            ValidationCode_Save(code);

            using (Bitmap image = new Bitmap(ImageWidth, g_imageHeight))
            using (Graphics g = Graphics.FromImage(image))
            using (Font font = new Font(FontFamily.GenericSansSerif, 20, FontStyle.Bold, GraphicsUnit.Pixel))
            using (MemoryStream png = new MemoryStream())
            {
                g.Clear(Color.White);
                float step = (float)ImageWidth / (code.Length + 1);
                for (int i = 0; i < code.Length; i++)
                    g.DrawString(code[i].ToString(), font, Brushes.DarkBlue, step * (i + 0.5f), 4 + Next(12));
                for (int i = 0; i < 6; i++)
                    g.DrawLine(Pens.Gray, Next(ImageWidth), Next(g_imageHeight), Next(ImageWidth), Next(g_imageHeight));
                image.Save(png, ImageFormat.Png);

                Response.Clear();
                Response.ContentType = "image/png";
                Response.Cache.SetNoStore();
                png.WriteTo(Response.OutputStream);
            }
        }

        private string NewCode()
        {
            int length = MinChars + Next(MaxChars - MinChars + 1);
            char[] code = new char[length];
            for (int i = 0; i < length; i++) code[i] = g_chars[Next(g_chars.Length)];
            return new string(code);
        }

        private static int Next(int range)
        {
            byte[] buffer = new byte[4];
            g_random.GetBytes(buffer);
            return (int)(BitConverter.ToUInt32(buffer, 0) % (uint)Math.Max(range, 1));
        }
    }
}
