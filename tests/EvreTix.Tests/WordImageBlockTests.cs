/*
 * Checks that WordImageBlock.FindWord cuts a page bitmap into character blocks, each with its
 * cropped Image and its OriginalCoordinates on the page, and that Combine joins two blocks into
 * one. Pages are drawn in memory, so expected positions and sizes follow from the drawing calls.
 */
using System.Drawing;
using System.Drawing.Text;
using System.Linq;
using EvreTix.Components.OFR;
using Xunit;

namespace EvreTix.Tests
{
    public class WordImageBlockTests
    {
        [Fact]
        public void TwoLineTextImageSplitsIntoLinesAndCharacters()
        {
            using (Bitmap page = new Bitmap(200, 90))
            using (Graphics g = Graphics.FromImage(page))
            using (Font font = new Font("DejaVu Sans", 20, FontStyle.Bold, GraphicsUnit.Pixel))
            {
                g.Clear(Color.White);
                // One bit per pixel leaves no grey edge pixels, so where ink starts and stops is
                // fixed.
                g.TextRenderingHint = TextRenderingHint.SingleBitPerPixelGridFit;
                g.DrawString("HEL", font, Brushes.Black, 10, 5);
                g.DrawString("WORD", font, Brushes.Black, 10, 50);

                WordImageBlock[] blocks = WordImageBlock.FindWord(page);

                // Three letters plus four; the split below relies on blocks coming back line by
                // line, top line first.
                Assert.Equal(7, blocks.Length);
                WordImageBlock[] first = blocks.Take(3).ToArray();
                WordImageBlock[] second = blocks.Skip(3).ToArray();
                Assert.All(first, b => Assert.Equal(first[0].OriginalCoordinates.Y, b.OriginalCoordinates.Y));
                Assert.All(second, b => Assert.Equal(second[0].OriginalCoordinates.Y, b.OriginalCoordinates.Y));
                // Each line's shared Y must lie in its drawn band: text drawn at 5 with a 20-pixel
                // font gives 5 to 30, and text drawn at 50 gives 50 to 75.
                Assert.InRange(first[0].OriginalCoordinates.Y, 5, 30);
                Assert.InRange(second[0].OriginalCoordinates.Y, 50, 75);
                foreach (WordImageBlock[] line in new WordImageBlock[][] { first, second })
                {
                    for (int i = 1; i < line.Length; i++)
                    {
                        // left to right, one character each, with a blank column between them
                        Assert.True(line[i].OriginalCoordinates.X > line[i - 1].OriginalCoordinates.X + line[i - 1].Image.Width);
                        Assert.InRange(line[i].Image.Width, 5, 25);
                    }
                }
                foreach (WordImageBlock b in blocks)
                {
                    b.Dispose();
                }
            }
        }

        [Fact]
        public void BlankPageGivesNoBlocksAndInkOnTheEdgesStillCounts()
        {
            using (Bitmap page = new Bitmap(40, 30))
            using (Graphics g = Graphics.FromImage(page))
            {
                g.Clear(Color.White);
                Assert.Empty(WordImageBlock.FindWord(page));

                // a block touching the bottom and right edges has no blank row or column after it
                g.FillRectangle(Brushes.Black, 30, 20, 10, 10);
                // The square fills columns 30 to 39 and rows 20 to 29 of a 40 by 30 page, so the
                // block must be closed at the image border.
                WordImageBlock[] blocks = WordImageBlock.FindWord(page);
                Assert.Single(blocks);
                Assert.Equal(new Point(30, 20), blocks[0].OriginalCoordinates);
                Assert.Equal(new Size(10, 10), blocks[0].Image.Size);
            }
        }

        [Fact]
        public void CombineSpansBothBlocksAndFillsTheGapWithWhite()
        {
            WordImageBlock a = new WordImageBlock(Filled(20, 8, Color.Black), new Point(10, 5));
            WordImageBlock b = new WordImageBlock(Filled(15, 10, Color.Red), new Point(40, 6));

            using (WordImageBlock c = WordImageBlock.Combine(a, b))
            {
                Assert.Equal(new Point(10, 5), c.OriginalCoordinates);
                // The origin is the smaller corner (10,5); the width reaches b's right edge
                // 40+15=55, so 45, and the height reaches b's bottom 6+10=16, so 11.
                Assert.Equal(new Size(45, 11), c.Image.Size);
                Assert.Equal(Color.Black.ToArgb(), c.Image.GetPixel(0, 0).ToArgb());
                // Column 25 is page x 35, between a's end at 30 and b's start at 40; (44,10) is
                // page (54,15), b's last pixel.
                Assert.Equal(Color.White.ToArgb(), c.Image.GetPixel(25, 0).ToArgb());
                Assert.Equal(Color.Red.ToArgb(), c.Image.GetPixel(44, 10).ToArgb());
            }
            a.Dispose();
            b.Dispose();
        }

        /// <summary>
        /// The caller owns and disposes the returned bitmap; only the Graphics is released here.
        /// </summary>
        private static Bitmap Filled(int width, int height, Color color)
        {
            Bitmap bmp = new Bitmap(width, height);
            using (Graphics g = Graphics.FromImage(bmp))
            {
                g.Clear(color);
            }
            return bmp;
        }
    }
}
