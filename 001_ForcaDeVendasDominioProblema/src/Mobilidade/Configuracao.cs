/*
 * Holds one company's mobile settings as plain flags and intervals, plus creation and change
 * dates. Each date is stored as a DateTime that JSON skips and is exposed through a string
 * property that JSON carries. The string setters convert with Convert.ToDateTime and discard every
 * exception, so unreadable text leaves the previous date unchanged.
 */
using System;
using JalteTia.DominioProblema;
using Newtonsoft.Json;

namespace ForcaDeVendas.DominioProblema.Mobilidade
{
    [Serializable]
    public class Configuracao : ObjetoPersistente
    {
        public Int64 CodigoEmpresa { get; set; }
        public Int32 IntervaloMovimentacao { get; set; }
        public Int32 DiasConsiderarMovimentacao { get; set; }
        public Boolean ExportacaoAutomatica { get; set; }
        public Boolean UtilizaListaPreco { get; set; }
        public Boolean UtilizaEnderecoEstoque { get; set; }
        public Boolean ImportarDiretoParaFaturamento { get; set; }
        public Boolean EstoqueNegativo { get; set; }
        public Boolean PermitirVendasConsumidorFinal { get; set; }
        public Boolean AtualizaEstoqueAutomatico { get; set; }
        public Boolean ProdutoComEstoque { get; set; }
        public Int32 PeriodoMovimentacoes { get; set; }
        public Boolean UtilizarVariosUsuarios { get; set; }
        public int IntervaloSincronizacao { get; set; }
        public Boolean VisualizaPrecoCusto { get; set; }
        public Boolean UtilizaEstoque { get; set; }
        public Boolean VisualizaTitulosPendentes { get; set; }
        public Boolean UtilizaLimiteInferiorPreco { get; set; }
        public Boolean DuplicarItens { get; set; }
        public Boolean UtilizaListaPrecoEnderecoEstoque { get; set; }

        [JsonIgnore]
        public DateTime DataAlteracaoDateTime { get; set; }
        /// <summary>
        /// Reading gives the current culture's ToString form. Setting null yields
        /// DateTime.MinValue, because Convert.ToDateTime returns that for null. An empty or invalid
        /// string throws inside the try and is swallowed, keeping the old value.
        /// </summary>
        public String DataAlteracao { get { return DataAlteracaoDateTime.ToString(); } set { try { DataAlteracaoDateTime = Convert.ToDateTime(value); } catch (Exception) { } } }
        [JsonIgnore]
        public DateTime DataCriacaoDateTime { get; set; }
        /// <summary>
        /// Same conversion rules as DataAlteracao, applied to DataCriacaoDateTime.
        /// </summary>
        public String DataCriacao { get { return DataCriacaoDateTime.ToString(); } set { try { DataCriacaoDateTime = Convert.ToDateTime(value); } catch (Exception) { } } }
    }
}
