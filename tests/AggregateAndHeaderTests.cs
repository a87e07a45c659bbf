/*
 * Checks how jAggregate names itself on Init, copies itself and reads the digits out of its name.
 * It also checks that CustomHeaderBody paints a hatch when given a drawing context built on a
 * plain bitmap.
 */
using System.Drawing;
using BralaFen.Models.DataModels;
using BralaFen.OtherModels;
using unvell.ReoGrid.Rendering;
using Xunit;

namespace Tests
{
    public class AggregateAndHeaderTests
    {
        [Fact]
        public void InitNamesTheEntryAfterItsIdUnlessANameIsGiven()
        {
            var unnamed = new jAggregate();
            unnamed.Init();
            var named = new jAggregate();
            // With a name, Init keeps it. Without one, the name is "Aggregate" plus the entry's
            // id, and two entries made one after the other get different ids.
            named.Init("Sum(3)");

            Assert.Equal("Aggregate" + unnamed.id, unnamed.Name);
            Assert.Equal("", unnamed.Expression);
            Assert.Equal("Sum(3)", named.Name);
            Assert.NotEqual(unnamed.id, named.id);
        }

        [Fact]
        public void CopyBySelfIsANewEntryWithTheSameIdAndFields()
        {
            var source = new jAggregate();
            source.Init("Total");
            source.Expression = "[Orders.Amount]";
            source.PrintOn = "DataBand1";

            jAggregate copy = source.CopyBySelf();

            Assert.NotSame(source, copy);
            // The copy must be a different object, yet its id matches, so CopyBySelf does not make
            // a new id the way Init does.
            Assert.Equal(new[] { source.id, source.Name, source.Expression, source.PrintOn }, new[] { copy.id, copy.Name, copy.Expression, copy.PrintOn });
        }

        [Theory]
        [InlineData("Sum(24)", "24")]
        [InlineData("Sum(24) ", "")]
        [InlineData("Sum(-3)", "")]
        [InlineData(null, "")]
        public void GetDigitPartOfNameReadsTrailingDigitsInParentheses(string name, string expected)
        {
            var aggregate = new jAggregate { Name = name };
            Assert.Equal(expected, aggregate.GetDigitPartOfName());
        }

        [Fact]
        public void HeaderBodyPaintsATranslucentBlueVioletHatchOverTheHeader()
        {
            // The 40 by 20 bitmap matches the header size passed to OnPaint, so the scan below
            // covers the whole painted area.
            using (var bitmap = new Bitmap(40, 20))
            {
                using (Graphics graphics = Graphics.FromImage(bitmap))
                {
                    graphics.Clear(Color.White);
                    new CustomHeaderBody().OnPaint(new CellDrawingContext(graphics), new unvell.ReoGrid.Graphics.Size(40, 20));
                }

                bool hatch = false, white = false;
                for (int x = 0; x < 40; x++)
                {
                    for (int y = 0; y < 20; y++)
                    {
                        Color pixel = bitmap.GetPixel(x, y);
                        white |= pixel.ToArgb() == Color.White.ToArgb();
                        // A hatch pixel is found by its colour: blue above red above green, blue
                        // under 255, and red above BlueViolet's 138. BlueViolet blended over white
                        // gives such a pixel, while solid BlueViolet (138, 43, 226) fails the last
                        // test, so the hatch must be drawn translucent.
                        hatch |= pixel.B < 255 && pixel.B > pixel.R && pixel.R > pixel.G && pixel.R > Color.BlueViolet.R;
                    }
                }
                Assert.True(hatch);
                // At least one pixel must stay pure white, so the pattern must leave part of the
                // header unpainted.
                Assert.True(white);
            }
        }
    }
}
