namespace BitWiseControls
{
    /// <summary>
    /// Which bits of the register BitCheckBoxControl shows: all, the highest eight, the lowest
    /// eight, or a range set by ShowFirstNBits/ShowLastNBits.
    /// </summary>
    public enum BitDisplayMode
    {
        All,
        First8Bits,
        Last8Bits,
        CustomRange
    }
}
