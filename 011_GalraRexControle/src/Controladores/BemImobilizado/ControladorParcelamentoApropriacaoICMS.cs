/*
 * Builds, stores and removes the monthly ICMS apportionment schedule of fixed-asset items.
 * ObterParcelamentoApropriacao turns one GeracaoParcelamentoICMS into a list of
 * ParcelaApropriacaoICMS without touching storage. SalvarParcelamentosApropriacao writes the
 * ParcelasApropriacao list held by each asset through FachadaComprasImobilizado.
 * ExcluirParcelamentoApropriacao removes an item's schedule by item code. ObterUtilizacaoBem is a
 * plain lookup by string code.
 */
using System.Collections.Generic;
using GalraRex.DominioProblema.BemImobilizado;
using GalraRex.DominioProblema.Cadastros.BensImobilizados;
using GalraRex.FachadaPersistencia.Fachadas;
using GalraRex.FachadaPersistencia.Fachadas.Cadastros;
using GalraRex.FachadaPersistencia.Fachadas.Movimentacao;
using JalteTia.DominioProblema;

namespace GalraRex.Controle.Controladores.BemImobilizado
{
    public class ControladorParcelamentoApropriacaoICMS
    {
        public UtilizacaoBem ObterUtilizacaoBem(string codigo)
        {
            return new FachadaConsultaCadastroGeral().ObterUtilizaoBemProduto(codigo);
        }

        /// <summary>
        /// Produces parcels numbered ParcelaInicial through QtdParcelas inclusive, each dated i
        /// months after the acquisition date, so parcel 1 falls one month later. If ParcelaInicial
        /// exceeds QtdParcelas the list comes back empty.
        /// </summary>
        public List<ParcelaApropriacaoICMS> ObterParcelamentoApropriacao(GeracaoParcelamentoICMS parcelamento)
        {
            List<ParcelaApropriacaoICMS> listaparcelas = new List<ParcelaApropriacaoICMS>();

            int i = parcelamento.ParcelaInicial;
            double total = 0;

            // Parcels before ParcelaInicial count as already taken at ValorParcela each, so the
            // running total starts at their sum. For example, ParcelaInicial 10 with ValorParcela
            // 2.08 starts the total at 9 × 2.08 = 18.72.
            if (i > 1) total = parcelamento.ValorParcela * (i - 1);


            while (i <= parcelamento.QtdParcelas)
            {
                ParcelaApropriacaoICMS parcela = new ParcelaApropriacaoICMS();

                parcela.CodigoItem = parcelamento.Item.Codigo;
                parcela.UtilizacaoBem.Codigo = parcelamento.CodigoUtilizacaoBem;
                parcela.DataAquisicao = parcelamento.Item.DataAquisicao;
                parcela.DataParcela = parcelamento.Item.DataAquisicao.AddMonths(i);
                parcela.IcmsTotal = parcelamento.TotalIcms;
                parcela.NumeroNF = parcelamento.Item.NumeroNota;
                parcela.Parcela = i;
                parcela.QtdParcelas = parcelamento.QtdParcelas;
                // Only parcel 1 gets an opening status, "IM" when the asset type is ETipoBem.Bem
                // and "IA" for any other type. Every later parcel gets "SI".
                if (parcela.Parcela == 1)
                {
                    if (parcelamento.Item.BemImobilizado.Tipo == ETipoBem.Bem)
                        parcela.Status = "IM";
                    else
                        parcela.Status = "IA";
                }
                else
                {
                    parcela.Status = "SI";
                }

                // The last parcel absorbs the remainder, so the parcels add up to TotalIcms
                // despite rounding in ValorParcela. With TotalIcms 100, ValorParcela 2.08 and 48
                // parcels, parcels 1 to 47 total 97.76 and the last is 2.24. With a single parcel,
                // that parcel equals TotalIcms.
                if (i == parcelamento.QtdParcelas)
                    parcela.ValorParcela = parcelamento.TotalIcms - total;
                else
                    parcela.ValorParcela = parcelamento.ValorParcela;
                
                total += parcela.ValorParcela;

                i++;
                listaparcelas.Add(parcela);
            }

            return listaparcelas;
        }

        /// <summary>
        /// Inserts each asset's parcel list in order through one shared facade and returns the
        /// first failing Retorno at once. Lists inserted before the failure are not removed here.
        /// An empty list of assets yields a successful Retorno.
        /// </summary>
        public Retorno SalvarParcelamentosApropriacao(List<Bemimobilizado> bens)
        {
            FachadaComprasImobilizado fachada =
                new FachadaComprasImobilizado();

            foreach (Bemimobilizado b in bens)
            {
                Retorno res =
                    fachada.InserirParcelamentoApropriacaoICMS(b.ParcelasApropriacao);
                if (!res.Status)
                    return res;
            }

            return new Retorno(true);
        }

        public Retorno ExcluirParcelamentoApropriacao(long codigoItem)
        {
            FachadaComprasImobilizado fachada =
                new FachadaComprasImobilizado();
            return fachada.ExcluirParcelamentoApropriacaoICMS(codigoItem);
        }
    }
}
