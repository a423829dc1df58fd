/*
 * Runs tax update and check operations on a dtoTributacao through IMapeadorTributacao. Calculating
 * and reading service withholding go through a separate retention mapper from
 * CriadorMapeadorTributacao. Every method asks a creator for its mapper on each call, and the
 * class has no shared fields.
 */
using System.Collections.Generic;
using GalraRex.FachadaPersistencia.Mapeadores.Criadores.ManutencaoImpostos;
using GalraRex.FachadaPersistencia.Mapeadores.Criadores.Tributacao;
using GalraRex.FachadaPersistencia.Mapeadores.Interfaces.Tributacao;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.DTO.Tributacao;
using GalraRex.PrototipoCriador.Interfaces.Fachada.Tributacao;
using JalteTia.Distribuicao;

namespace GalraRex.FachadaPersistencia.Fachadas.Tributacao
{
    public class FachadaTributacao : ObjetoRemotoAbstrato, IFachadaTributacao
    {
        public long ExecuteAtualizacao(dtoTributacao tributacao)
        {
            // The long from the update is returned exactly as the mapper produces it.
            return MapeadorTributacao().ExecuteAtualizacao(tributacao);
        }

        public string VerifiqueFormaFaturamento(dtoTributacao tributacao)
        {
            return MapeadorTributacao().VerifiqueFormaFaturamento(tributacao);
        }

        public void VerifiquePropriedadeTributaca(dtoTributacao tributacao)
        {
            MapeadorTributacao().VerifiquePropriedadeTributacao(tributacao);
        }

        public void CalculeRetencaoServico(int sequencia)
        {
            CriadorMapeadorTributacao.CrieMapeadorRetencaoServico().CalculeRetencaoServico(sequencia);
        }

        public string ObtenhaRetencaoServico(int sequencia)
        {
            // The int overload returns the withholding as a single string, while the long overload
            // below returns a list of dtoTributoRetido. The compile-time type of the argument
            // picks the overload, so a literal 5 calls this one and 5L calls the list version.
            return CriadorMapeadorTributacao.CrieMapeadorRetencaoServico().ObtenhaRetencaoServico(sequencia);
        }

        public IList<dtoTributoRetido> ObtenhaRetencaoServico(long sequencia)
        {
            return CriadorMapeadorTributacao.CrieMapeadorRetencaoServico().ObtenhaRetencaoServico(sequencia);
        }

        private IMapeadorTributacao MapeadorTributacao()
        {
            return CriadorMapeadorTributacao.Crie();
        }
    }
}
