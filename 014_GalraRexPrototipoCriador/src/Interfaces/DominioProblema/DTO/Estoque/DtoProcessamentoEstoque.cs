/*
 * Bundles the filters for a stock processing run: company, date range, inventory, flags, and a
 * selection type that decides what ListaProdutos yields. It is Serializable, so every object it
 * holds must be serializable too.
 */
using System;
using System.Collections;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Estoque;
using DradaRix.PrototipoCriador.Interfaces.DominioProblema;
using DradaRix.PrototipoCriador.Uteis.Enumeradores;

namespace GalraRex.PrototipoCriador.Interfaces.DominioProblema.DTO.Estoque
{
    [Serializable]
    public class DtoProcessamentoEstoque
    {
        private IList _listaDados = new ArrayList();
        public string Condicao { get; set; }
        public IEmpresa Empresa { get; set; }
        public DateTime DataInicial { get; set; }
        public DateTime DataFinal { get; set; }
        public bool ProcessamentoPeloInventario { get; set; }
        public bool LerEntidadeOrcamento { get; set; }
        public bool BuscaSaldoInicial { get; set; }
        public IInventario Inventario { get; set; }
        public bool BuscaInativo { get; set; }

        public IList ListaProdutos
        {
            get
            {
                // When TipoSelecao equals InicialFinal, the getter builds a fresh two-element list
                // of DataInicial then DataFinal on each read and ignores _listaDados. Anything set
                // or added to the stored list meanwhile is not seen until the type changes.
                if (TipoSelecao.Equals(EFiltrosPesquisa.InicialFinal))
                    return new ArrayList {DataInicial, DataFinal};
                return _listaDados;
            }
            set { _listaDados = value; }
        }

        public EFiltrosPesquisa TipoSelecao { get; set; }
        public bool PesquisaPorProduto { get; set; }
        /// <summary>
        /// Code of the one product a stock count reprocesses.
        /// </summary>
        public string Produto { get; set; }
    }
}
