/*
 * Stores the counting rounds of a stock count in tb_contagem_balanco, keyed by company code and
 * parent count id. Opening a round takes an id from a PostgreSQL sequence, numbers the round one
 * past the highest existing round of the same count, and inserts it. Listing joins each round to
 * its user row. Deleting removes the round's entry rows before the round. Status updates write the
 * status Id. No method here opens a transaction, so atomicity depends on the caller.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using GalraRex.FachadaPersistencia.Mapeadores.Criadores;
using GalraRex.FachadaPersistencia.Mapeadores.Interfaces.Estoque;
using GalraRex.PrototipoCriador.Criadores;
using GalraRex.PrototipoCriador.Criadores.Metadados.Logistica;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Estoque;
using GalraRex.PrototipoCriador.Uteis.Enumeradores;
using JalteTia.Enumeradores.Apresentacao;
using JalteTia.Persistencia;
using JalteTia.Persistencia.ConexaoBancoDados;
using JalteTia.Persistencia.Interfaces;
using DradaRix.PrototipoCriador.Criadores.DominioProblema;

namespace GalraRex.FachadaPersistencia.Mapeadores.Estoque
{
    public class MapeadorContagemBalanco    :JalteTia.Persistencia.ConexaoBancoDados.MapeadorAbstrato,IMapeadorContagemBalanco 
    {
        protected override  void iniciar()
        {

        }

        /// <summary>
        /// Doubles single quotes for use inside a quoted SQL literal; null stays null and ends up
        /// as empty text between the quotes.
        /// </summary>
        private static string EscapeTexto(string valor)
        {
            return valor == null ? null : valor.Replace("'", "''");
        }

        /// <summary>
        /// Returns the same object it receives. When the sequence yields no row, Identificador
        /// stays 0 and nothing is inserted, which lets callers detect the failure. Otherwise
        /// Contagem is numbered before the insert, so the stored row carries it.
        /// </summary>
        public IContagemBalanco AbreContagem(IContagemBalanco contagembalanco)
        {
            StringBuilder sb = new StringBuilder();
            contagembalanco.Identificador = ObtenhaProximoId();
            if (contagembalanco.Identificador == 0)
                return contagembalanco;
            // Example: if rounds 1 and 2 already exist for this count, this one becomes 3.
            contagembalanco.Contagem = NumeroContagem(contagembalanco);
            sb.Append(" INSERT INTO tb_contagem_balanco (pk_contagem_balanco,fk_usuario,descricao,data_contagem,");
            sb.Append("status,pk_empresa,fk_balanco,contagem)");
            sb.Append(" VALUES (");

            sb.Append(contagembalanco.Identificador.ToString() + "," + contagembalanco.Usuario.Codigo.ToString() + ",'");
            sb.Append(EscapeTexto(contagembalanco.Descricao)+"'," + JalteTia.Persistencia.UtilitarioConstrucaoConsulta.FormatarComoData(contagembalanco.DataContagem) + ",'");
            // The status Id is stored inside quotes, followed by the company code taken from the
            // parent count.
            sb.Append(((object)contagembalanco.Status.Id)?.ToString() + "'," + contagembalanco.BalancoEstoque.Empresa.Codigo.ToString() + ",");
            sb.Append(contagembalanco.BalancoEstoque.Identificador.ToString()+","+contagembalanco.Contagem.ToString()+")");
            using (IComando comando = ObtenhaComando(sb.ToString()))
            {
                comando.Execute();
            }
            return contagembalanco;
        }

        /// <summary>
        /// coalesce turns the empty case into 0, so a count's first round gets 1. It returns 0 only
        /// if the query yields no row.
        /// </summary>
        private long NumeroContagem(IContagemBalanco contagemBalanco)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("SELECT (coalesce(max(contagem),0) + 1) as contagem  ");
            sb.Append("FROM  tb_contagem_balanco ");
            sb.Append("WHERE fk_balanco = "+contagemBalanco.BalancoEstoque.Identificador.ToString()+" and ");
            sb.Append("pk_empresa = "+contagemBalanco.BalancoEstoque.Empresa.Codigo.ToString());
            ICursor cursor = ObtenhaComando(sb.ToString()).ObtenhaCursor();
            using (cursor)
            {
                while (cursor.Proximo())
                {
                   return cursor.ObtenhaLongo("contagem");
                }
            }
            return 0;
        }

        /// <summary>
        /// Reads the next value of tb_contagem_balanco_pk_contagem_balanco_seq and returns 0 when
        /// no row comes back.
        /// </summary>
        private long ObtenhaProximoId()
        {
            ICursor cursor = ObtenhaComando("SELECT NEXTVAL('tb_contagem_balanco_pk_contagem_balanco_seq') as proximo_id").ObtenhaCursor(500);
            using (cursor)
            {
                if (cursor.Proximo())
                {
                    return cursor.ObtenhaInteiro("proximo_id");
                }
            }
            return 0;
        }
        /// <summary>
        /// Each returned round points back to the same balanco instance that was passed in, and its
        /// user credential is built from the joined usuario row.
        /// </summary>
        public IList<IContagemBalanco> RetornaListaContagem(IBalancoEstoque balanco)
        {
            IList<IContagemBalanco> listagem = new List<IContagemBalanco>();

            StringBuilder sb = new StringBuilder();
            sb.Append("SELECT TBC.*,US.nome,US.senha,(US.codigo) as codigousuario FROM tb_contagem_balanco  TBC ");
            sb.Append("INNER JOIN usuario US ON US.codigo = TBC.fk_usuario ");
            sb.Append("WHERE fk_balanco = "+balanco.Identificador.ToString()+" and ");
            sb.Append("pk_empresa = "+balanco.Empresa.Codigo.ToString());
            ICursor cursor = ObtenhaComando(sb.ToString()).ObtenhaCursor();
            using (cursor)
            {
                while (cursor.Proximo())
                {
                    IContagemBalanco cb = CriadorConceitosLogistica.CrieContagemBalanco();
                    cb.DataContagem = cursor.ObtenhaData("data_contagem");
                    cb.Descricao = cursor.ObtenhaString("descricao");
                    cb.Identificador = cursor.ObtenhaLongo("pk_contagem_balanco");
                    // The status column is read as a long and cast to int before being mapped to
                    // EBalancoStatus.
                    cb.Status = JalteTia.Enumeradores.EnumeradorAbstrato<GalraRex.PrototipoCriador.Uteis.Enumeradores.EBalancoStatus>.ObtenhaItem((int)cursor.ObtenhaLongo("status"));
                    cb.Usuario = CriadorConceitosPessoa.CrieCredencial(cursor.ObtenhaString("nome"),cursor.ObtenhaString("senha"));
                    cb.Usuario.Codigo = cursor.ObtenhaLongo("codigousuario");
                    cb.Contagem = cursor.ObtenhaLongo("contagem");
                    cb.BalancoEstoque = balanco;
                    listagem.Add(cb);
                }
            }
            return listagem;
        }

        /// <summary>
        /// Entry rows are deleted first because they reference the round by fk_contagembalanco.
        /// Both deletes run without a transaction opened here: if the second fails, the entries
        /// already deleted stay deleted unless the caller wraps the call in a transaction.
        /// </summary>
        public void ExcluirContagemBalanco(IContagemBalanco contagemBalanco)
        {
            //Primeiramente excluimos os itens
            StringBuilder sb = new StringBuilder();
            sb.Append("DELETE FROM tb_item_contagem_balanco ");
            sb.Append("WHERE fk_empresa  = "+contagemBalanco.BalancoEstoque.Empresa.Codigo.ToString()+" and ");
            sb.Append("fk_contagembalanco = "+contagemBalanco.Identificador.ToString());
            using (IComando comando = ObtenhaComando(sb.ToString()))
            {
                comando.Execute();
            }

            sb = new StringBuilder();
            sb.Append("DELETE FROM tb_contagem_balanco WHERE pk_empresa = "+contagemBalanco.BalancoEstoque.Empresa.Codigo.ToString()+" and ");
            sb.Append("fk_balanco = "+contagemBalanco.BalancoEstoque.Identificador.ToString()+" and ");
            sb.Append("pk_contagem_balanco = "+contagemBalanco.Identificador.ToString());
            using (IComando comando = ObtenhaComando(sb.ToString()))
            {
                comando.Execute();
            }
        }

        /// <summary>
        /// Writes only the status Id, matching the row by round id and company; the parent count id
        /// is not part of the filter.
        /// </summary>
        public void SalvarStatusContagem(IContagemBalanco contagemBalanco)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("UPDATE tb_contagem_balanco SET ");
            sb.Append(" status = " + ((object)contagemBalanco.Status.Id)?.ToString());
            sb.Append(" WHERE ");
            sb.Append(" pk_contagem_balanco = " + contagemBalanco.Identificador.ToString());
            sb.Append(" and pk_empresa = " + contagemBalanco.BalancoEstoque.Empresa.Codigo.ToString());

            using (IComando comando = ObtenhaComando(sb.ToString()))
            {
                comando.Execute();
            }            
        }

        /// <summary>
        /// Sets each round to Fechado in memory and issues one UPDATE per round; an empty list does
        /// nothing.
        /// </summary>
        public void FecharTodasContagens(IList<IContagemBalanco> contagemBalancos)
        {
            foreach (IContagemBalanco cb in contagemBalancos)
            {
                cb.Status = EBalancoStatus.Fechado;
                SalvarStatusContagem(cb);
            }
        }
    }
}
