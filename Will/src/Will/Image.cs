using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;

namespace Will
{
    /// <summary>
    /// Makes the smaller copies of pictures that lists and boxes show.
    /// </summary>
    public class Image
    {
        private string _imageRootPath = string.Empty;

        /// <summary>The width and height of the picture that _ImageCompress wrote last.</summary>
        public int TempImageWidth;

        public int TempImageHeight;

        /// <summary>
        /// Put in front of both paths that _ImageCompress is given; empty when they are full paths.
        /// </summary>
        public string ImageRootPath
        {
            get { return _imageRootPath; }
            set { _imageRootPath = value ?? string.Empty; }
        }

        public void _ImageCompress(string SourcePath, string TargetPath, int Width, int Height, int Quality, bool IsKeepRatio)
        {
            _ImageCompress(SourcePath, TargetPath, Width, Height, Quality, IsKeepRatio, string.Empty);
        }

        /// <summary>
        /// Writes the source picture into TargetPath at Width by Height, or, when IsKeepRatio, at
        /// its own proportions no wider than Width and never enlarged (the callers then pass no
        /// real height: the upload passes 1); TempImageWidth and
        /// TempImageHeight give the size made. A .jpg or .jpeg target is saved as JPEG at the given
        /// quality (0 to 100); other targets keep the source's format. The option is the caller's
        /// name for the settings it used, and changes nothing here.
        /// </summary>
        public void _ImageCompress(string SourcePath, string TargetPath, int Width, int Height, int Quality, bool IsKeepRatio, string Option)
        {
            string source = LocalPath(SourcePath);
            string target = LocalPath(TargetPath);
            using (System.Drawing.Image picture = System.Drawing.Image.FromFile(source))
            {
                int w = picture.Width;
                int h = picture.Height;
                if (!IsKeepRatio)
                {
                    w = Width;
                    h = Height;
                }
                else if (w > Width)
                {
                    double scale = (double)Width / w;
                    w = System.Math.Max(1, (int)(w * scale));
                    h = System.Math.Max(1, (int)(h * scale));
                }
                TempImageWidth = w;
                TempImageHeight = h;
                using (Bitmap small = new Bitmap(w, h))
                {
                    using (Graphics g = Graphics.FromImage(small))
                    {
                        g.InterpolationMode = InterpolationMode.HighQualityBicubic;
                        g.DrawImage(picture, 0, 0, w, h);
                    }
                    string folder = Path.GetDirectoryName(target);
                    if (!string.IsNullOrEmpty(folder) && !Directory.Exists(folder))
                    {
                        Directory.CreateDirectory(folder);
                    }
                    string extension = Path.GetExtension(target).ToLower();
                    if (extension == ".jpg" || extension == ".jpeg")
                    {
                        SaveJpeg(small, target, Quality);
                    }
                    else
                    {
                        small.Save(target, picture.RawFormat);
                    }
                }
            }
        }

        private string LocalPath(string PathOrFile)
        {
            string full = _imageRootPath + PathOrFile;
            return Path.DirectorySeparatorChar == '/' ? full.Replace('\\', '/') : full;
        }

        private static void SaveJpeg(Bitmap picture, string target, int Quality)
        {
            foreach (ImageCodecInfo codec in ImageCodecInfo.GetImageEncoders())
            {
                if (codec.FormatID == ImageFormat.Jpeg.Guid)
                {
                    using (EncoderParameters parameters = new EncoderParameters(1))
                    {
                        parameters.Param[0] = new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, (long)Quality);
                        picture.Save(target, codec, parameters);
                    }
                    return;
                }
            }
            picture.Save(target, ImageFormat.Jpeg);
        }
    }
}
