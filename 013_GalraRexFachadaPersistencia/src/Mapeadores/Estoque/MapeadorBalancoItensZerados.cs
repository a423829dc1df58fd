/*
 * Inserts one row per uncounted product of a balance into tb_balanco_itens_nao_contados, taking
 * the balance id, product code and previous stock from a BalancoFechamento. Only Criar does any
 * work here.
 */
using System;
using System.Text;
using JalteTia.DominioProblema;
using JalteTia.Persistencia.Interfaces;
using GalraRex.DominioProblema.Estoque;

namespace GalraRex.FachadaPersistencia.Mapeadores.Estoque
{
    public class MapeadorBalancoItensZerados : MapeadorCRUD<BalancoFechamento>
    {
        public MapeadorBalancoItensZerados() 
        {
            this.Tabela = "tb_balanco_itens_nao_contados";
            this.CampoIdentificador = "pk_id";
        }

        private static string EscaparTexto(string valor)
        {
            return valor == null ? null : valor.Replace("'", "''");
        }

        public override Retorno Criar(BalancoFechamento objeto)
        {
            Retorno retorno = new Retorno();

            StringBuilder camposSql = new StringBuilder();
            StringBuilder valoresSql = new StringBuilder();

            camposSql.Append("fk_balanco, fk_produto, quantidade_anterior");

            // The balance id is written as a quoted literal, while the quantity below is written
            // unquoted.
            valoresSql.Append("'" + objeto.Balanco.ToString() + "', ");
            valoresSql.Append("'" + EscaparTexto(objeto.Codigo) + "', ");
            // double.ToString follows the current culture. The comma is swapped for a dot so SQL
            // reads a decimal point, e.g. 12,5 becomes 12.5.
            valoresSql.Append(objeto.EstoqueAnterior.ToString().Replace(",", ".") ?? "");

            try
            {
                retorno = this.CriarRegistro(camposSql.ToString(), valoresSql.ToString(), false, false);
                                
                if (retorno.Status)
                    retorno.Mensagem = "Cadastro Salvo!";
                
                return retorno;
            }
            catch (Exception ex)
            {
                retorno.Mensagem = ex.Message;
                retorno.Status = false;
                return retorno;
            }
        }

        public override Retorno Editar(BalancoFechamento objeto)
        {
            throw new NotImplementedException();
        }

        protected override BalancoFechamento PreencherDominioProblema(ICursor cursor)
        {
            throw new NotImplementedException();
        }
    }
}
