/*
 * Wraps an IProduto for NCM editing. Code, name and fiscal code pass through to the product, a
 * proposed new NCM is held separately, and NCMTabela checks the fiscal code against a shared NCM
 * table helper.
 */
using GalraRex.PrototipoCriador.Interfaces.DominioProblema;
using BRIREVAN.Utilidades;
using BRIREVAN.Utilidades.Interfaces;
using System;

namespace GalraRex.Controle.Interfaces.dto
{
    public class DTOProdutoNCM
    {
        private IProduto _produto;
        private string _novoNCM;
        /// <summary>
        /// Shared by all instances: the first constructor call builds it and points it at the NCM
        /// table, and later instances reuse it.
        /// </summary>
        private static IAjudanteTabelaEFD ajudante;
        public DTOProdutoNCM()
        {
            if (ajudante == null)
            {
                ajudante = new AjudanteTabelaEFD();
                ajudante.Tabela = EnumeradorTabelas.NCM;
            }
        }

        public string Codigo
        {
            get
            {
                return Produto.Codigo;
            }
        }

        public string Descricao
        {
            get
            {
                return Produto.Nome;
            }
        }

        public string CodificacaoFiscal
        {
            get
            {
                return Produto.CodificacaoFiscal;
            }

            set
            {
                Produto.CodificacaoFiscal = value;
            }
        }

        public string NovoNcm
        {
            get
            {
                return _novoNCM;
            }

            set
            {
                _novoNCM = value;
            }
        }

        public string NCMTabela
        {
            get
            {
                // Returns the fiscal code only when it is non-empty and the helper finds a
                // non-empty description for it. An empty or null code, or a code with no
                // description, yields an empty string. Produto must be set first, or reading
                // CodificacaoFiscal throws.
                return (string.IsNullOrEmpty(CodificacaoFiscal) || String.IsNullOrEmpty(ajudante.ObtenhaDescricao(CodificacaoFiscal))) ? "" : CodificacaoFiscal;
            }
        }

        public IProduto Produto
        {
            get
            {
                return _produto;
            }

            set
            {
                _produto = value;
            }
        }
    }
}
