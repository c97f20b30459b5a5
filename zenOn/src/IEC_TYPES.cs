/*
 * Lists the data type codes that a variable reports through IVariable.DataType.
 */
namespace zenOn
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The members cover 1 to 27 with no gaps and no member for 0, so default(IEC_TYPES) matches no
    /// name, and they are listed alphabetically rather than by value.
    /// </summary>
    public enum IEC_TYPES
    {
        CD_ARCHIVDATENART = 13,
        CD_FLOAT_IEEE = 11,
        CD_FLOAT_LONG = 7,
        CD_VOIDARRAY = 14,
        IEC_BOOL = 8,
        IEC_BYTE = 0x16,
        IEC_DATE = 0x12,
        IEC_DINT = 3,
        IEC_DT = 20,
        IEC_DWORD = 0x18,
        IEC_INT = 1,
        IEC_LINT = 0x1a,
        IEC_LREAL = 6,
        IEC_LWORD = 0x19,
        IEC_REAL = 5,
        IEC_SINT = 10,
        IEC_STRING = 12,
        IEC_TIME = 0x11,
        IEC_TOD = 0x13,
        IEC_UDINT = 4,
        IEC_UINT = 2,
        IEC_ULINT = 0x1b,
        IEC_USINT = 9,
        IEC_WORD = 0x17,
        IEC_WSTRING = 0x15,
        SAT_TOP_STRANG_WORT_4 = 0x10,
        SAT_TOP_WORT_4 = 15
    }
}
