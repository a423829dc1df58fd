/*
 * Parameter value kept as a string together with an identifier and a kind, plus a generic
 * Converter that reads it as another type.
 */
using System;
using JalteTia.Enumeradores.DominioProblema;

namespace JalteTia.DominioProblema.Interfaces
{
    public interface IValorParametroAplicacao
    {
        Type Tipo { get; }
        String Valor { get; set; }
        String Identificador { get; set; }
        EnumeradorTipoValorParametro TipoParametro { get; set; }

        T Converter<T>();
    }
}
