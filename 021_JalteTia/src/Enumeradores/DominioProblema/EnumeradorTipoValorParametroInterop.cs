/*
 * Parameter value kinds with explicit values from zero to four, so their numbers stay stable.
 */
using System;
using JalteTia.Enumeradores;

namespace JalteTia.Enumeradores.DominioProblema
{
    public enum EnumeradorTipoValorParametroInterop
    {
        Inteiro = 0,
        String = 1,
        Data = 2,
        PontoFlutuante = 3,
        Caractere = 4
    }
}
