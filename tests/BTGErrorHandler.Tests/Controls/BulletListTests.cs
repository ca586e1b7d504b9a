/*
 * Renders a BulletList into a bitmap and checks it in bands one font height tall: the title and
 * each item sit on their own lines, with nothing drawn below.
 */
using System.Drawing;
using BririMex.DeskTop.UIControls.Wizards.Controls;
using Xunit;

namespace BTGErrorHandler.Tests.Controls
{
    public class BulletListTests
    {
        /// <summary>
        /// Returns true when any pixel in rows top through bottom − 1 is darker than half
        /// brightness, which counts as ink in black on white.
        /// </summary>
        private static bool Inked(Bitmap bitmap, int top, int bottom)
        {
            for (int y = top; y < bottom; y++)
            {
                for (int x = 0; x < bitmap.Width; x++)
                {
                    if (bitmap.GetPixel(x, y).GetBrightness() < 0.5f)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        [Fact]
        public void DrawsEachItemOnItsOwnLineBelowTheText()
        {
            using (BulletList list = new BulletList())
            using (Bitmap bitmap = new Bitmap(200, 100))
            {
                list.Size = bitmap.Size;
                list.BackColor = Color.White;
                list.ForeColor = Color.Black;
                list.Text = "Steps";
                list.Items.Add("one");
                list.Items.Add("two");
                list.DrawToBitmap(bitmap, new Rectangle(Point.Empty, bitmap.Size));

                // With a title and two items, each of the first three bands must hold ink. For
                // example, with a font height of 13 that means rows 0–12, 13–25 and 26–38 are
                // inked, and rows from 41 down must be blank.
                int line = list.Font.Height;
                Assert.True(Inked(bitmap, 0, line));
                Assert.True(Inked(bitmap, line, 2 * line));
                Assert.True(Inked(bitmap, 2 * line, 3 * line));
                Assert.False(Inked(bitmap, 3 * line + 2, bitmap.Height));
            }
        }
    }
}
