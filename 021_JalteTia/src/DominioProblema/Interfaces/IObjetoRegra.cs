/*
 * Rule object that is bound to a domain object and reports an inconsistency and its index.
 */
using System;

namespace JalteTia.DominioProblema.Interfaces
{
    public interface IObjetoRegra
    {
        string Inconsistencia { get; }
        Object ObjetoDominio { get; set; }
        string ObtenhaIndiceInconsistencia();
        void RecebaObjetoNegocio(object _ObjetoParaBind);
    }
}
