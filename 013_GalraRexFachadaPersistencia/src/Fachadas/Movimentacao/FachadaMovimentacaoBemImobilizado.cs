/*
 * Stores, updates, deletes and lists fixed-asset movements through mappers created anew on each
 * call, and filters a company's movements for the monthly calculation. Insertion writes the
 * movement's fiscal document before the movement itself. The company listing drops every movement
 * that ApuracaoMensalFoiFeita reports as done. That verdict depends on the movement type, the
 * current clock, the asset's parcel count and appropriation queries fed by
 * ObtenhaParcelaDaMovimentacaoDoBem.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using JalteTia.Distribuicao;
using GalraRex.PrototipoCriador.Interfaces.Fachada.Movimentacao;
using GalraRex.FachadaPersistencia.Mapeadores.Interfaces.Movimentacao;
using GalraRex.FachadaPersistencia.Mapeadores.Criadores.Movimentacao;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.BemImobilizado;
using JalteTia.Anotadores.Criacao;
using GalraRex.PrototipoCriador.Uteis.Enumeradores;
using DradaRix.PrototipoCriador.Interfaces.DominioProblema;
using JalteTia.Utilitarios.Criadores;

namespace GalraRex.FachadaPersistencia.Fachadas.Movimentacao
{
    [InterfaceReferencia(typeof(IFachadaMovimentacaoBemImobilizado))]
    public class FachadaMovimentacaoBemImobilizado : ObjetoRemotoAbstrato, IFachadaMovimentacaoBemImobilizado
    {
        public void InsiraMovimentacao(IMovimentacaoBemImobilizado MovimentacaoBemImobilizado)
        {
            // The fiscal document goes in through its own mapper before the movement is inserted.
            ObtenhaMapeadorDocumentoFiscal().Insira(MovimentacaoBemImobilizado.DocumentoFiscal);
            ObtenhaMapeadorMovimentacaoBemImobilizado().Insira(MovimentacaoBemImobilizado);
        }
        public IMapeadorMovimentacaoBemImobilizado ObtenhaMapeadorMovimentacaoBemImobilizado()
        {
            return CriadorMapeadorMovimentacao.CrieMapeadorMovimentacaoBemImobilizado();
        }
        public IMapeadorDocumentoFiscal ObtenhaMapeadorDocumentoFiscal()
        {
            return CriadorMapeadorMovimentacao.CrieMapeadorDocumentoFiscal();
        }

        public void Atualize(IMovimentacaoBemImobilizado MovimentacaoBemImobilizado)
        {
            ObtenhaMapeadorMovimentacaoBemImobilizado().Atualize(MovimentacaoBemImobilizado);
        }

        public List<IMovimentacaoBemImobilizado> ObtenhaPorPeriodo(DateTime dataInicio, DateTime dataFinal, string Iniciais)
        {
            return ObtenhaMapeadorMovimentacaoBemImobilizado().ObtenhaPorPeriodo(dataInicio, dataFinal, Iniciais);
        }

        /// <summary>
        /// Obtem as movimentaçoes de um determinada empresa.
        /// (Usado na apuração mensal)
        /// </summary>
        /// <param name="empresa"></param>
        /// <returns></returns>
        public IList<IMovimentacaoBemImobilizado> ObtenhaMovimentacoes(IEmpresa empresa)
        {
            // The where clause is evaluated once per movement when ToList runs, and each
            // evaluation may create the appropriation facade and query it.
            IList<IMovimentacaoBemImobilizado> mpv = ObtenhaMapeadorMovimentacaoBemImobilizado().ObtenhaMovimentacoes(empresa);

            IEnumerable<IMovimentacaoBemImobilizado> mvcCorretas =
                from m in mpv
                where !ApuracaoMensalFoiFeita(m)
                select m;

            return mvcCorretas.ToList<IMovimentacaoBemImobilizado>();
        }

        /// <summary>
        /// Returns true to drop a movement. Types BA and AT are dropped outright. For other types,
        /// it checks the stored parcel if the movement is in the current month, then the
        /// depreciation cutoff, then the parcel computed for now.
        /// </summary>
        private bool ApuracaoMensalFoiFeita(IMovimentacaoBemImobilizado movimentacao)
        {
            if (movimentacao.ETipoMovimentacaoBem.Equals(ETipoMovimentacaoBem.BA) || movimentacao.ETipoMovimentacaoBem.Equals(ETipoMovimentacaoBem.AT))
            {
                return true;
            }
            else
            {
                // Testa quando apuracao de outros meses ao período do bem
                if (movimentacao.DataMovimentacao.Month == DateTime.Now.Month && movimentacao.DataMovimentacao.Year == DateTime.Now.Year)
                {
                    if (CriadorGenerico.ObtenhaInstancia<IFachadaApropriacaoBem>().ExisteParcelaApropriadaDoBem(movimentacao.NumeroParcela, movimentacao))
                    {
                        return true;
                    }
                }

                // Example: a movement on day 15 of month 3 with 12 parcels reaches month 3 of the
                // next year. The cutoff is therefore midnight at the start of that month's last
                // day, and any later moment counts as done.
                DateTime mesPosteriorAoDaMovimentacao = movimentacao.DataMovimentacao.AddMonths(movimentacao.BemImobilizado.NumeroParcelas);
                DateTime mesFinalDaDepreciacao = new DateTime(mesPosteriorAoDaMovimentacao.Year, mesPosteriorAoDaMovimentacao.Month, DateTime.DaysInMonth(mesPosteriorAoDaMovimentacao.Year, mesPosteriorAoDaMovimentacao.Month));

                if (DateTime.Now > mesFinalDaDepreciacao)
                {
                    return true;
                }
                else
                {
                    return CriadorGenerico.ObtenhaInstancia<IFachadaApropriacaoBem>().ExisteParcelaApropriadaDoBem(ObtenhaParcelaDaMovimentacaoDoBem(movimentacao), movimentacao);
                }
            }
        }

        /// <summary>
        /// Obtem o número da parcela relativo ao mês a ser calculad. Por exemplo, se o mês atual 
        /// é Julho do ano corrente, e a movimentacação atual é Junho do ano corrente, 
        /// retorna a parcela 31 ou 30, por exemplo.
        /// </summary>
        /// <param name="movimentacao"></param>
        /// <returns></returns>
        private int ObtenhaParcelaDaMovimentacaoDoBem(IMovimentacaoBemImobilizado movimentacao)
        {
            DateTime localizacaoTemporal = new DateTime(DateTime.Now.Year, DateTime.Now.Month, DateTime.DaysInMonth(DateTime.Now.Year, DateTime.Now.Month));
            // Starting one below the stored parcel lets the first loop pass restore NumeroParcela.
            int retorno = movimentacao.NumeroParcela - 1;

            // Each month stepped adds one parcel. Example: stored parcel 5 and a movement on day
            // 10 of last month give passes at day 10 of last month and of this month, so the
            // result is 6. AddMonths clamps the day to shorter months, and later steps keep the
            // clamped day.
            for (DateTime dataParcela = movimentacao.DataMovimentacao; dataParcela < localizacaoTemporal; dataParcela = dataParcela.AddMonths(1))
            {
                retorno++;
            }

            return retorno;
        }


        public void Exclua(IMovimentacaoBemImobilizado movimentacao)
        {
            ObtenhaMapeadorMovimentacaoBemImobilizado().Exclua(movimentacao);
        }
    }
}
