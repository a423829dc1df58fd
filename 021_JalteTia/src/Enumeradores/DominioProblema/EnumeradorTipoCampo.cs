/*
 * Field formats. Each decimal member's value equals its suffix, for example tcDec4 is 4, and zero
 * is not a member.
 */
using JalteTia.Enumeradores;

namespace JalteTia.Enumeradores.DominioProblema
{
    public enum EnumeradorTipoCampo
    {
        tcDec2 = 2,
        tcDec3 = 3,
        tcDec4 = 4,
        tcDec5 = 5,
        tcDec6 = 6,
        tcDec7 = 7,
        tcDec8 = 8,
        tcDec9 = 9,
        tcDec10 = 10,
        tcStr = 11,
        tcInt = 12,
        tcDatYYYY_MM_DD = 13,
        tcDatYYYYMMDD = 14,
        tcHor = 15,
        tcDatHor = 16
    }
}
