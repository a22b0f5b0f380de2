/*
 * Builds a Style from a string of colon-separated key and value pairs, then checks that Merge
 * applies a second such string over it and changes only the keys that string names. Quoted values
 * keep their inner colons, and the test expects the character reference &#x003A; to come back as a
 * plain colon.
 */
using System.Drawing;
using Ixritra.PM.Decision;
using Xunit;

namespace Ixritra.Tests
{
    public class StyleTests
    {
        [Fact]
        public void ParsesAStyleStringAndMergesASecondOne()
        {
            Style style = new Style("bc:ff0000ff:fc:ffff00ff:fp:24:fs:1:lbs:2:tbc:ff00ff00:ha:3:va:9:nf:\"#,##0.00\":we:t:fm:\"=A1:B2\"");
            Assert.Equal(Color.FromArgb(255, 0, 0, 255), style.BackColor);
            Assert.Equal(Color.FromArgb(255, 255, 0, 255), style.ForeColor);
            // fp:24 gives a 24-point font, and fs:1 gives a bold one, which matches
            // System.Drawing.FontStyle.Bold, whose value is 1.
            Assert.Equal(24f, style.StyleFont.Size);
            Assert.True(style.StyleFont.Bold);
            Assert.Equal(Style.BorderStyle.Medium, style.LeftBorderStyle);
            Assert.Equal(Style.BorderStyle.NotSet, style.RightBorderStyle);
            Assert.Equal(Color.FromArgb(255, 0, 255, 0), style.TopBorderColor);
            Assert.Equal(Style.HorizontalAlignmentType.Center, style.HorizontalAlignment);
            Assert.Equal(Style.VerticalAlignmentType.NotSet, style.VerticalAlignment); // 9 is out of range
            Assert.Equal("#,##0.00", style.NumberFormat);
            Assert.Equal(Style.TrueFalse.True, style.Writeable);
            Assert.Equal("=A1:B2", style.Formula);

            // Merge names only the back colour, the font style and the number format, so the fore
            // colour, the font size and the left border must keep their values from the
            // constructor.
            style.Merge("bc:ff00ff00:fs:2:nf:\"h&#x003A;mm\"");
            Assert.Equal(Color.FromArgb(255, 0, 255, 0), style.BackColor);
            Assert.Equal(Color.FromArgb(255, 255, 0, 255), style.ForeColor);
            Assert.Equal(24f, style.StyleFont.Size);
            // fs:2 replaces the font style rather than adding to it: the font turns italic
            // (FontStyle.Italic is 2) and loses bold, while the 24-point size stays.
            Assert.True(style.StyleFont.Italic && !style.StyleFont.Bold);
            Assert.Equal("h:mm", style.NumberFormat);
            Assert.Equal(Style.BorderStyle.Medium, style.LeftBorderStyle);

            // a colon escaped in the constructor's nf, a quoted formula with a colon in Merge
            style = new Style("nf:\"h&#x003A;mm\"");
            // The test expects the colon inside the brackets to stay within the formula instead of
            // splitting the pair there.
            style.Merge("fm:\"=SUM(A1:B2)\"");
            Assert.Equal("=SUM(A1:B2)", style.Formula);
            Assert.Equal("h:mm", style.NumberFormat);
        }
    }
}
