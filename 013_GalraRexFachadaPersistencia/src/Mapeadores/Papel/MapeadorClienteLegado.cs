/*
 * Searches and loads customers of the logged-in company from the legacy "cliente" table. Every
 * query starts from ConsultaBase, which limits rows to the company code stored in the session
 * under "EmpresaLogada"; ObtenhaClientes then appends a customer-type condition and at most one
 * search condition, while ObtenhaCliente appends a code condition. Each row is mapped by
 * ObtenhaClienteDaPosicaoAtual, which also loads the salesperson and preferred payment method
 * through other mappers, so each customer read costs two extra lookups.
 * VerifiqueSeClientePossuiContasEmAberto asks the database whether a customer has overdue
 * receivables.
 */
using System.Collections.Generic;
using JalteTia.Persistencia.ConexaoBancoDados;
using JalteTia.Persistencia.Interfaces;
using System.Text;
using JalteTia.Seguranca.Contexto;
using DradaRix.PrototipoCriador.Interfaces.DominioProblema;
using DradaRix.PrototipoCriador.Criadores.DominioProblema;
using GalraRex.PrototipoCriador.Interfaces.Fachada.Papel;
using GalraRex.PrototipoCriador.Criadores.Metadados.Papel;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema;
using GalraRex.PrototipoCriador.Uteis;
using GalraRex.FachadaPersistencia.Mapeadores.Interfaces.Papel;
using GalraRex.FachadaPersistencia.Mapeadores.Criadores.Papel;
using DradaRix.PrototipoCriador.Uteis.Enumeradores;
using GalraRex.PrototipoCriador.Uteis.Enumeradores;

namespace GalraRex.FachadaPersistencia.Mapeadores.Papel
{
    public class MapeadorClienteLegado : MapeadorAbstrato, IMapeadorClienteLegado
    {
        protected override void iniciar()
        {
            
        }      

        /// <summary>
        /// The column list must include every column read in ObtenhaClienteDaPosicaoAtual. The text
        /// ends with the WHERE clause, so every caller appends further conditions starting with
        /// AND.
        /// </summary>
        private string ConsultaBase()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(" SELECT razao_social, nome_fantasia,  telefone, ");
            sb.Append(" cep, email, inscricao_estadual, ");
            sb.Append(" endereco, bairro, cidade, uf, codigo_pagamento, ");
            sb.Append(" cgc, codigo, cid, atacado_varejo, codigo_vendedor, inscricao_municipal ");
            sb.Append(" FROM cliente ");
            sb.Append(string.Format(" WHERE empresa = {0} ",
                                     ContextoPrincipal.
                                    Principal.Sessao.
                                    ObtenhaItem<IEmpresa>("EmpresaLogada").Codigo));

            return sb.ToString();
        }

        public IList<IClienteLegado> ObtenhaClientes(string valor, EFiltrosPesquisa filtro, ETipoCliente tipo)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(ConsultaBase());
            // The type condition goes before the search condition; for types other than reseller
            // or consumer it is an empty string.
            sb.Append(CondicaoTipoCliente(tipo));
            // Single quotes are doubled for the quoted LIKE patterns, so O'Brien becomes O''Brien.
            // Replace and Trim are called on valor, so it must not be null.
            string valorSeguro = valor.Replace("'", "''");

            // A blank or whitespace-only value adds no search condition and orders the rows by
            // code. Filtered branches add no ORDER BY.
            if (string.IsNullOrEmpty(valor.Trim()))
            {
                sb.Append(" ORDER BY codigo ");
            }
                
            else if(filtro.Equals(EFiltrosPesquisa.RazaoSocial))
            {
                // Example: valor "silva" with the RazaoSocial filter appends AND
                // UPPER(razao_social) LIKE '%SILVA%', a case-insensitive "contains" match.
                sb.Append(string.Format(" AND UPPER(razao_social) LIKE '%{0}%' ",
                                    valorSeguro.ToUpper()));
            }

            else if (filtro.Equals(EFiltrosPesquisa.NomeFantasia))
            {
                sb.Append(string.Format(" AND UPPER(nome_fantasia) LIKE '%{0}%' ",
                                    valorSeguro.ToUpper()));
            }
            else if (filtro.Equals(EFiltrosPesquisa.Cidade))
            {
                sb.Append(string.Format(" AND UPPER(cidade) LIKE '%{0}%' ",
                                    valorSeguro.ToUpper()));
            }
            else if(filtro.Equals(EFiltrosPesquisa.Bairro))
            {
                sb.Append(string.Format(" AND UPPER(bairro) LIKE '%{0}%' ",
                                                        valorSeguro.ToUpper()));
            }

            else if (filtro.Equals(EFiltrosPesquisa.CpfCnpj))
            {
                sb.Append(string.Format(" AND UPPER(cgc) LIKE '%{0}%' ",
                                                                     valorSeguro.ToUpper()));
            }
            else if (filtro.Equals(EFiltrosPesquisa.Codigo))
            {
                long codigo;
                // If parsing fails, codigo stays 0, so text such as "abc" searches for code 0. The
                // original valor is used here, not the quote-doubled copy.
                long.TryParse(valor.Trim(), out codigo);
                sb.Append(string.Format(" AND codigo = {0} ",
                                                                     codigo));
            }
            else if (filtro.Equals(EFiltrosPesquisa.Cid))
            {
                sb.Append(string.Format(" AND UPPER(cid) LIKE '%{0}%' ", valorSeguro.ToUpper()));
            }
            else
            { 
                // A filter not handled above adds no search condition and only orders the rows by
                // code.
                sb.Append(" ORDER BY codigo ");
            }
            ICursor cursor = base.ObtenhaComando(sb.ToString()).ObtenhaCursor(500);

            IList<IClienteLegado> clientes = new List<IClienteLegado>();
            IClienteLegado cliente = null;

            // The using block disposes the cursor after every row has been mapped.
            using (cursor)
            {
                while (cursor.Proximo())
                {
                    cliente = ObtenhaClienteDaPosicaoAtual(cursor);
                    clientes.Add(cliente);
                }
            }
            return clientes;
        }

        public IClienteLegado ObtenhaCliente(long codigo)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(ConsultaBase());
            // Here the code is written inside quotes, for example codigo = '42', while
            // ObtenhaClientes writes it without quotes.
            sb.Append(string.Format(" AND codigo = '{0}' ", codigo));

            ICursor cursor = base.ObtenhaComando(sb.ToString()).ObtenhaCursor(500);
            IClienteLegado cliente = null;

            using (cursor)
            {
                if (cursor.Proximo())
                {
                    cliente = ObtenhaClienteDaPosicaoAtual(cursor);
                }
            }
            // Returns null when no row matches, unlike MapeadorCliente.Consultar, which returns an
            // empty customer.
            return cliente;
        }

        private IClienteLegado ObtenhaClienteDaPosicaoAtual(ICursor cursor)
        {
            IClienteLegado cliente = CriadorClienteLegado.Crie();
            cliente.RazaoSocial = cursor.ObtenhaString("razao_social");
            cliente.NomeFantasia = cursor.ObtenhaString("nome_fantasia");
            cliente.Endereco = cursor.ObtenhaString("endereco");
            cliente.Cidade = cursor.ObtenhaString("cidade");
            cliente.Bairro = cursor.ObtenhaString("bairro");
            cliente.Uf = cursor.ObtenhaString("uf");
            cliente.CpfCnpj = cursor.ObtenhaString("cgc");
            cliente.Codigo = cursor.ObtenhaLongo("codigo");
            cliente.Cid = cursor.ObtenhaString("cid");
            cliente.Telefone = cursor.ObtenhaString("telefone");
            cliente.Cep = cursor.ObtenhaString("cep");
            cliente.Email = cursor.ObtenhaString("email");
            cliente.InscricaoEstadual = cursor.ObtenhaString("inscricao_estadual");
            // A new funcionario mapper is created, and one lookup runs by codigo_vendedor for
            // every customer row.
            cliente.Vendedor = MapeadorFuncionario().
                                                ObtenhaFuncionario(
                                                cursor.ObtenhaLongo("codigo_vendedor"));
            // The payment method is looked up the same way, by codigo_pagamento, once per row.
            cliente.FormaPagamentoPreferencial = MapeadorFormaPagamento().
                                                  ObtenhaFormaPagamento(
                                                  cursor.ObtenhaLongo("codigo_pagamento"));
            cliente.InscricaoMunicipal = cursor.ObtenhaString("inscricao_municipal");
            return cliente;
        }

        private IMapeadorFuncionario MapeadorFuncionario()
        {
            return CriadorMapeadorFuncionario.CrieMapeadorFuncionario();
        }

        private GalraRex.FachadaPersistencia.Mapeadores.Interfaces.Tesouraria.IMapeadorFormaPagamento
                                                            MapeadorFormaPagamento()
        {
            return GalraRex.FachadaPersistencia.
                Mapeadores.Criadores.Tesouraria.
                CriadorMapeadoresFormaPagamento.CrieMapeadorFormaPagamento();
        }

        public bool VerifiqueSeClientePossuiContasEmAberto(long codigoCliente)
        {
            StringBuilder sb = new StringBuilder();
            // EXISTS yields one boolean row. The subquery joins receivables to their customer link
            // by company and document number. It keeps only overdue items, those whose due date is
            // before current_date and whose status is PE or BP, for the given customer.
            sb.Append(" SELECT EXISTS (SELECT * ");
            sb.Append("                FROM duplicata_receber DR ");
            sb.Append("                INNER JOIN duprecebercliente DR_CLI ");
            sb.Append("                ON DR.empresa = DR_CLI.fk_empresa  ");
            sb.Append("                AND DR.numero_do_documento = DR_CLI.fk_duplicatareceber ");
            sb.Append("                WHERE data_do_vencimento < current_date ");
            sb.Append("                AND ");
            sb.Append("                (status = 'PE' or status = 'BP') ");
            sb.Append("                AND ");
            sb.Append(string.Format("  fk_cliente = {0}) as possui_contas_em_aberto ",
                                     codigoCliente));

            using (ICursor cursor = base.ObtenhaComando(sb.ToString()).ObtenhaCursor(500))
            {
                if (cursor.Proximo())
                {
                    // The boolean column is read as text and passed to bool.Parse, so the cursor
                    // must render it as "true" or "false" text.
                    return bool.Parse(cursor.ObtenhaString("possui_contas_em_aberto"));
                }
            }
            // Reached only when the cursor yields no row at all.
            throw new System.Exception("Erro ao verificar se cliente possui contas em aberto.");
        }

        /// <summary>
        /// Maps the customer type to an atacado_varejo condition: Revendedor gives " AND
        /// atacado_varejo = 1", Consumidor gives "= 2", and any other value gives an empty string
        /// with no restriction.
        /// </summary>
        private string CondicaoTipoCliente(ETipoCliente tipo)
        {
            StringBuilder sb = new StringBuilder();

            if (tipo.Equals(ETipoCliente.Revendedor))
            {
                sb.Append(string.Format(" AND atacado_varejo = {0}", 1));
                    
            }
            else if (tipo.Equals(ETipoCliente.Consumidor))
            {
                sb.Append(string.Format(" AND atacado_varejo = {0}", 2));
            }
            return sb.ToString();
        }
    }
}
