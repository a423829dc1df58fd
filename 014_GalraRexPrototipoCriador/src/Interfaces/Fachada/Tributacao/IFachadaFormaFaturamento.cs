using System.Collections.Generic;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Tributacao;
using GalraRex.PrototipoCriador.Uteis.Enumeradores;
using JalteTia.Anotadores.Distribuicao;
using JalteTia.Distribuicao.Interfaces;
using System.Collections;

namespace GalraRex.PrototipoCriador.Interfaces.Fachada.Tributacao
{
    /// <summary>
    /// Invoicing methods; extends IObjetoRemoto but has no ObjetoRemoto attribute.
    /// </summary>
    public interface IFachadaFormaFaturamento: IObjetoRemoto 
    {
        /// <summary>
        /// Unlike ObtenhaFormaFaturamentoComPropriedadesDoEstado, this does not say it populates
        /// the per-state tax properties.
        /// </summary>
        IFormaFaturamento ObtenhaFormaFaturamento(long codigo);

        /// <summary>
        /// Obtém uma instância de FormaFaturamento à partir dos seus IDs. Este método popula a coleção "PropriedadesTributarias" 
        /// considerando o estado de destino UF para cruzar o estado de origem da DF-e + EstadoDestino
        /// </summary>
        IFormaFaturamento ObtenhaFormaFaturamentoComPropriedadesDoEstado(long codigo, string uf);
        /// <summary>
        /// Returns grid rows rather than full invoicing method objects.
        /// </summary>
        IList<IFormaFaturamentoGrade> ObtenhaFormasDeFaturamento(string valor, DradaRix.PrototipoCriador.Uteis.Enumeradores.EFiltrosPesquisa tipoFiltro);
    }
}
