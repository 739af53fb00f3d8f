/*
 * Checks how the progress bar paints by rendering it into a bitmap and reading single pixels or
 * pixel counts. The tests cover the fill fraction in both orientations, an empty range, text
 * colour against the fill and the background, and the embedded toolbox image.
 */
using System;
using System.Drawing;
using Xunit;

namespace ZPrgBar.Tests
{
    public class ProgressBarTests
    {
        private static Bitmap Render(ProgressBar bar)
        {
            Bitmap bitmap = new Bitmap(bar.Width, bar.Height);
            bar.DrawToBitmap(bitmap, new Rectangle(0, 0, bar.Width, bar.Height));
            return bitmap;
        }

        private static int CountPixels(Bitmap bitmap, Color color)
        {
            int count = 0;
            // Starting at 2 and stopping two short of each edge leaves out the 2-pixel border, so
            // only the inside of the bar is counted.
            for (int x = 2; x < bitmap.Width - 2; x++)
            {
                for (int y = 2; y < bitmap.Height - 2; y++)
                {
                    if (bitmap.GetPixel(x, y).ToArgb() == color.ToArgb())
                    {
                        count++;
                    }
                }
            }
            return count;
        }

        [Fact]
        public void HorizontalFillsFractionFromTheLeft()
        {
            // (150 - 100) / (300 - 100) gives 25 %, and 236 * 0.25 = 59 columns, so column 60 is
            // the last filled one.
            ProgressBar bar = new ProgressBar { Min = 100, Max = 300, Value = 150 };
            Bitmap bitmap = Render(bar);
            // 25 % of the inside width of 236 pixels: columns 2 to 60.
            Assert.Equal(bar.ForeColor.ToArgb(), bitmap.GetPixel(2, 5).ToArgb());
            Assert.Equal(bar.ForeColor.ToArgb(), bitmap.GetPixel(60, 5).ToArgb());
            Assert.Equal(bar.BackColor.ToArgb(), bitmap.GetPixel(61, 5).ToArgb());

            // An empty range, as while the range is being set, paints no fill.
            bar.Max = 100;
            Assert.Equal(bar.BackColor.ToArgb(), Render(bar).GetPixel(2, 5).ToArgb());
        }

        [Fact]
        public void VerticalFillRisesFromTheBottom()
        {
            ProgressBar bar = new ProgressBar { Size = new Size(40, 240), Value = 25 };
            bar.Orientation = OrientationType.zOrientationVertical;
            Bitmap bitmap = Render(bar);
            // 25 % of the inside height of 236 pixels: rows 179 to 237.
            Assert.Equal(bar.ForeColor.ToArgb(), bitmap.GetPixel(3, 237).ToArgb());
            // Counting 59 rows up from the bottom inside row 237 ends at row 179, and the 2-pixel
            // border lies below.
            Assert.Equal(bar.ForeColor.ToArgb(), bitmap.GetPixel(3, 179).ToArgb());
            Assert.Equal(bar.BackColor.ToArgb(), bitmap.GetPixel(3, 178).ToArgb());
        }

        [Fact]
        public void TextShowsPercentAndBarTextInContrastingColours()
        {
            // A large bold font, so that the strokes hold pixels in the exact colour.
            ProgressBar bar = new ProgressBar { Value = 0, BarText = "" };
            bar.Font = new Font(FontFamily.GenericSansSerif, 16, FontStyle.Bold);
            // With Value 0 there is no fill, so any ForeColor pixels come from text alone;
            // emptyText above zero shows that text is drawn even when BarText is empty.
            int emptyText = CountPixels(Render(bar), bar.ForeColor);
            bar.BarText = " % done";
            Assert.True(CountPixels(Render(bar), bar.ForeColor) > emptyText);
            Assert.True(emptyText > 0);

            // At 100 the whole inside is filled with ForeColor, so any BackColor pixels can only
            // come from text drawn in the contrasting colour.
            bar.Value = 100;
            Assert.True(CountPixels(Render(bar), bar.BackColor) > 0);
        }

        [Fact]
        public void ToolboxBitmapIsEmbedded()
        {
            ToolboxBitmapAttribute attribute = (ToolboxBitmapAttribute)Attribute.GetCustomAttribute(
                typeof(ProgressBar), typeof(ToolboxBitmapAttribute));
            Assert.NotNull(attribute.GetImage(typeof(ProgressBar)));
        }
    }
}
