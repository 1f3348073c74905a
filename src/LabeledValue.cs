/// <summary>
/// Pairs display text with an unsigned number; ToString yields the text for list controls, and
/// GetValue yields the number.
/// </summary>
public sealed class LabeledValue
{
    private string text;
    private uint value;

    public LabeledValue(string text, uint value)
    {
        this.text = text;
        this.value = value;
    }

    public override string ToString()
    {
        return text;
    }

    public uint GetValue()
    {
        return value;
    }
}
