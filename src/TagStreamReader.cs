using System;
using System.IO;
using System.Text;

#pragma warning disable 1584,1711,1572,1581,1580

sealed class TagStreamReader : StreamReader
{
    string Line = string.Empty;
    string LeftOver = string.Empty;

    public TagStreamReader(FileStream inputFile, Encoding e)
        :
        base(inputFile, e)
    {
    }

    /// <summary>
    /// The bool is StreamReader's detectEncodingFromByteOrderMarks flag.
    /// </summary>
    public TagStreamReader(FileStream inputFile, bool e)
        :
        base(inputFile, e)
    {
    }

    public TagStreamReader(string file, bool b)
        :
        base(file, b)
    {
    }

    public TagStreamReader(string file, Encoding e)
        :
        base(file, e)
    {
    }

    // Raises String ReadLine() to a global level, with metacharacter cognition.
    // Buffers unprocessed text, as MS ReadLine() does not.
    public string ReadTag(out bool isMeta)
    {
        // Copy unprocessed text into the new string.
        Line = LeftOver;

        // A '<' left over from the last call starts a tag.
        isMeta = LeftOver != string.Empty;
        bool isPlain = false;
        int x = 0;

        while (true)
        {
            int i = Read();															// read
            if (i == -1)
            {
                LeftOver = string.Empty;
                // An unterminated tag is returned at end of stream with isMeta still true. A
                // whitespace-only remainder comes back as an empty string, not null.
                if (Line != string.Empty)
                {
                    return Line.Trim();
                }
                return null;
            }
            char c = (char)i;														// convert

            // Testing for metacharacters.
            if (isMeta)
            {
                if (c == '>')
                {
                    Line += c;
                    LeftOver = string.Empty;
                    return Line.Trim();
                }

                Line += c;
            }

            else
            {
                if (c == '<') {
                    // A '<' after text ends the text run. It is stashed so the next call starts
                    // with the tag. Whitespace before a '<' becomes part of the tag and is trimmed
                    // away.
                    if (isPlain) {
                        LeftOver = c.ToString();
                        return Line.Trim();
                    }
                    isMeta = true;
                }

                else if (!Char.IsWhiteSpace(c)) {
                    isPlain = true;
                }
                Line += c;
            }
            x++;
        }
    }
}
