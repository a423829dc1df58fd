/*
 * Stores the link between a movement and a product in the movimentacao table, keyed by company and
 * sequence, and writes a log entry after each insert, delete or update. Reads rebuild an item by
 * asking the sales or quote mapper for the movement, chosen by type, and the product mapper for
 * the product. Every write needs the item's Movimentacao with Empresa, Sequencia and Tipo set.
 */
namespace GalraRex.FachadaPersistencia.Mapeadores.Movimentacao
{
    using System;
    using System.Data.SQLite;
    using GalraRex.FachadaPersistencia.Mapeadores.Interfaces;
    using GalraRex.FachadaPersistencia.Mapeadores.Interfaces.Movimentacao;
    using GalraRex.PrototipoCriador.Criadores.DominioProblema;
    using GalraRex.PrototipoCriador.Interfaces.DominioProblema;
    using GalraRex.PrototipoCriador.Uteis.Enumeradores;
    using DradaRix.PrototipoCriador.Uteis.Enumeradores;
    using JalteTia.Persistencia;
    using JalteTia.Persistencia.ConexaoBancoDados;
    using JalteTia.Persistencia.Interfaces;

    public class MapeadorMovimentacao : MapeadorAbstrato, IMapeadorItemMovimentacao
    {
        /// <summary>
        /// The override is empty because this mapper needs no setup.
        /// </summary>
        protected override void iniciar()
        {
        }

        #region IMapeadorItemMovimentacao Members

        /// <summary>
        /// The type is stored as the movement type's Id parsed to Int16, so an Id above 32767
        /// throws OverflowException. Quotes in the product code are doubled to keep it inside its
        /// literal. The log entry is written only after the insert returns.
        /// </summary>
        public void Salvar(IItemMovimentacao Movimentacao)
        {
            string codigoProduto = (Convert.ToString(Movimentacao.Produto.Codigo) ?? string.Empty).Replace("'", "''");
            string sql = "INSERT INTO movimentacao (sequencia, empresa, tipo, codigoproduto) VALUES (" + Movimentacao.Movimentacao.Sequencia.ToString() + ", " + Movimentacao.Movimentacao.Empresa.Codigo.ToString() + ", " + Int16.Parse(Movimentacao.Movimentacao.Tipo.Id.ToString()).ToString() + ", '" + codigoProduto + "')";
            this.ObtenhaComando(sql).Execute();
            Interfaces.IMapeadorLogSenha mapLog = Criadores.CriadorMapeadorLog.CrieMapeadorLogSenha();
            mapLog.GravarLog("Incluindo " + Movimentacao, this.GetType().Name);
        }

        /// <summary>
        /// Deletes every row with this company and sequence, whatever the product, so all the
        /// movement's product links go together.
        /// </summary>
        public void Excluir(IItemMovimentacao Movimentacao)
        {
            string sql = "DELETE FROM movimentacao WHERE sequencia = " + Movimentacao.Movimentacao.Sequencia.ToString() + " AND empresa = " + Movimentacao.Movimentacao.Empresa.Codigo.ToString();
            this.ObtenhaComando(sql).Execute();
            Interfaces.IMapeadorLogSenha mapLog = Criadores.CriadorMapeadorLog.CrieMapeadorLogSenha();
            mapLog.GravarLog("Excluindo " + Movimentacao, this.GetType().Name);
        }

        /// <summary>
        /// Reads only the first row for the company and sequence and returns null when none exists.
        /// The product passed in is only tested for null; when set, the product is reloaded from
        /// the stored code. Valor is copied from the movement's total.
        /// </summary>
        public IItemMovimentacao Consultar(IItemMovimentacao Movimentacao)
        {
            string sql = "SELECT empresa, sequencia, codigoproduto, tipo FROM movimentacao WHERE empresa = " + Movimentacao.Movimentacao.Empresa.Codigo.ToString() + " AND sequencia = " + Movimentacao.Movimentacao.Sequencia.ToString();

            using (ICursor cursor = this.ObtenhaComando(sql).ObtenhaCursor(500))
            {
                IItemMovimentacao item = null;
                if (cursor.Proximo())
                {
                    item = CriadorConceitosMovimentacao.CrieItemMovimentacao();
                    item.Movimentacao = this.GetItemMovimentacao(cursor.ObtenhaLongo("empresa"), cursor.ObtenhaLongo("sequencia"),
                     ETipoMovimentacaoBem.ObtenhaItem(cursor.ObtenhaShort("tipo")));
                    item.Produto = (Movimentacao.Produto != null ? this.GetProduto(cursor.ObtenhaString("codigoproduto")) : null);
                    item.Valor = item.Movimentacao.ValorTotal;
                }
                return item;
            }
        }

        /// <summary>
        /// Sends the lookup to the sales mapper when the type equals ETipoMovimentacao.Venda; any
        /// other type goes to the quote mapper.
        /// </summary>
        public IMovimentacao GetItemMovimentacao(long codigoEmpresa, long sequencia, ETipoMovimentacaoBem tipoMovimentacao)
        {
            if (tipoMovimentacao.Equals(ETipoMovimentacao.Venda))
            {
                return this.GetVenda(codigoEmpresa, sequencia);
            }
            else
            {
                return this.GetOrcamento(codigoEmpresa, sequencia);
            }
        }

        /// <summary>
        /// Only the type column changes, for every row with this company and sequence.
        /// </summary>
        public void Alterar(IItemMovimentacao Movimentacao)
        {
            string sql = "UPDATE movimentacao SET tipo = " + Int16.Parse(Movimentacao.Movimentacao.Tipo.Id.ToString()).ToString() + " WHERE empresa = " + Movimentacao.Movimentacao.Empresa.Codigo.ToString() + " AND sequencia = " + Movimentacao.Movimentacao.Sequencia.ToString();
            this.ObtenhaComando(sql).Execute();
            Interfaces.IMapeadorLogSenha mapLog = Criadores.CriadorMapeadorLog.CrieMapeadorLogSenha();
            mapLog.GravarLog("Alterando " + Movimentacao, this.GetType().Name);
        }

        /// <summary>
        /// Builds the item without reading the movimentacao table. A sale gets only its value from
        /// the movement total, while a quote also gets its quantity total.
        /// </summary>
        public IItemMovimentacao Consultar(long codigoEmpresa, long sequencia, string codigoProduto, ETipoMovimentacaoBem tipoMovimentacao)
        {
            IItemMovimentacao item = CriadorConceitosMovimentacao.CrieItemMovimentacao();
            item.Produto = this.GetProduto(codigoProduto);
            if (tipoMovimentacao.Equals(ETipoMovimentacao.Venda)) {
                item.Movimentacao = this.GetVenda(codigoEmpresa, sequencia);
                item.Valor = item.Movimentacao.ValorTotal;
            } else {
                item.Movimentacao = this.GetOrcamento(codigoEmpresa, sequencia);
                item.Quantidade = item.Movimentacao.QuantidadeTotal;
                item.Valor = item.Movimentacao.ValorTotal;
            }
            return item;
        }

        #endregion

        #region Metodos de apoio

        private IProduto GetProduto(string codigo)
        {
            return Mapeadores.Criadores.Movimentacao.CriadorMapeadorMovimentacao.CrieMapeadorProduto().Consultar(codigo);
        }

        /// <summary>
        /// Sales and quotes are loaded by company and sequence through the mappers the creator
        /// returns.
        /// </summary>
        private IMovimentacao GetVenda(long codigoEmpresa, long sequencia)
        {
            return Mapeadores.Criadores.Movimentacao.CriadorMapeadorMovimentacao.CrieMapeadorVendas().Consultar(codigoEmpresa, sequencia);
        }
        
        private IMovimentacao GetOrcamento(long codigoEmpresa, long sequencia)
        {
            return Mapeadores.Criadores.Movimentacao.CriadorMapeadorMovimentacao.CrieMapeadorOrcamento().Consultar(codigoEmpresa, sequencia);
        }

        #endregion
    }
}
