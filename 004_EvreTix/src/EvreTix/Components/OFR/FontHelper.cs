/*
 * Renders font glyphs with System.Drawing and matches an input character image against them to
 * find similar characters and fonts. GetFont resolves a family name to an installed font or to a
 * .ttf file in the fonts folder, and the drawing methods rescale that 16-point font to fill a
 * square bitmap. GetFontImageInfo precomputes one data file per font, holding a signature for each
 * character in the word list. The matching methods rebuild a signature from a black-and-white,
 * resized input and score it against every line of those files. The last overload instead renders
 * each font's glyph live and compares both images tile by tile.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Text;
using System.IO;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Security;

namespace EvreTix.Components.OFR
{
    public static class FontHelper
    {
        /// <summary>
        /// Side length in pixels of every glyph bitmap and of every input image after resizing, so
        /// stored signatures and new ones describe images of the same size.
        /// </summary>
        public const int Size = 128;
        /// <summary>
        /// Paths are relative, so they resolve against the process's current working directory.
        /// </summary>
        public const string BasePath = "wwwroot/Plugins/ofr";
        public const string FontDataPath = BasePath + "/fontdata";
        public const string FontFilePath = BasePath + "/fonts";
        public const string WordList = BasePath + "/wordlist.txt";

        [SecurityCritical]
        [HandleProcessCorruptedStateExceptions]
        public static void GetFontImageInfo(string fontFamily, bool generateImage = false)
        {
            // The 16-point font from GetFont is only a baseline; a rescaled copy is made below.
            using var font = GetFont(fontFamily);
            var dataPath = FontDataPath + "/" + fontFamily + ".txt";
            // Results go to a "[processing]" file that is renamed to dataPath only after every
            // character is done; the matching methods skip names containing "[processing]", so
            // they never read a half-written file.
            var processFlag = FontDataPath + "/" + fontFamily + "[processing].txt";
            if (File.Exists(dataPath))
            {
                File.Delete(dataPath);
            }

            var saveImagePath = BasePath + "/" + fontFamily;
            if (generateImage && !Directory.Exists(saveImagePath))
            {
                Directory.CreateDirectory(saveImagePath);
            }

            StringFormat sFormat = new StringFormat
            {
                Alignment = StringAlignment.Center,
                LineAlignment = StringAlignment.Center
            };
            Rectangle rectangle = new Rectangle(0, 0, Size, Size);
            Bitmap bitmap = new Bitmap(Size, Size);
            Graphics graphics = Graphics.FromImage(bitmap);
            graphics.SmoothingMode = SmoothingMode.AntiAlias;
            graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
            graphics.PixelOffsetMode = PixelOffsetMode.HighQuality;

            // One sample character is measured and the resulting scale is used for every character
            // in the list, so all glyphs share a single point size. For example, a 64×64
            // measurement gives scale min(128/64, 128/64) = 2, so a 16-point font becomes 32
            // points.
            var fontSize = graphics.MeasureString("逐", font);
            var heightScale = rectangle.Height / fontSize.Height;
            var widthScale = rectangle.Width / fontSize.Width;
            var scale = Math.Min(heightScale, widthScale);
            var adjustFontSize = font.Size * scale;

            using var newFont = new Font(font.FontFamily, adjustFontSize);
            using var writer = new StreamWriter(processFlag);
            // Each non-empty line of the word list is a decimal character code, which is trimmed,
            // parsed and cast to char.
            var wordList = File.ReadAllText(WordList)
                .Split(Environment.NewLine, StringSplitOptions.RemoveEmptyEntries)
                .Select(s => (char)int.Parse(s.Trim()));
            foreach (var word in wordList)
            {
                ImageInfo imgInfo;
                try
                {
                    // The white fill wipes the previous glyph, because the same rectangle is
                    // reused for each character.
                    graphics.FillRectangle(Brushes.White, rectangle);
                    graphics.DrawString(word.ToString(), newFont, Brushes.Black, rectangle, sFormat);
                    if (generateImage)
                    {
                        bitmap.Save($@"{saveImagePath}/{word}.png", ImageFormat.Png);
                    }
                }
                catch (Exception ex)
                {
                    // On a drawing or saving error the bitmap and graphics are replaced and the
                    // character is skipped, so no line is written for it.
                    graphics.Dispose();
                    bitmap.Dispose();
                    bitmap = new Bitmap(Size, Size);
                    graphics = Graphics.FromImage(bitmap);
                    Console.WriteLine($"在生成字[{word}]时发生错误，错误消息为：{ex.Message}");
                    continue;
                }
                // Each data line is the character, a comma, then the ImageInfo text; the readers
                // rely on this by taking line[0] as the character and line[2..] as the signature.
                imgInfo = new ImageInfo(bitmap);
                writer.WriteLine($@"{word},{imgInfo}");
                graphics.Dispose();
                bitmap.Dispose();
                // Each character gets a new bitmap and Graphics, so nothing carries over from one
                // glyph to the next.
                bitmap = new Bitmap(Size, Size);
                graphics = Graphics.FromImage(bitmap);
            }
            writer.Close();
            writer.Dispose();
            graphics.Dispose();
            bitmap.Dispose();
            // The rename only happens when the loop finishes; if an exception escapes first, the
            // "[processing]" file is left behind and the matching methods keep ignoring it.
            File.Move(processFlag, dataPath);
        }

        /// <summary>
        /// Unlike GetFontImageInfo, the scale here is measured from the character itself, and the
        /// bitmap is never filled, so the background stays transparent. The caller owns the
        /// returned bitmap; null means measuring or drawing threw.
        /// </summary>
        public static Image GetCharImage(string fontFamily, char c)
        {
            using Font font = GetFont(fontFamily);
            var sFormat = new StringFormat
            {
                Alignment = StringAlignment.Center,
                LineAlignment = StringAlignment.Center
            };
            Rectangle rectangle = new Rectangle(0, 0, Size, Size);
            Bitmap bitmap = new Bitmap(Size, Size);
            using Graphics graphics = Graphics.FromImage(bitmap);
            graphics.SmoothingMode = SmoothingMode.AntiAlias;
            graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
            graphics.PixelOffsetMode = PixelOffsetMode.HighQuality;
            try
            {
                var fontSize = graphics.MeasureString(c.ToString(), font);
                var heightScale = rectangle.Height / fontSize.Height;
                var widthScale = rectangle.Width / fontSize.Width;
                var scale = Math.Min(heightScale, widthScale);
                var adjustFontSize = font.Size * scale;
                using var newFont = new Font(font.FontFamily, adjustFontSize);
                graphics.DrawString(c.ToString(), newFont, Brushes.Black, rectangle, sFormat);
                return bitmap;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// An empty or whitespace name throws. Otherwise an installed family is tried first; if the
        /// name is not installed, the family constructor throws ArgumentException and the font is
        /// loaded from "{name}.ttf" in the fonts folder instead. Either way the result is 16
        /// points.
        /// </summary>
        public static Font GetFont(string fontFamily)
        {
            if (string.IsNullOrWhiteSpace(fontFamily))
            {
                throw new ArgumentNullException("字体名不能为空");
            }
            try
            {
                return new Font(new FontFamily(fontFamily), 16);
            }
            catch (ArgumentException)
            {
                var ttfFilePath = FontFilePath + "/" + fontFamily + ".ttf";
                if (!File.Exists(ttfFilePath))
                {
                    throw new FileNotFoundException("未在系统或OFR字体文件夹中找到字体");
                }

                var collection = new PrivateFontCollection();
                collection.AddFontFile(ttfFilePath);
                // The first family in the private collection is used, whatever name is inside the
                // file.
                return new Font(collection.Families.FirstOrDefault(), 16);
            }
        }

        /// <summary>
        /// Scores one font's stored signatures against the image and returns up to top characters
        /// at or above the similar threshold, highest score first.
        /// </summary>
        public static Dictionary<char, float> GetTopSimilarWord(string fontName, Image img, int top = 10,
            float similar = 0.6f)
        {
            var dataFilePath = FontDataPath + "/" + fontName + ".txt";
            if (!File.Exists(dataFilePath))
            {
                throw new FileNotFoundException("字体信息文件不存在");
            }

            // The input is converted to black-and-white and resized to Size×Size so that its
            // signature can be compared with ones computed from 128-pixel glyphs.
            var sourceInfo = new ImageInfo(ImageHandler.ResizeImage(ImageHandler.GetBlackAndWhiteImage(img), Size, Size));
            var fontImgList = new List<KeyValuePair<char, float>>();
            using var reader = new StreamReader(dataFilePath);
            string line;
            // Reading stops at end of file or at the first blank line, so any lines after a blank
            // line are ignored.
            while (!string.IsNullOrWhiteSpace((line = reader.ReadLine()?.Trim())))
            {
                var word = line[0];
                var matchInfoString = line[2..];
                var matchInfo = sourceInfo.GetSimilarLevel(matchInfoString);
                if (matchInfo >= similar)
                {
                    fontImgList.Add(new KeyValuePair<char, float>(word, matchInfo));
                }
            }

            return fontImgList.OrderByDescending(item => item.Value)
                .Take(top).ToDictionary(item => item.Key, item => item.Value);
        }

        /// <summary>
        /// Same scoring as GetTopSimilarWord, but across every finished font data file, so one
        /// result list mixes characters from all fonts.
        /// </summary>
        public static List<FontMatchingInfo> GetTopSimilarFont(Image img, int top = 10, float similar = 0.6f)
        {
            var sourceInfo = new ImageInfo(ImageHandler.ResizeImage(ImageHandler.GetBlackAndWhiteImage(img), Size, Size));
            var fileList = new DirectoryInfo(FontDataPath).GetFiles()
                .Where(i => !i.Name.Contains("[processing]"));
            var fontImgList = new List<FontMatchingInfo>();
            var sw = new Stopwatch();
            foreach (var file in fileList)
            {
                sw.Start();
                // file.Name[..^4] removes the four-character ".txt" extension to recover the font
                // name used in GetFontImageInfo.
                Console.WriteLine("正在比对" + file.Name[..^4]);
                using var reader = new StreamReader(file.FullName);
                string line;
                while (!string.IsNullOrWhiteSpace((line = reader.ReadLine()?.Trim())))
                {
                    var word = line[0];
                    var matchInfoString = line[2..];
                    var matchInfo = sourceInfo.GetSimilarLevel(matchInfoString);
                    if (matchInfo >= similar)
                    {
                        fontImgList.Add(new FontMatchingInfo { FontFamily = file.Name[..^4], Word = word, Similar = matchInfo });
                    }
                }
                sw.Stop();
                Console.WriteLine($@"耗时{sw.ElapsedMilliseconds / 1000.0D}秒");
                sw.Reset();
            }

            return fontImgList.OrderByDescending(item => item.Similar).Take(top).ToList();
        }

        /// <summary>
        /// Returns one entry per font file that contains the character, using the first matching
        /// line only, with no threshold, sorted from best to worst.
        /// </summary>
        public static List<FontMatchingInfo> GetWordSimilarFont(Image img, char word)
        {
            var sourceInfo = new ImageInfo(ImageHandler.ResizeImage(ImageHandler.GetBlackAndWhiteImage(img), Size, Size));
            var fileList = new DirectoryInfo(FontDataPath).GetFiles()
                .Where(i => !i.Name.Contains("[processing]"));
            var fontImgList = new List<FontMatchingInfo>();
            foreach (var file in fileList)
            {
                using var reader = new StreamReader(file.FullName);
                string line;
                while (!string.IsNullOrWhiteSpace((line = reader.ReadLine()?.Trim())))
                {
                    if (line[0] == word)
                    {
                        var matchInfoString = line[2..];
                        var matchInfo = sourceInfo.GetSimilarLevel(matchInfoString);
                        fontImgList.Add(new FontMatchingInfo
                        {
                            FontFamily = file.Name[..^4],
                            Word = word,
                            Similar = matchInfo
                        });
                        break;
                    }
                }
            }

            return fontImgList.OrderByDescending(item => item.Similar).ToList();
        }

        /// <summary>
        /// If binarisation finds no character blocks, it is repeated once with enableRever set; if
        /// that also finds none, the method returns without adding anything. All paths that finish
        /// return true, so results come only through list; the in modifier stops the reference from
        /// being reassigned but still lets entries be added.
        /// </summary>
        public static bool GetWordSimilarFont(Image img, char word, in List<FontMatchingInfo> list)
        {
            var enableRever = false;
            Image binaryImg;
            WordImageBlock[] wordList;
            while (true)
            {
                binaryImg = ImageHandler.DoBinaryzation(img, enableRever);
                wordList = WordImageBlock.FindWord(binaryImg);
                if (wordList.Length != 0 || enableRever)
                {
                    break;
                }
                else
                {
                    enableRever = true;
                }
            }
            if (wordList.Length == 0)
            {
                return true;
            }

            // All found blocks are merged into one block containing the whole character. Each
            // intermediate block and each absorbed item are disposed once they have been combined.
            WordImageBlock srcImg = null;
            foreach (var wordItem in wordList)
            {
                if (srcImg == null)
                {
                    srcImg = wordItem;
                }
                else
                {
                    var temp = srcImg;
                    srcImg = srcImg.Combine(wordItem);
                    temp.Dispose();
                    wordItem.Dispose();
                }
            }
            binaryImg = ImageHandler.ResizeImageAutoRatio(srcImg.Image, new Size(Size, Size));
            srcImg.Dispose();

            var fileList = new DirectoryInfo(FontDataPath).GetFiles()
                .Where(i => !i.Name.Contains("[processing]"));
            foreach (var file in fileList)
            {
                var fontName = file.Name[..^4];
                // The glyph is rendered live with GetCharImage rather than read from the data
                // file; the data file's name only supplies the font name.
                var targetImg = GetCharImage(fontName, word);
                var targetWordList = WordImageBlock.FindWord(targetImg);
                WordImageBlock targetTemp = null;
                foreach (var item in targetWordList)
                {
                    if (targetTemp == null)
                    {
                        targetTemp = item;
                    }
                    else
                    {
                        var temp = targetTemp;
                        targetTemp = targetTemp.Combine(item);
                        temp.Dispose();
                        item.Dispose();
                    }
                }
                targetImg = ImageHandler.ResizeImageAutoRatio(targetTemp.Image, new Size(Size, Size));
                targetTemp.Dispose();
                double matchInfo = 0;
                // Both images are cut into parts with the same 16×16 size argument, and parts are
                // paired by index. The font's score is the mean of ComparisonWordImage over all
                // pairs.
                var split = ImageHandler.SplitImageToParts(targetImg, new Size(16, 16));
                var srcSplit = ImageHandler.SplitImageToParts(binaryImg, new Size(16, 16));
                for (int i = 0; i < split.Length; i++)
                {
                    matchInfo += ComparisonWordImage(split[i], srcSplit[i]);
                    split[i].Dispose();
                    srcSplit[i].Dispose();
                }
                matchInfo /= split.Length;
                // The lock serialises adds when several calls fill the same list at once.
                lock (list)
                {
                    list.Add(new FontMatchingInfo
                    {
                        FontFamily = fontName,
                        Similar = (float)matchInfo,
                        Word = word
                    });
                }
            }
            return true;
        }

        /// <summary>
        /// Counts non-white pixels per column and per row, then sums each pair of neighbouring
        /// entries into half-length arrays; an odd length keeps the last entry alone. Because of
        /// this, the sum of each array equals the image's total dark pixel count. The score is 1
        /// minus the mean of the squared count differences, each divided by the array length. For
        /// example, 16-wide parts give length 8: 20 dark pixels against 12 gives X = Y = (8/8)² =
        /// 1, so the score is 0. Equal counts score 1, and large differences go negative.
        /// </summary>
        private static double ComparisonWordImage(Bitmap src, Bitmap target)
        {
            static int Sum(int[] arr)
            {
                var sum = 0;
                foreach (var item in arr)
                {
                    sum += item;
                }
                return sum;
            }

            Tuple<int[], int[]> GetVectorGroup(Bitmap image)
            {
                int[] vector = new int[image.Width];
                int[] vector2 = new int[image.Height];
                for (int y = 0; y < image.Height; y++)
                {
                    for (int x = 0; x < image.Width; x++)
                    {
                        Color pixel = image.GetPixel(x, y);
                        if (pixel.R != 255 || pixel.G != 255 || pixel.B != 255)
                        {
                            vector[x]++;
                            vector2[y]++;
                        }
                    }
                }
                var vector16 = new int[vector.Length % 2 == 0 ? vector.Length / 2 : vector.Length / 2 + 1];
                var vector216 = new int[vector2.Length % 2 == 0 ? vector2.Length / 2 : vector2.Length / 2 + 1];
                FillVectorArray(vector, vector16);
                FillVectorArray(vector2, vector216);
                return new Tuple<int[], int[]>(vector16, vector216);
            }

            void FillVectorArray(int[] srcArr, int[] vecArr)
            {
                for (int i = 0; i < vecArr.Length; i++)
                {
                    int n = i * 2;
                    vecArr[i] = srcArr[n] + ((n + 1 < srcArr.Length) ? srcArr[n + 1] : 0);
                }
            }

            Tuple<int[], int[]> src_x16_y16 = GetVectorGroup(src);
            Tuple<int[], int[]> target_x16_y16 = GetVectorGroup(target);

            double X = (double)(Sum(target_x16_y16.Item1) - Sum(src_x16_y16.Item1)) / src_x16_y16.Item1.Length;
            X *= X;
            double Y = (double)(Sum(target_x16_y16.Item2) - Sum(src_x16_y16.Item2)) / src_x16_y16.Item2.Length;
            Y *= Y;
            return 1 - ((X + Y) / 2.0);
        }

        /// <summary>
        /// Makes an image imgHeight pixels tall whose width follows from the text. An omitted
        /// background becomes transparent.
        /// </summary>
        public static Image GetStringImage(string fontFamily, string content, int imgHeight,
            Color fontColor, Color bgColor = default)
        {
            Font font = GetFont(fontFamily);
            if (bgColor == default)
            {
                bgColor = Color.Transparent;
            }
            var sFormat = new StringFormat
            {
                Alignment = StringAlignment.Center,
                LineAlignment = StringAlignment.Center
            };
            // A trailing "." is added to the measured text, and the measurement uses the 16-point
            // baseline on a throwaway bitmap. For example, imgHeight 64 and a measured height of
            // 20 give scale 3.2, a 51.2-point font, and a width of floor(measured width × 3.2).
            var contextSize = Graphics.FromImage(new Bitmap(imgHeight, imgHeight)).MeasureString(content + ".", font);
            var heightScale = imgHeight / contextSize.Height;
            var adjustFontSize = font.Size * heightScale;
            font = new Font(font.FontFamily, adjustFontSize);

            Rectangle rectangle = new Rectangle(0, 0, (int)Math.Floor(contextSize.Width * heightScale), imgHeight);
            Bitmap bitmap = new Bitmap(rectangle.Width, rectangle.Height);
            Graphics graphics = Graphics.FromImage(bitmap);
            graphics.SmoothingMode = SmoothingMode.AntiAlias;
            graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
            graphics.PixelOffsetMode = PixelOffsetMode.HighQuality;
            graphics.FillRectangle(new SolidBrush(bgColor), rectangle);
            graphics.DrawString(content, font, new SolidBrush(fontColor), rectangle, sFormat);
            font.Dispose();
            graphics.Dispose();
            // The caller owns the returned bitmap.
            return bitmap;
        }
    }
}
