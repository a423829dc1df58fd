/*
 * Declares a CIAP control controller with lookups of fixed assets or components and of suppliers,
 * each filtered by a string of initials, a list of IEmpresa and a parameterless confirm call.
 */
using GalraRex.PrototipoCriador.Interfaces.DominioProblema;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.BemImobilizado;
using DradaRix.PrototipoCriador.Interfaces.DominioProblema;
using System.Collections.Generic;

namespace GalraRex.Controle.Interfaces.Controladores.BemImobilizado
{
    public interface IControladorControleCiap
    {
        IList<IBemImobilizado> ObtenhaComboBemOUComponente(string iniciais);
        IList<IFornecedor> ObtenhaFornecedor(string Iniciais);
        void Confirmar();
        IList<IEmpresa> ObtenhaEmpresas();
    }
}
