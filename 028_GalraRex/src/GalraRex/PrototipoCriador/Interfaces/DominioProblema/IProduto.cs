/*
 * Product record combining catalogue data, retail price, tax setup, group, stock, CNAE service and
 * barcodes. Its code is a string, unlike the long codes of records such as IVendedor or
 * ITransportadora.
 */
using System.Collections.Generic;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Estoque;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Logistica;
using GalraRex.PrototipoCriador.Uteis.Enumeradores;

namespace GalraRex.PrototipoCriador.Interfaces.DominioProblema
{
    public interface IProduto
    {
        string Codigo { get; set; }
        string Nome { get; set; }
        string Tipo { get; set; }
        string Marca { get; set; }
        string Modelo { get; set; }
        string Cor { get; set; }
        string CodigoOriginal { get; set; }
        string CodificacaoFiscal { get; set; }
        bool Inativo { get; set; }
        decimal PrecoVarejo { get; set; }
        int CodigoListaServico { get; set; }
        ICadastroTributacao CadastroTributacao { get; set; }
        /// <summary>
        /// A single barcode string sits beside CodBarrasLista, a list of ICodigoBarras, so code
        /// that reads barcodes has two places to look.
        /// </summary>
        string CodigoBarras { get; set; }
        IGrupoProduto GrupoProduto { get; set; }
        IEstoque Estoque { get; set; }
        decimal Embalagem { get; set; }
        bool BloqueioEmbalagem { get; set; }
        /// <summary>
        /// This is the only method here. The caller's efetuapergunta flag is passed in alongside
        /// BloqueioEmbalagem and Embalagem.
        /// </summary>
        void ValidaBloqueioEmbalagem(bool efetuapergunta);
        ICnaeServico CnaeServico { get; set; }
        bool Fracionado { get; set; }
        IList<ICodigoBarras> CodBarrasLista { get; set; }
        ETipoProduto ETipoProduto { get; set; }
    }
}
