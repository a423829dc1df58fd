/*
 * Address search controller contract with a cascading lookup chain from countries through states
 * and cities down to the neighborhoods of a city.
 */
using System.Collections.Generic;
using DradaRix.PrototipoCriador.Interfaces.DominioProblema;

namespace DradaRix.Controle.Interfaces.Controladores
{
    public interface IControladorPesquisaEndereco
    {
        void PesquisaEndereco();
        IList<IPais> ObtenhaPaises();
        IList<IEstado> ObtenhaEstados(IPais pais);
        IList<ICidade> ObtenhaCidades(IEstado estado);
        IList<IBairro> ObtenhaBairros(ICidade cidade);
    }
}
