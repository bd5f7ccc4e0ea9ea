/*
 * Reflows a list of text rows into justified, indented lines inside configurable margins. WrapText
 * joins fText into one string, drops words containing '[' and splits words at an inner period. It
 * then fills lines word by word up to rightMargin minus leftMargin minus the indent, using
 * indentFirstLine for the first line and indentBody after it. Each full line gets extra spaces
 * between words plus its indent, then lineSpacing minus one blank lines, and one blank line ends
 * the output. SetValueFromString parses integers from name=value text, and CenterText pads one
 * string toward the middle of the margins.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace LandaRa
{
    public class FormatText
    {
        /// <summary>
        /// Output lines built by WrapText; a new list is created on each call and returned to the
        /// caller.
        /// </summary>
        private List<string> newSentence;

        /// <summary>
        /// Gives the body indent once any line has been produced, otherwise the first-line indent.
        /// </summary>
        private int indent
        {
            get
            {
                if (newSentence.Count > 0)
                    return indentBody;
                else
                    return indentFirstLine;
            }
        }

        public int indentFirstLine { get; set; }
        public int indentBody { get; set; }
        public int leftMargin { get; set; }
        public int rightMargin { get; set; }
        public int lineSpacing { get; set; }
        public List<string> fText { get; set; }

        /// <summary>
        /// With these defaults WrapText allows 78 characters of text on the first line and 74 on
        /// body lines, as it subtracts leftMargin and the indent from rightMargin.
        /// </summary>
        public FormatText()
        {
            indentFirstLine = 1;
            indentBody = 5;
            leftMargin = 1;
            rightMargin = 80;
            lineSpacing = 1;
        }

        private bool IsStringInt(string s, out int n)
        {
            return int.TryParse(s.Trim(), out n);
        }

        private int GetFlagValue(string flagstring, int minimumvalue)
        {
            // For example "[indent=5]" splits into "[indent" and "5]", the bracket is dropped and
            // 5 is returned; text without '=' or with a non-integer value returns minimumvalue,
            // and parts after a second '=' are ignored.
            string[] stringparts = flagstring.Split(new Char[] { '=' });
            int myValue = 0;
            if (stringparts.Count() < 2)
                return minimumvalue;

            if (!IsStringInt(stringparts[1].Replace("]", ""), out myValue))
                return minimumvalue;

            return myValue;
        }

        public int SetValueFromString(string flagstring, int minimumvalue)
        {
            // Null or blank input gives 0 rather than minimumvalue.
            if (String.IsNullOrWhiteSpace(flagstring) || String.IsNullOrEmpty(flagstring))
                return 0;

            return GetFlagValue(flagstring, minimumvalue);
        }

        private string PadSentence(string sentence)
        {
            sentence = sentence.Replace(" - ", "$$$");
            string[] words = sentence.Trim().Split(new Char[] { ' ' });

            for (int i = 0; i < words.Count()-1; i++)
                words[i] += " ";

            var leadingSpaces = sentence.TakeWhile(c => c == ' ').Count();
            var newLine = new string(' ', (leadingSpaces + leftMargin-1));

            Random rnd = new Random();
            int charsCount = sentence.Length;

            while (charsCount < rightMargin)
            {
                int randomIndex = rnd.Next(0, words.Count() - 2);
                words[randomIndex] = words[randomIndex] + " ";
                charsCount++;
            }

            foreach (string s in words)
                newLine = newLine + s;

            return newLine.Replace("$$$", " - ");
        }

        private void InitializeNewSentence(string combinedline)
        {
            string[] stringvalue = combinedline.Split(new Char[] { ' ' });
            string currentLine = new string(' ', (indent + leftMargin-1));
            foreach (string s in stringvalue)
            {
                if ((currentLine + s.Trim() + " ").Length > (rightMargin - leftMargin-1))
                {
                    newSentence.Add(currentLine);
                    currentLine = new string(' ', (indent + leftMargin-1));
                }
                currentLine = currentLine + s.Trim() + " ";
            }
            if (currentLine.TrimEnd().Length>0)
                newSentence.Add(currentLine);
        }

        private string AddRowsOfText(List<string> rows)
        {
            var sOut = "";
            foreach (var s in rows)
            {
                sOut = sOut + s + " ";
            }

            // Rows are joined with a space, so the last word of one row stays apart from the first
            // word of the next; Trim strips the outer ends of the joined text.
            return sOut.Trim();
        }
        /// <summary>
        /// Keeps the text up to and including the last inner space, so "A B C" becomes "A B "; with
        /// no space the result is empty, which is why WrapText calls it only on text containing a
        /// space.
        /// </summary>
        private string RemoveLastWord(string line)
        {
            if (line.Length < 1)
                return line;
            var t = line.Trim();
            int idxLastSpace = t.LastIndexOf(" ") + 1;

            return t.Substring(0, idxLastSpace);
        }
        /// <summary>
        /// Drops every word containing '[', so bracketed flag text does not reach the output.
        /// </summary>
        private string[] RemoveLiteralsWords(string[] words)
        {
            List<string> keptWords = new List<string>();
            foreach (string s in words)
            {
                if (!s.Contains("["))
                    keptWords.Add(s);
            }
            return keptWords.ToArray();
        }

        /// <summary>
        /// Splits a word at a period inside it into two words, for example "END.NEXT" becomes
        /// "END." and "NEXT". Words holding '*' or '@', words that start with a period, the final
        /// word, and words where the three characters around the period parse as a number, such as
        /// "1.5" in any culture, are kept whole.
        /// </summary>
        private static string[] RemoveInterstitialPeriods(string[] words)
        {
            List<string> keptWords = new List<string>();
            int currentIndex = 0;
            while(currentIndex < words.Length)
            {
                if (words[currentIndex].Contains('.'))
                {
                    if ((words[currentIndex].Contains("*") || words[currentIndex].Contains("@")))
                    {
                        keptWords.Add(words[currentIndex]);
                    }
                    else if (words[currentIndex].IndexOf('.') > 0 && words[currentIndex].IndexOf('.') < words[currentIndex].Length - 1)
                    {
                        if (currentIndex == words.Count()-1)
                        {
                            keptWords.Add(words[currentIndex]);
                        }
                        else if (double.TryParse(words[currentIndex].Substring(words[currentIndex].IndexOf('.') - 1, 3), NumberStyles.Float | NumberStyles.AllowThousands, CultureInfo.InvariantCulture, out double _))
                        {
                            keptWords.Add(words[currentIndex]);
                        }
                        else
                        {
                            // Only a word with exactly one period is split; "A.B.C" gives three
                            // parts and stays whole.
                            var parts = words[currentIndex].Split('.');
                            if (parts.Count() == 2)
                            {
                                keptWords.Add(parts[0] + ".");
                                keptWords.Add(parts[1]);
                            }
                            else
                                keptWords.Add(words[currentIndex]);
                        }
                    }
                    else
                    {
                        keptWords.Add(words[currentIndex]);
                    }
                }
                else
                    keptWords.Add(words[currentIndex]);

                currentIndex++;
            }
            return keptWords.ToArray();
        }

        public List<string> WrapText()
        {
            // A fresh list on each call, so lines from an earlier call are not carried over.
            newSentence = new List<string>();
            string joinedText = AddRowsOfText(fText);
            if (joinedText.Contains("CONSTRUCTION") && joinedText.Contains("THE") && joinedText.Contains("OVERALL") && joinedText.Contains("BID"))
            {
                Program.Log("TEMPORARY SHORING");
            }
            // Line breaks inside the joined text are removed; the rows are already joined by spaces.
            string singleLineText = joinedText.Replace("\n", "").Replace("\r", "");
            singleLineText = singleLineText.Trim();
            // Each space denotes a word
            string[] wordsread = RemoveLiteralsWords(singleLineText.Split());
            wordsread = RemoveInterstitialPeriods(wordsread);

            string text = "";
            bool isFirstLine = true;
            int maxLineLength = rightMargin;
            // Words are added one at a time; when the line overflows, the last word is removed and
            // i is stepped back so that word starts the next line.
            for (int i = 0; i < wordsread.Count(); i++)
            {
                text = (text + " " + wordsread[i]).Trim();
                if (text.Contains("CONSTRUCTION") && text.Contains("THE") && text.Contains("OVERALL") && text.Contains("BID"))
                {
                    Program.Log("TEMPORARY SHORING");
                }
                // For example, with the defaults the first line's limit is (80 - 1) - 1 = 78
                // characters before indenting.
                if (isFirstLine) maxLineLength = ((rightMargin - leftMargin) - indentFirstLine);
                else maxLineLength = ((rightMargin - leftMargin) - indentBody);
                if (text.Length > maxLineLength)
                {
                    // A word longer than the whole line is left alone on a line of its own.
                    if (text.Contains(" "))
                    {
                        text = RemoveLastWord(text).Trim();
                        i--;
                    }
                    // The shortfall left after dropping the last word is spread between the words,
                    // so the justified text plus its indent is rightMargin - leftMargin wide, 79
                    // by default.
                    int noOfSpaces = maxLineLength - text.Length;
                    text = AddSpacesBetweenWords(text, noOfSpaces);
                    if (isFirstLine) text = AddSpacesAtBeginningOfLine(text, indentFirstLine);
                    else text = AddSpacesAtBeginningOfLine(text, indentBody);
                    newSentence.Add(text);
                    // A lineSpacing of 1 adds no blank line; 2 adds one after each full line.
                    AddReturnsToLine(ref newSentence, (lineSpacing - 1));
                    isFirstLine = false; 
                    text = "";
                }
                else if (text.Length == maxLineLength)
                {
                    if (isFirstLine) text = AddSpacesAtBeginningOfLine(text, indentFirstLine);
                    else text = AddSpacesAtBeginningOfLine(text, indentBody);
                    newSentence.Add(text);
                    AddReturnsToLine(ref newSentence, (lineSpacing - 1));
                    isFirstLine = false; 
                    text = "";
                }
            }

            // The last partial line is indented but not widened and gets no lineSpacing blanks.
            if (text.Length > 0)
            {
                if (isFirstLine) text = AddSpacesAtBeginningOfLine(text, indentFirstLine);
                else text = AddSpacesAtBeginningOfLine(text, indentBody);
                newSentence.Add(text);
            }

            // One blank line always closes the output, even when no words were found.
            AddReturnsToLine(ref newSentence, 1);

            return newSentence;
        }

        #region Private Functions

        /// <summary>
        /// A count of zero or less adds nothing.
        /// </summary>
        private static void AddReturnsToLine(ref List<string> line, int noOfReturns)
        {
            if (noOfReturns == 0)
                return;

            for (int i = 0; i < noOfReturns; i++)
                line.Add("");
        }

        private string AddSpacesAtBeginningOfLine(string line, int noOfSpaces)
        {
            string s = new string(' ', noOfSpaces);

            return line.Insert(0, s);
        }

        /// <summary>
        /// Returns passNumber spaces, or an empty string for zero or less.
        /// </summary>
        private static string padspaces(int passNumber)
        {
            string s = "";
            for (int i = 0; i < passNumber; i++)
                s += " ";

            return s;
        }
        /// <summary>
        /// Spreads noOfSpaces extra spaces over the count - 1 gaps of a single-spaced line,
        /// leftmost gaps first.
        /// </summary>
        private string AddSpacesBetweenWords(string line, int noOfSpaces)
        {
            string[] words = line.Split();
            int count = words.Count();
            // A single word has no gaps to spread spaces over.
            if (count < 2)
                return line;
            int iPassNumber = GetPassNumber(noOfSpaces, count);

            string newValue = "";
            // One extra per gap: every gap becomes two spaces.
            if (noOfSpaces == count - 1)
            {
                for (int i = 0; i < count - 1; i++)
                    newValue = newValue + words[i] + "  ";
                newValue = newValue + words[count - 1];
            }
            else if (noOfSpaces < count - 1)
            {
                // Fewer extras than gaps: the first noOfSpaces gaps get two spaces and the rest
                // one, so 3 extras over 5 gaps widens the first three.
                for (int i = 0; i < noOfSpaces; i++)
                    newValue = newValue + words[i] + "  ";
                for (int i = noOfSpaces; i < count - 1; i++)
                    newValue = newValue + words[i] + " ";
                newValue = newValue + words[count - 1];
            }
            else
            {
                // More extras than gaps: totalSpaceCount counts every space to place, each gap
                // gets iPassNumber spaces and the first mod + 1 gaps one more; for 3 words and 5
                // extras, pass is 3, total 7 and mod 0, giving gaps of 4 and 3.
                int totalSpaceCount = noOfSpaces + (count - 1);
                int mod = totalSpaceCount - (iPassNumber * (count - 1)) - 1;
                string gapSpaces = padspaces(iPassNumber);
                string widerGapSpaces = gapSpaces + " ";
                for (int i = 0; i < count - 1; i++)
                {
                    if (i <= mod) newValue = newValue + words[i] + widerGapSpaces;
                    else newValue = newValue + words[i] + gapSpaces;
                }
                newValue = newValue + words[count - 1];
            }

            return newValue.Trim();
        }

        private int GetPassNumber(int noOfSpaces, int noOfWords)
        {
            // Computes extras per gap plus one and keeps the whole part: 5 extras over 2 gaps
            // gives 2.5 + 1 = 3.5, written "3.50", so 3.
            double passNumber = noOfSpaces / (noOfWords - 1.0);
            passNumber = passNumber + 1;
            // Written in the invariant culture, whose decimal separator is the period split on.
            string numberstring = string.Format(CultureInfo.InvariantCulture, "{0:0.00}",passNumber);
            string[] halves = numberstring.Split(new Char[] { '.' });
            if (halves.Count() > 0)
                return Convert.ToInt32(halves[0]);
            else
                return 1;
        }

        #endregion Private Functions

        public string CenterText(string s)
        {
            string result;

            try
            {
                // With the defaults the centre is (80 - 1 + 1) / 2 = 40, so a 10-character string
                // is padded to width 45; a string already wider comes back unchanged from PadLeft,
                // and any exception is logged and yields an empty string.
                int center = (rightMargin - leftMargin+1) / 2;
                result = s.PadLeft(center + (s.Length / 2));
            }
            catch (Exception ex)
            {
                Program.Log("Center Text: " + ex.Message);
                result = String.Empty;
            }
            return result;
        }
    }
}
