/*
 * Cuts an image into word-sized bitmaps by projecting ink first onto rows and then onto columns,
 * and can merge two such pieces back into one. FindWord copies the source into a Bitmap and splits
 * it into full-width horizontal bands of inked rows. It then splits each band into runs of inked
 * columns. Each piece is a WordImageBlock that pairs its own bitmap with its top-left position in
 * the source. Combine rebuilds a single block covering the bounding box of two blocks.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace EvreTix.Components.OFR
{
    /// <summary>
    /// Owns its bitmap. Once disposed, both accessors throw, so any later Combine on the block
    /// throws too.
    /// </summary>
    public sealed class WordImageBlock :IDisposable
    {
        private Bitmap image;
        private Point originalCoordinates;
        private bool disposed;

        public Bitmap Image
        {
            get
            {
                if(disposed)
                    throw new InvalidOperationException("disposed");

                return image;
            }
        }

        public Point OriginalCoordinates
        {
            get
            {
                if (disposed)
                    throw new InvalidOperationException("disposed");

                return originalCoordinates;
            }
        }

        /// <summary>
        /// The block takes ownership of the bitmap passed in, and Dispose will dispose it, so
        /// callers should not dispose or share it separately.
        /// </summary>
        public WordImageBlock(Bitmap image , Point originalCoordinates)
        {
            this.image = image;
            this.originalCoordinates = originalCoordinates;
        }

        /// <summary>
        /// Repeated calls are no-ops. The bitmap is released only on the explicit path, because
        /// from the finalizer the managed Bitmap may already have been finalized.
        /// </summary>
        void Dispose(bool disposing)
        {
            if (disposed)
                return;

            if (disposing)
                image.Dispose();

            disposed = true;
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        ~WordImageBlock()
        {
            this.Dispose(false);
        }

        public WordImageBlock Combine (WordImageBlock b)
        {
            return Combine(this, b);
        }

        /// <summary>
        /// Neither input is disposed, and the caller still owns both. The result has a new bitmap
        /// placed at the union's top-left. Example: a at (10,5) sized 4x3 and b at (12,6) sized 5x2
        /// give x1=10, y1=5, width max(14,17)-10=7, height max(8,8)-5=3.
        /// </summary>
        public static WordImageBlock Combine(WordImageBlock a, WordImageBlock b)
        {
            int x1 = Math.Min(a.OriginalCoordinates.X, b.OriginalCoordinates.X);
            int y1 = Math.Min(a.OriginalCoordinates.Y, b.OriginalCoordinates.Y);

            int width = (Math.Max(a.OriginalCoordinates.X + a.Image.Width, b.OriginalCoordinates.X + b.Image.Width)) - x1;
            int height = (Math.Max(a.OriginalCoordinates.Y + a.Image.Height, b.OriginalCoordinates.Y + b.Image.Height)) - y1;

            Bitmap combined = new Bitmap(width, height);

            for (int i = 0; i < height; i++)
            {
                for (int j = 0; j < width; j++)
                {
                    // Where the two blocks overlap, a wins. In the example, cell (0,0) is source
                    // (10,5) and reads a.GetPixel(0,0).
                    if ((y1 + i) >= a.OriginalCoordinates.Y
                        && (y1 + i) < (a.OriginalCoordinates.Y + a.Image.Height)
                        && (x1 + j) >= a.OriginalCoordinates.X
                        && (x1 + j) < (a.OriginalCoordinates.X + a.Image.Width))
                    {
                        combined.SetPixel(j, i, a.Image.GetPixel(j - (a.OriginalCoordinates.X - x1), i - (a.OriginalCoordinates.Y - y1)));
                    }
                    else if ((y1 + i) >= b.OriginalCoordinates.Y
                        && (y1 + i) < (b.OriginalCoordinates.Y + b.Image.Height)
                        && (x1 + j) >= b.OriginalCoordinates.X
                        && (x1 + j) < (b.OriginalCoordinates.X + b.Image.Width))
                    {
                        combined.SetPixel(j, i, b.Image.GetPixel(j - (b.OriginalCoordinates.X - x1), i - (b.OriginalCoordinates.Y - y1)));
                    }
                    else
                    {
                        // Parts of the bounding box covered by neither block are filled with
                        // white.
                        combined.SetPixel(j, i, Color.White);
                    }
                }
            }

            return new WordImageBlock(combined, new Point(x1, y1));
        }

        /// <summary>
        /// Returns words in order: top band to bottom, and left to right within each band. The
        /// caller owns and must dispose every returned block. An image with no inked pixels yields
        /// an empty array.
        /// </summary>
        public static WordImageBlock[] FindWord(System.Drawing.Image image)
        {
            // The working copy is disposed on exit. That is fine because every band and word pixel
            // is copied into its own new bitmap.
            using (Bitmap origin = new Bitmap(image))
            {
                List<WordImageBlock> wordImageBlock = new List<WordImageBlock>();
                List<WordImageBlock> lineImageBlock = new List<WordImageBlock>();
                Size size = new Size(0, 0);
                int lineOrigin = 0;
                bool isTextBegin = false;

                for (int lineIndex = 0; lineIndex < image.Height; lineIndex++)
                {
                    bool isTextLine = false;

                    for (int pixelIndex = 0; pixelIndex < image.Width; pixelIndex++)
                    {
                        Color pixel = origin.GetPixel(pixelIndex, lineIndex);

                        // A pixel counts as ink only when none of R, G or B equals 255 and alpha
                        // is not 0.
                        if (pixel.R != 255 && pixel.G != 255 && pixel.B != 255 && pixel.A != 0)
                        {
                            isTextLine = true;
                        }
                    }

                    // The first inked row after a gap opens a band. Height starts at 1 and width
                    // is the full source width. Example: if rows 3 to 5 are inked, row 3 sets
                    // lineOrigin=3, and rows 4 and 5 raise the height to 3.
                    if (isTextLine == true && isTextBegin == false)
                    {
                        size = new Size();
                        size.Width = origin.Width;
                        size.Height += 1;

                        isTextBegin = true;
                        lineOrigin = lineIndex;
                    }
                    else if (isTextLine == false && isTextBegin == true)
                    {
                        // The first blank row closes the band. In the example, row 6 copies source
                        // rows 3 to 5 into a new bitmap placed at (0,3).
                        Bitmap line = new Bitmap(size.Width, size.Height);

                        for (int i = 0; i < size.Height; i++)
                        {
                            for (int j = 0; j < size.Width; j++)
                            {
                                line.SetPixel(j, i, origin.GetPixel(j, lineOrigin + i));
                            }
                        }

                        lineImageBlock.Add(new WordImageBlock(line, new Point(0, lineOrigin)));

                        isTextBegin = false;
                        lineOrigin = 0;
                    }
                    else if (isTextLine == true && isTextBegin == true)
                    {
                        size.Height += 1;
                    }
                }

                // A band still open at the bottom edge has no blank row to close it, so it is
                // flushed here.
                if (isTextBegin == true)
                {
                    Bitmap line = new Bitmap(size.Width, size.Height);

                    for (int i = 0; i < size.Height; i++)
                    {
                        for (int j = 0; j < size.Width; j++)
                        {
                            line.SetPixel(j, i, origin.GetPixel(j, lineOrigin + i));
                        }
                    }

                    lineImageBlock.Add(new WordImageBlock(line, new Point(0, lineOrigin)));
                }

                // Inside each band the same scan runs on columns. A single column with no ink ends
                // a word, so wide letter gaps also split words.
                foreach (WordImageBlock line in lineImageBlock)
                {
                    Size sizeWord = new Size(0, 0);
                    int wordOrgin = 0;
                    bool isWordBegin = false;

                    for (int pixelIndex = 0; pixelIndex < line.Image.Width; pixelIndex++)
                    {
                        bool isTextPixel = false;

                        for (int lineIndex = 0; lineIndex < line.Image.Height; lineIndex++)
                        {
                            Color pixel = line.Image.GetPixel(pixelIndex, lineIndex);

                            if (pixel.R != 255 && pixel.G != 255 && pixel.B != 255 && pixel.A != 0)
                            {
                                isTextPixel = true;
                            }
                        }

                        if (isTextPixel == true && isWordBegin == false)
                        {
                            sizeWord = new Size();
                            sizeWord.Width += 1;
                            // Every word keeps the full band height, even if its own ink is
                            // shorter.
                            sizeWord.Height = line.Image.Height;

                            isWordBegin = true;
                            wordOrgin = pixelIndex;
                        }
                        else if (isTextPixel == false && isWordBegin == true)
                        {
                            // Column i of the word comes from column i+wordOrgin of the band.
                            Bitmap word = new Bitmap(sizeWord.Width, sizeWord.Height);

                            for (int i = 0; i < sizeWord.Width; i++)
                            {
                                for (int j = 0; j < sizeWord.Height; j++)
                                {
                                    word.SetPixel(i, j, line.Image.GetPixel(i + wordOrgin, j));
                                }
                            }
                            // Bands start at x=0, so the column index within the band is also the
                            // x position in the source image.
                            wordImageBlock.Add(new WordImageBlock(word, new Point(wordOrgin, line.OriginalCoordinates.Y)));
                            isWordBegin = false;
                            wordOrgin = 0;
                        }
                        else if (isTextPixel == true && isWordBegin == true)
                        {
                            sizeWord.Width += 1;
                        }

                    }

                    // A word that runs to the band's right edge is flushed here, just as the last
                    // band is flushed above.
                    if (isWordBegin == true)
                    {
                        Bitmap word = new Bitmap(sizeWord.Width, sizeWord.Height);

                        for (int i = 0; i < sizeWord.Width; i++)
                        {
                            for (int j = 0; j < sizeWord.Height; j++)
                            {
                                word.SetPixel(i, j, line.Image.GetPixel(i + wordOrgin, j));
                            }
                        }
                        wordImageBlock.Add(new WordImageBlock(word, new Point(wordOrgin, line.OriginalCoordinates.Y)));
                    }

                }

                return wordImageBlock.ToArray();



            }
        }




    }
}
