/*
 * Turns a directive-marked input file into a formatted text file. The whole input is read first,
 * then each line is tested against the directive keywords in a fixed order. Setting lines change
 * FormatText's indents, margins and spacing. Marker lines write a blank or centered line at once,
 * or open and close wrap and literal blocks. Any other line is gathered into fText, which reaches
 * the output only at [END WORD WRAP] or [END LITERAL].
 */
using System.Collections.Generic;
using System.IO;

namespace LandaRa
{
    public static class TextFileUtility
    {
        /// <summary>
        /// Create formatted text file from inp file directives
        /// </summary>
        /// <param name="txtFileSpec"></param>
        /// <param name="inpFileSpec"></param>
        public static void CreateTXTFileFromINP(string txtFileSpec, string inpFileSpec)
        {
            // No exception is caught here, so a missing input file or an output that can't be
            // written reaches the caller.
            List<string> inpLines = new List<string>();

            using (StreamReader reader = new StreamReader(inpFileSpec))
            {
                string line = string.Empty;
                while ((line = reader.ReadLine()) != null)
                {
                    // Empty lines become a single space, so they are gathered as text instead of
                    // being lost.
                    if (line.Length == 0)
                        inpLines.Add(" ");
                    else
                        inpLines.Add(line);
                }
            }

            using (StreamWriter writer = new StreamWriter(txtFileSpec))
            {
                FormatText formatText = new FormatText();
                formatText.fText = new List<string>();

                foreach (string inpLine in inpLines)
                {
                    // Keywords match anywhere in a line, and the first test that matches wins, so
                    // a text line that contains LEFT MARGIN is taken as a setting and never
                    // written. Without "=", each setting returns to its fallback: 1, 5, 1, 80 and
                    // 1.
                    if (inpLine.Contains("INDENT FIRST LINE"))
                    {
                        if (inpLine.Contains("="))
                            formatText.indentFirstLine = formatText.SetValueFromString(inpLine, 1);
                        else
                            formatText.indentFirstLine = 1;
                    }
                    else if (inpLine.Contains("INDENT BODY"))
                    {
                        if (inpLine.Contains("="))
                            formatText.indentBody = formatText.SetValueFromString(inpLine, 5);
                        else
                            formatText.indentBody = 5;
                    }
                    else if (inpLine.Contains("LEFT MARGIN"))
                    {
                        if (inpLine.Contains("="))
                            formatText.leftMargin = formatText.SetValueFromString(inpLine, 1);
                        else
                            formatText.leftMargin = 1;
                    }
                    else if (inpLine.Contains("RIGHT MARGIN"))
                    {
                        if (inpLine.Contains("="))
                            formatText.rightMargin = formatText.SetValueFromString(inpLine, 80);
                        else
                            formatText.rightMargin = 80;
                    }
                    else if (inpLine.Contains("LINE SPACING"))
                    {
                        if (inpLine.Contains("="))
                            formatText.lineSpacing = formatText.SetValueFromString(inpLine, 1);
                        else
                            formatText.lineSpacing = 1;
                    }
                    else if (inpLine.Contains("[SPACE]"))
                    {
                        writer.WriteLine("");
                    }
                    else if (inpLine.Contains("[CENTER]"))
                    {
                        // The marker is removed wherever it sits, and the rest of the line, its
                        // spaces included, is centered and written right away, outside any block.
                        writer.WriteLine(formatText.CenterText(inpLine.Replace("[CENTER]", "")));
                    }
                    else if (inpLine.Contains("[CENTER HEADER]"))
                    {
                        writer.WriteLine(formatText.CenterText(inpLine.Replace("[CENTER HEADER]", "")));
                    }
                    else if (inpLine.Contains("[WORD WRAP]"))
                    {
                        // Opening a block discards whatever was gathered before it.
                        formatText.fText.Clear();
                    }
                    else if (inpLine.Contains("[END WORD WRAP]"))
                    {
                        // WrapText works on fText, which holds the lines gathered since [WORD
                        // WRAP].
                        foreach (string wrappedLine in formatText.WrapText())
                            writer.WriteLine(wrappedLine);

                        formatText.fText.Clear();
                    }
                    else if (inpLine.Contains("[LITERAL]"))
                    {
                        formatText.fText.Clear();
                    }
                    else if (inpLine.Contains("[END LITERAL]"))
                    {
                        // Unlike the wrap end, this leaves fText filled, so those lines stay
                        // pending until the next block opens.
                        foreach (string literalLine in formatText.fText)
                            writer.WriteLine(literalLine);
                    }
                    else
                    {
                        formatText.fText.Add(inpLine);
                    }
                }

                // Logged inside the writer's using block, just before the output file is closed.
                Program.Log("Process Complete!");
            }
        }
    }
}
