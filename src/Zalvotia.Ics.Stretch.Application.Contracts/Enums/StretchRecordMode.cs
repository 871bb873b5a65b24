namespace Zalvotia.Ics.Stretch.Enums
{
    /// <summary>
    /// How a hole is tensioned: from one end, or from both ends (A1 and A2).
    /// </summary>
    public enum StretchRecordMode
    {
        OneEnd = 0,
        BothEnds = 1
    }
}
