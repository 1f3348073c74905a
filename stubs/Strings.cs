// Stand-in for the program's hidden-string decoder, which does not ship with these files.
// It decodes nothing: every call gives back its own number as text, so screens show numbers.
using System.Globalization;

internal static class Strings
{
    public static string DecodeString(int id)
    {
        return id.ToString(CultureInfo.InvariantCulture);
    }
}
