/*
 * Tests the text formatter alone and through the INP-to-TXT conversion. FormatText wraps,
 * justifies and centres lines against its margins, and SetValueFromString reads numbers out of
 * bracketed directives. TextFileUtility.CreateTXTFileFromINP applies such directives, line by
 * line, to an INP file. The App collection runs the shared fixture first, so settings and the
 * logger exist before any formatter is built.
 */
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using Xunit;

namespace LandaRa.Tests
{
    [Collection("App")]
    public class FormattingTests
    {
        private const string Sentence = "THE CONTRACTOR SHALL MAINTAIN TRAFFIC ON THE EXISTING BRIDGE UNTIL THE NEW SUPERSTRUCTURE IS COMPLETE AND THE APPROACH SLABS HAVE CURED FOR AT LEAST SEVEN DAYS.";

        [Fact]
        public void WrapTextJustifiesFullLinesToTheMarginsAndLeavesTheLastLineRagged()
        {
            FormatText format = new FormatText { fText = new List<string> { Sentence } };

            List<string> lines = format.WrapText();

            // With the default margins there are three text lines and then one empty string that
            // ends the paragraph. The first line starts one space in and the rest five.
            Assert.Equal(4, lines.Count);
            // Full lines are stretched to 79 characters, one less than the right margin of 80.
            // Here the four spare spaces go to the first four gaps, one each.
            Assert.Equal(" THE  CONTRACTOR  SHALL  MAINTAIN  TRAFFIC ON THE EXISTING BRIDGE UNTIL THE NEW", lines[0]);
            Assert.Equal("     SUPERSTRUCTURE  IS COMPLETE AND THE APPROACH SLABS HAVE CURED FOR AT LEAST", lines[1]);
            Assert.Equal("     SEVEN DAYS.", lines[2]);
            Assert.Equal("", lines[3]);
            // Collapsing the spaces and joining the lines gives the sentence back, so no word was
            // lost, split or repeated.
            Assert.Equal(Sentence, string.Join(" ", lines.Select(x => string.Join(" ", x.Split(new[] { ' ' }, System.StringSplitOptions.RemoveEmptyEntries)))).Trim());
        }

        [Fact]
        public void WrapTextSpreadsManySpacesLeftFirstAndSplitsWordsJoinedByAPeriodButNotNumbersInAnyCulture()
        {
            // A right margin of 21 gives 20-character lines, and a line spacing of 2 puts an empty
            // string after every line.
            FormatText format = new FormatText { rightMargin = 21, lineSpacing = 2, fText = new List<string> { "AAAA BBBB CCCC DDDDDD 4.THE 2.5 PCT" } };
            // The line " AAAA BBBB CCCC" is 15 characters, so 5 spaces are added over two gaps: 3
            // go to the left gap and 2 to the right. "4.THE" is split after its period, but "2.5"
            // stays whole.
            string[] expected = { " AAAA    BBBB   CCCC", "", "     DDDDDD  4.  THE", "", "     2.5 PCT", "" };

            Assert.Equal(expected, format.WrapText());

            CultureInfo culture = CultureInfo.CurrentCulture;
            // fr-FR writes decimals with a comma, so the result must not depend on the current
            // culture's decimal separator.
            CultureInfo.CurrentCulture = new CultureInfo("fr-FR");
            try
            {
                Assert.Equal(expected, format.WrapText());
            }
            finally
            {
                // Restores the culture, because the other tests run on the same thread afterwards.
                CultureInfo.CurrentCulture = culture;
            }
        }

        [Fact]
        public void WrapTextKeepsAWordLongerThanTheLineAndOneStartingWithAPeriodWhole()
        {
            FormatText format = new FormatText { rightMargin = 12, fText = new List<string> { "AB LONGWORDLONGWORD .5 CD" } };

            // A width of 11 can't hold the long word, so it gets a line of its own and is not
            // broken. A line holding one word is left unpadded, and ".5" stays whole.
            Assert.Equal(new[] { " AB", "     LONGWORDLONGWORD", "     .5 CD", "" }, format.WrapText());
        }

        [Fact]
        public void CenterTextAndFlagValues()
        {
            FormatText format = new FormatText();

            // (80 - 10) / 2 = 35 leading spaces.
            Assert.Equal(new string(' ', 35) + "0123456789", format.CenterText("0123456789"));
            format.rightMargin = 41;
            // (41 - 8) / 2 = 16.5; the half is dropped, giving 16.
            Assert.Equal(new string(' ', 16) + "ABCDEFGH", format.CenterText("ABCDEFGH"));
            Assert.Equal(60, format.SetValueFromString("[RIGHT MARGIN=60]", 80));
            // With no '=' the default passed in comes back.
            Assert.Equal(80, format.SetValueFromString("[RIGHT MARGIN]", 80));
            Assert.Equal(5, format.SetValueFromString("[INDENT BODY=X]", 5));
            // Blank text yields 0, not the default.
            Assert.Equal(0, format.SetValueFromString(" ", 5));
        }

        [Fact]
        public void TXTFollowsTheDirectivesOfTheINP()
        {
            string folder = AppFixture.NewFolder();
            string inp = Path.Combine(folder, "wall.inp");
            File.WriteAllLines(inp, new[] {
                "[RIGHT MARGIN=40]", "[INDENT FIRST LINE=3]", "[INDENT BODY=2]",
                "[CENTER HEADER]WALL", "[CENTER]NOTES", "[SPACE]",
                "[WORD WRAP]", "THE WALL BACKFILL SHALL BE", "FREE DRAINING GRANULAR MATERIAL.", "[END WORD WRAP]",
                "[LITERAL]", "  TABLE A   1.5", "", "[END LITERAL]",
                "STRAY TEXT", "[WORD WRAP]", "[B] LAST.", "[END WORD WRAP]" });

            // The TXT is written beside the INP in a fresh temp folder.
            TextFileUtility.CreateTXTFileFromINP(Path.Combine(folder, "wall.txt"), inp);

            // Both center directives centre on the 40 margin: (40 - 4) / 2 = 18 and (40 - 5) / 2 =
            // 17. The wrap block becomes one paragraph, with 3 spaces before its first line and 2
            // before the next. Literal lines are copied as they are, and the empty one becomes a
            // single space. "STRAY TEXT" sits outside any block and is left out. The [B] tag is
            // dropped from "[B] LAST.".
            Assert.Equal(new[] {
                "                  WALL", "                 NOTES", "",
                "   THE  WALL  BACKFILL  SHALL  BE  FREE",
                "  DRAINING GRANULAR MATERIAL.", "",
                "  TABLE A   1.5", " ",
                "   LAST.", "" }, File.ReadAllLines(Path.Combine(folder, "wall.txt")));
        }
    }
}
