/*
 * Contract for one layout entry: Coluna, Colname, Tipo, Formato, Tamanho, Decimal, Inicio, Final,
 * Descricao and Default, all read and writable.
 */
using System;

namespace BRIREVAN.FachadaPersistencia.DominioDoProblema.Interfaces
{
    public interface IRegistroLayout
    {
        int Coluna { get; set; }
        string Colname { get; set; }
        string Tipo { get; set; }
        string Formato { get; set; }
        int Tamanho { get; set; }
        int Decimal { get; set; }
        int Inicio { get; set; }
        int Final { get; set; }
        string Descricao { get; set; }
        string Default { get; set; }
    }
}
