/*
 * Reads the tax properties linked to a billing form: either all of them for one form, or the
 * single one that matches a form, a tax registration and a state. Both calls get an
 * IMapeadorPropriedadeTributacao from CriadorMapeadorConceitosTributacao and forward their
 * arguments unchanged.
 */
using System.Collections.Generic;
using GalraRex.FachadaPersistencia.Mapeadores.Criadores.Tributacao;
using GalraRex.FachadaPersistencia.Mapeadores.Interfaces.Tributacao;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Tributacao;
using GalraRex.PrototipoCriador.Interfaces.Fachada.Tributacao;
using JalteTia.Distribuicao;

namespace GalraRex.FachadaPersistencia.Fachadas.Tributacao
{
    public class FachadaPropriedadeTributacao : ObjetoRemotoAbstrato, IFachadaPropriedadeTributacao
    {
        public IList<IPropriedadeTributacao> ObtenhaPropriedadesTributacaoDaFormaFaturamento(long codFormaFaturamento)
        {
            return GetMapeador().ObtenhaPropriedadesTributacaoDaFormaFaturamento(codFormaFaturamento);
        }

        private IMapeadorPropriedadeTributacao GetMapeador()
        {
            return CriadorMapeadorConceitosTributacao.CrieMapeadorPropriedadeTributacao();
        }

        public IPropriedadeTributacao ObtenhaPropriedadeTributacao(long codFormaFaturamento, long codCadastroTributacao, string uf)
        {
            // All three keys go to the mapper together, and uf is a plain string that is not
            // checked here.
            return GetMapeador().ObtenhaPropriedadeTributacao(codFormaFaturamento, codCadastroTributacao, uf);
        }
    }
}
