/*
 * Builds a collection bordereau. It reads receivable duplicates issued within a date range and,
 * when asked, adds the paid-on-sight write-offs from the same range. Each row becomes a
 * DtoBorderoCobranca whose dates are formatted as dd/MM/yyyy. The list is built into an instance
 * field and then returned, so each call replaces the list from the previous call.
 */
namespace GalraRex.FachadaPersistencia.Mapeadores.Financeiro.Relatorios
{
    using System;
    using System.Collections.Generic;
    using System.Text;
    using Interfaces.Financeiro;
    using PrototipoCriador.Interfaces.DominioProblema.DTO.Financeiro;
    using JalteTia.Persistencia;
    using JalteTia.Persistencia.ConexaoBancoDados;
    using JalteTia.Persistencia.Interfaces;

    public class MapeadorBorderoCobranca : MapeadorAbstrato, IMapeadorBorderoCobranca
    {
        /// <summary>
        /// Holds the result of the last call to ObtenhaDadosBorderoCobranca. A new list is created
        /// on every call.
        /// </summary>
        private IList<DtoBorderoCobranca> ListaBorderoCobranca;


        /// <summary>
        /// Both dates are formatted as yyyy-MM-dd, which drops any time of day, and the same two
        /// values fill the placeholders of both SELECTs. BETWEEN includes both ends of the range.
        /// </summary>
        public IList<DtoBorderoCobranca> ObtenhaDadosBorderoCobranca(DateTime dataInicio, DateTime dataFim, bool pagamentoAhVista)
        {

            StringBuilder sBConsulta = new StringBuilder();
            sBConsulta.Append("(SELECT (DR.numero_da_nf) as NumeroNF,(CL.codigo) || ' - ' ||(CL.razao_social) as NomeCliente,(DR.numero_pedido) as NumeroPedido, ")
                .Append("(DR.data_de_emissao) as Data,(DR.valor_do_vencimento) as Valor,(DR.data_do_vencimento) as DataVencimento, ")
                .Append("DR.observacoes, DR.nome_do_documento ")
                .Append("FROM duplicata_receber DR ")
                .Append("INNER JOIN cliente CL ")
                .Append("ON CL.codigo = DR.codigo_do_cliente ")
                .Append("WHERE  DR.data_de_emissao BETWEEN '{0}' AND '{1}' ")
                .Append("ORDER BY DR.numero_da_nf,DR.sequencia_nf ASC) ");

            // The second SELECT is added only for paid-on-sight requests. It takes write-offs with
            // a number above '0' whose document type has venda_vista = 1 or tipo = 7. Each part
            // sits in parentheses so that its own ORDER BY applies to that part alone.
            if (pagamentoAhVista)
            {
                sBConsulta.Append("UNION ALL ")
                .Append("(SELECT (DB.numero_nf) as NumeroNF,(CL.codigo) || ' - ' ||(CL.razao_social) as NomeCliente,(DB.numero_pedido) as NumeroPedido, ")
                .Append("(DB.data_de_emissao) as Data,(DB.valor_do_vencimento) as Valor,(DB.data_do_vencimento) as DataVencimento, ")
                .Append("DB.observacoes,(DB.nome_documento) as Pagamento ")
                .Append("FROM duplicatas_baixadas DB ")
                .Append("INNER JOIN cliente CL ")
                .Append("ON CL.codigo = DB.codigo_do_cliente ")
                .Append("INNER JOIN tipo_documento TD ")
                .Append("ON TD.codigo = DB.tipo_de_documento ")
                .Append("WHERE DB.numero_nf > '0' AND (TD.venda_vista =1 OR TD.tipo = 7) AND DB.data_de_emissao BETWEEN '{0}' AND '{1}' ")
                .Append("ORDER BY DB.data_de_emissao,DB.numero_do_documento ASC) ");
            }

            ICursor cursorConsulta = ObtenhaComando(string.Format(sBConsulta.ToString(), dataInicio.ToString("yyyy-MM-dd"), dataFim.ToString("yyyy-MM-dd"),pagamentoAhVista)).ObtenhaCursor();

            using (cursorConsulta)
            {
                ListaBorderoCobranca = new List<DtoBorderoCobranca>();

                while (cursorConsulta.Proximo())
                {
                    // Valor is read as a double and Pedido as an integer, and both dates are
                    // turned into dd/MM/yyyy text.
                    DtoBorderoCobranca borderoCobranca = new DtoBorderoCobranca()
                    {
                        Cliente = cursorConsulta.ObtenhaString("NomeCliente"),
                        Pedido = cursorConsulta.ObtenhaInteiro("NumeroPedido"),
                        Valor = cursorConsulta.ObtenhaDouble("Valor"),
                        DataPedido = string.Format(cursorConsulta.ObtenhaData("Data").ToString("dd/MM/yyyy")),
                        DataVencimento = string.Format(cursorConsulta.ObtenhaData("DataVencimento").ToString("dd/MM/yyyy")),
                        CondicaoPagamento = cursorConsulta.ObtenhaString("nome_do_documento"),
                        Observacoes = cursorConsulta.ObtenhaString("observacoes")
                    };

                    // NfNumero is filled only when NumeroNF is not empty text. Otherwise it keeps
                    // the DTO's default.
                    if (!(cursorConsulta.ObtenhaValor("NumeroNF") == ""))
                    {
                        borderoCobranca.NfNumero = cursorConsulta.ObtenhaInteiro("NumeroNF");
                    }
                    ListaBorderoCobranca.Add(borderoCobranca);
                }
            }

            return ListaBorderoCobranca;
        }

        protected override void iniciar()
        {
        }
    }
}
