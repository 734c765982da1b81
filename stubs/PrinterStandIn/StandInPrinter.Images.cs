// Stand-in for the printer (a device): the ESC/POS stored (NV) bit images. FS q n and n images
// (xL xH yL yH and x*y*8 bytes each) replace the stored images; FS p n m prints image n. Both are
// noted in the log file.
using System;
using System.Collections.Generic;
using System.IO;

namespace PrinterStandIn
{
    public partial class StandInPrinter
    {
        public class NvImage
        {
            /// <summary>Width in bytes (8 dots each) and height in 8-dot units.</summary>
            public int X, Y;
            /// <summary>Columns from left to right, Y bytes each, top dot in the high bit.</summary>
            public byte[] Data;
        }

        /// <summary>The stored images (FS p numbers them from 1), and the numbers printed.</summary>
        public readonly List<NvImage> NvImages = new List<NvImage>();
        public readonly List<int> PrintedNvImages = new List<int>();

        [Request]
        private int DefineNvImages(byte[] buf, int off, int len, Stream reply)
        {
            int m = Match(buf, off, len, 0x1C, 0x71);
            if (m <= 0) return m;
            if (len < 3) return -1;
            List<NvImage> images = new List<NvImage>();
            int at = off + 3;
            for (int i = 0; i < buf[off + 2]; i++)
            {
                if (off + len < at + 4) return -1;
                NvImage image = new NvImage { X = buf[at] | buf[at + 1] << 8, Y = buf[at + 2] | buf[at + 3] << 8 };
                image.Data = new byte[image.X * image.Y * 8];
                if (off + len < at + 4 + image.Data.Length) return -1;
                Buffer.BlockCopy(buf, at + 4, image.Data, 0, image.Data.Length);
                images.Add(image);
                at += 4 + image.Data.Length;
            }
            NvImages.Clear();
            NvImages.AddRange(images);
            string note = "";
            for (int i = 0; i < images.Count; i++) note += string.Format("[NV image {0} stored: {1} x {2} dots]\r\n", i + 1, images[i].X * 8, images[i].Y * 8);
            Note(note);
            return at - off;
        }

        [Request]
        private int PrintNvImage(byte[] buf, int off, int len, Stream reply)
        {
            int m = Match(buf, off, len, 0x1C, 0x70);
            if (m <= 0) return m;
            if (len < 4) return -1;
            int n = buf[off + 2];
            if (n >= 1 && n <= NvImages.Count)
            {
                PrintedNvImages.Add(n);
                Note(string.Format("[NV image {0} printed, mode {1}]\r\n", n, buf[off + 3]));
            }
            return 4;
        }

        private void Note(string text)
        {
            Console.Write(text);
            File.AppendAllText(LogFile, text);
        }
    }
}
