/*
 * Maps chart-of-accounts rows in plano_conta to and from ContaContabil objects and keeps each
 * account's cost-centre split in tb_esquema_centro_custo in step with it. Criar and Editar build
 * SQL text with quoted values, run the account write, rewrite the split and record a log entry,
 * all inside one transaction that is accepted only when every step succeeds. Destruir first checks
 * that no supplier, carrier, payable, paid, cash or treasury record points at the account, then
 * removes the split rows before the account row. Every read goes through PreencherDominioProblema,
 * which also loads the account's split with one extra query.
 */
using System;
using System.Collections.Generic;
using System.Text;
using JalteTia.Persistencia.Interfaces;
using GalraRex.DominioProblema.Cadastros;
using JalteTia.DominioProblema;
using GalraRex.FachadaPersistencia.Uteis;

namespace GalraRex.FachadaPersistencia.Mapeadores.Cadastros
{
    /// <summary>
    /// Persistence mapper for ContaContabil on top of the MapeadorCRUD base, which supplies the
    /// table name, key column, transaction calls and generic create, edit, delete and read helpers
    /// used here.
    /// </summary>
    public class MapeadorContaContabil : MapeadorCRUD<ContaContabil>
    {
        /// <summary>
        /// The key is the text column conta, so the account code, not the reduced number,
        /// identifies a row for EditarRegistro and DestruirRegistro.
        /// </summary>
        public MapeadorContaContabil()
            : base()
        {
            Tabela = "plano_conta";
            this.CampoIdentificador = "conta";
            IdentificadorString = true;
        }

        /// <summary>
        /// Doubles every single quote so the text can sit inside a quoted SQL literal, for example
        /// O'Neil becomes O''Neil; Convert.ToString turns a null object into an empty string, so
        /// null fields are written as ''.
        /// </summary>
        private static string EscaparTexto(object valor)
        {
            return Convert.ToString(valor).Replace("'", "''");
        }

        //Obtém a próxima conta reduzida 
        private long ObterProximaReduzida()
        {

            // Takes the highest reduced number in the whole table plus one, for example 41 gives
            // 42; the aggregate query returns a single row, and the value stays 0 only if the
            // cursor yields none.
            ICursor cursor = ObtenhaComando("SELECT MAX(conta_reduzida) + 1 proxima FROM plano_conta").ObtenhaCursor();
            long Reduzida = 0;
         
            if (cursor.Proximo())
            {
                Reduzida = cursor.ObtenhaLongo("proxima");

            }

            cursor.Dispose();

            return Reduzida;

        }

        /// <summary>
        /// Replaces, rather than merges, the cost-centre split of one account: all existing rows
        /// for the account are deleted and one row per list item is inserted, so an empty list
        /// leaves the account with no split. It does not start or end a transaction; Criar and
        /// Editar call it inside theirs and reject it on a false result.
        /// </summary>
        private Retorno InserirEsquemaCentrosCusto(List<EsquemaCentrosCusto> Esquema, string conta, long empresa)
        {
            try
            {
                Retorno retorno = new Retorno();

                // The account code is quoted because fk_conta_contabil holds the same text as
                // plano_conta.conta.
                string comando = "DELETE FROM tb_esquema_centro_custo WHERE fk_conta_contabil = '" + EscaparTexto(conta) + "'";

                ObtenhaComando(comando).Execute();

          


                // Each executed statement is passed on for replication right after it runs; a
                // failed registration stops the method and its Retorno is handed back to the
                // caller.
                retorno = UtilitarioReplicacao.RegistrarReplicacao(comando);

                if (retorno.Status == false) return retorno;

                    //Insere o registro de esquema com centro de custo
                foreach (EsquemaCentrosCusto item in Esquema)
                {
                    // Proporcao is turned to text and any comma becomes a dot, so under a culture
                    // that writes 0,25 the SQL still receives 0.25; cost-centre code and company
                    // are written as bare numbers.
                    comando = "INSERT INTO tb_esquema_centro_custo(fk_conta_contabil,fk_centro_custo,fk_empresa,proporcao) "
                             + "VALUES('" + EscaparTexto(conta) + "'," + item.CentroCusto.Codigo.ToString() + "," + empresa.ToString() + ","+item.Proporcao.ToString().Replace(',','.')+");";

                    ObtenhaComando(comando).Execute();

                   
                    retorno = UtilitarioReplicacao.RegistrarReplicacao(comando);
                    // Stops at the first failed replication, leaving later items uninserted; the
                    // caller's transaction rollback undoes the rows already written.
                    if (retorno.Status == false) return retorno;
                }

                

                return new Retorno(true);
            }
            catch (Exception ex)
            {

                // Any exception, including a null Esquema list reaching the foreach, comes back as
                // a failed Retorno carrying the exception message instead of being thrown.
                return new Retorno(false, ex.Message);

            }
           
        }

        /// <summary>
        /// Inserts a new account with its cost-centre split and a log entry as one transaction. The
        /// column list and the value list are built separately and must keep the same order and
        /// count; adding a column means adding its value at the same position. Each later step runs
        /// only when the previous one returned a true Status, and the Retorno of the first failing
        /// step is what the caller receives after the rollback.
        /// </summary>
        public override Retorno Criar(ContaContabil objeto)
        {
            StringBuilder campos = new StringBuilder();
            StringBuilder valores = new StringBuilder();

            IniciarTransacao();

            //campos
            campos.Append("  conta,digito,nome,natureza,conta_reduzida,conta_contabilidade,digito_contabilidade,nome_contabilidade, ");
            // Numeric columns such as digits, reduced numbers, balancete, conta_mestre, inativo
            // and empresa are appended without quotes, matching the unquoted values below.
            campos.Append("  natureza_contabilidade, conta_reduzida_contabilidade, digito_conta_reduzida_contabilidade, tipo_conta, balancete, conta_mestre, ");
            campos.Append("  inativo, empresa, natureza_conta_contabilidade, tipo_contabilidade, data_contabilidade, nivel_contabilidade, conta_referenciada_rfb, exige_dados_pessoa  ");



            //Valores
            valores.Append("'" + EscaparTexto(objeto.Conta) + "',");
            valores.Append("'" + EscaparTexto(objeto.Digito) + "',");
            valores.Append("'" + EscaparTexto(objeto.Nome) + "',");
            valores.Append("'" + EscaparTexto(objeto.Natureza) + "',");
            // When ContaMestre is 0 the incoming ContaReduzida is ignored and the next free number
            // from the table is used; any other ContaMestre keeps the value supplied by the
            // caller.
            if(objeto.ContaMestre==0)//Se for nova conta verificar o próxima válida reduzida
                valores.Append(ObterProximaReduzida() + ",");//Próxima Reduzida
            else
                valores.Append(objeto.ContaReduzida + ",");
               
            valores.Append("'" + EscaparTexto(objeto.ContaContabilidade) + "',");
            valores.Append(objeto.DigitoContabilidade + ",");
            valores.Append("'" + EscaparTexto(objeto.NomeContabilidade) + "',");
            valores.Append("'" + EscaparTexto(objeto.NaturezaContabilidade) + "',");
            valores.Append(objeto.ContaReduzidaContabilidade + ",");
            valores.Append(objeto.DigitoContaReduzidaContabilidade + ",");
            valores.Append("'" + EscaparTexto(objeto.TipoConta) + "',");
            valores.Append(objeto.Balancete + ",");
            valores.Append(objeto.ContaMestre + ",");
            valores.Append(objeto.Inativo + ",");
            valores.Append(objeto.CodigoEmpresa + ",");
            // GrupoContaContabilidade goes to natureza_conta_contabilidade and
            // TipoContaContabilidade to tipo_contabilidade, the same pairing
            // PreencherDominioProblema reads back.
            valores.Append("'" + EscaparTexto(objeto.GrupoContaContabilidade) + "',");
            valores.Append("'" + EscaparTexto(objeto.TipoContaContabilidade) + "',");
            // The date is written in the yyyy-MM-dd form, so the time part is dropped.
            valores.Append("'" + objeto.DataInclusaoContabilidade.ToString("yyyy-MM-dd") + "',");
            valores.Append(objeto.NivelContabilidade + ",");
            valores.Append("'" + EscaparTexto(objeto.ContaReferenciadaRFB) + "',");
            // Last value, with no trailing comma, closing the list that matches the final column
            // exige_dados_pessoa.
            valores.Append( objeto.ExigeDadosPessoa );


            // The two boolean arguments are passed straight to the base CriarRegistro, whose
            // handling of them is defined there.
            Retorno retorno = CriarRegistro(campos.ToString(), valores.ToString(),false,true);

            if (retorno.Status)
            {
                // The split is keyed by the account code and the company of the account being
                // created.
                retorno = InserirEsquemaCentrosCusto(objeto.EsquemasCentrosCusto,objeto.Conta,objeto.CodigoEmpresa);

                if (retorno.Status)
                {
                    //Log de alterações
                    retorno = GravarLogSenha(new LogSenha(DateTime.Now,"Inserido conta contábil "+objeto.Conta + " - " + objeto.Nome,"Cadastro Contas Contábeis"));
                    if (retorno.Status)
                        AceitarTransacao();
                    else
                        RejeitarTransacao();
                }
                else
                    RejeitarTransacao();
            }
            else
            {
                RejeitarTransacao();
            }

           

            // On success this is the Retorno of the log write; on failure it is the first failing
            // step's Retorno.
            return retorno;
        }

        /// <summary>
        /// Updates an existing account with the same steps and all-or-nothing outcome as Criar:
        /// update the row, rewrite the split, write the log, then accept or reject the transaction.
        /// </summary>
        public override Retorno Editar(ContaContabil objeto)
        {
            StringBuilder campos = new StringBuilder();

            campos.Append("conta = '" + EscaparTexto(objeto.Conta) + "',");
            campos.Append("digito = '" + EscaparTexto(objeto.Digito) + "',");
            campos.Append("nome = '" + EscaparTexto(objeto.Nome) + "',");
            campos.Append("natureza = '" + EscaparTexto(objeto.Natureza) + "',");
            // Unlike Criar, a new reduced number is drawn only when both ContaMestre and
            // ContaReduzida are 0, so an edit keeps any reduced number already assigned.
            if (objeto.ContaMestre == 0 && objeto.ContaReduzida == 0 )//Se for nova conta verificar o próxima válida reduzida
                campos.Append("conta_reduzida = " + ObterProximaReduzida() + ",");//Próxima Reduzida
            else
               campos.Append("conta_reduzida = " + objeto.ContaReduzida + ",");
            campos.Append("conta_contabilidade = '" + EscaparTexto(objeto.ContaContabilidade) + "', ");
            campos.Append("digito_contabilidade = " + objeto.DigitoContabilidade + ",");
            campos.Append("nome_contabilidade = '" + EscaparTexto(objeto.NomeContabilidade) + "',");
            campos.Append("natureza_contabilidade = '" + EscaparTexto(objeto.NaturezaContabilidade) + "',");
            campos.Append("conta_reduzida_contabilidade = " + objeto.ContaReduzidaContabilidade + ",");
            campos.Append("digito_conta_reduzida_contabilidade = " + objeto.DigitoContaReduzidaContabilidade + ", ");
            campos.Append("tipo_conta = '" + EscaparTexto(objeto.TipoConta) + "',");
            campos.Append("balancete = " + objeto.Balancete + ",");
            campos.Append("conta_mestre = " + objeto.ContaMestre + ",");
            campos.Append("inativo = " + objeto.Inativo + ",");
            campos.Append("empresa = " + objeto.CodigoEmpresa + ",");
            campos.Append("natureza_conta_contabilidade = '" + EscaparTexto(objeto.GrupoContaContabilidade) + "',");
            campos.Append("tipo_contabilidade = '" + EscaparTexto(objeto.TipoContaContabilidade) + "',");
            campos.Append("data_contabilidade = '" + objeto.DataInclusaoContabilidade.ToString("yyyy-MM-dd") + "',");
            campos.Append("nivel_contabilidade = " + objeto.NivelContabilidade + ",");
            campos.Append("conta_referenciada_rfb = '" + EscaparTexto(objeto.ContaReferenciadaRFB) + "', ");
            // The SET list ends here without a comma so the base method can append its WHERE
            // clause.
            campos.Append("exige_dados_pessoa = " + objeto.ExigeDadosPessoa.ToString() + "");


            // The transaction starts after the SET text is built, so the reduced-number query
            // above runs before it.
            IniciarTransacao();

            // The row is located by objeto.Conta, the same value that is also written into the
            // conta column.
            Retorno retorno = EditarRegistro(campos.ToString(), objeto.Conta);

            if (retorno.Status)
            {
                retorno = InserirEsquemaCentrosCusto(objeto.EsquemasCentrosCusto, objeto.Conta, objeto.CodigoEmpresa);

                if (retorno.Status)
                {
                    retorno = GravarLogSenha(new LogSenha(DateTime.Now, "Alterado conta contábil "+objeto.Conta +" - "+ objeto.Nome, "Cadastro Contas Contábeis"));
                    if (retorno.Status)
                        AceitarTransacao();
                    else
                        RejeitarTransacao();
                }
                else
                    RejeitarTransacao();
            }
            else
            {
                RejeitarTransacao();
            }

            return retorno;
        }

        /// <summary>
        /// Deletes an account only after VerificaCadastroContaContabil finds no reference to it;
        /// when references exist, their message is returned and nothing is touched.
        /// </summary>
        public Retorno Destruir(string codigo)
        {
                Retorno retornoVerificacao = VerificaCadastroContaContabil(codigo); 

                if (retornoVerificacao.Status == false)
                    return retornoVerificacao; 

                else {
            
                    IniciarTransacao();

                    try
                    {

                        //Apaga os centros de custo vinculados
                        string comando = "DELETE FROM tb_esquema_centro_custo WHERE fk_conta_contabil = '" + EscaparTexto(codigo) + "'";

                        // Split rows that point at the account are removed before the account row
                        // itself.
                        ObtenhaComando(comando).Execute();

                        Retorno retornoReplicacao = UtilitarioReplicacao.RegistrarReplicacao(comando);

                        if (retornoReplicacao.Status == false)
                        {
                            // A failed replication registration rolls back the deletion of the
                            // split rows.
                            RejeitarTransacao();
                            return retornoReplicacao;
                        }

                        Retorno retorno = DestruirRegistro(codigo);

                        if (retorno.Status)
                        {
                            AceitarTransacao();
                        }
                        else
                        {
                            RejeitarTransacao();
                        }

                        // The account row is removed by the base DestruirRegistro using the conta
                        // key set in the constructor.
                        return retorno;
                    }
                    catch (Exception ex)
                    {
                        // An exception in any step rolls back both deletions and returns the
                        // exception message.
                        RejeitarTransacao();
                        return new Retorno(false, ex.Message);

                    }
                }


           

        }

        //Obtém o esquema referente a determinada conta
        private List<EsquemaCentrosCusto> ObterEsquemaCentrosCusto(string conta)
        {
            //Objetos para obtenção da lista e teste
            List<EsquemaCentrosCusto> esquemas = new List<EsquemaCentrosCusto>();
            // The join with cadastro_centro_custo supplies the cost-centre description; codigo and
            // descricao are read from the joined row.
            ICursor cursor = ObtenhaComando("SELECT * FROM tb_esquema_centro_custo AS ECC INNER JOIN cadastro_centro_custo AS CC ON ECC.fk_centro_custo = CC.codigo WHERE fk_conta_contabil = '"+EscaparTexto(conta)+"'").ObtenhaCursor();

            // Each matching split row becomes one item; an account with no split yields an empty
            // list.
            while (cursor.Proximo())
            {
                EsquemaCentrosCusto esquema = new EsquemaCentrosCusto();
                esquema.CentroCusto.Codigo = cursor.ObtenhaLongo("codigo");
                esquema.CentroCusto.Nome = cursor.ObtenhaString("descricao");
                esquema.Proporcao = cursor.ObtenhaDouble("proporcao");

                esquemas.Add(esquema);
            }
            cursor.Dispose();

            return esquemas;
        }

        /// <summary>
        /// Builds one ContaContabil from the current cursor row, reading the same columns Criar
        /// writes; it also runs one more query per account to load its cost-centre split.
        /// </summary>
        protected override ContaContabil PreencherDominioProblema(ICursor cursor)
        {
            ContaContabil objeto = new ContaContabil();

            objeto.Conta = cursor.ObtenhaString("conta");
            objeto.Digito = cursor.ObtenhaString("digito");
            objeto.Nome = cursor.ObtenhaString("nome");
            objeto.Natureza = cursor.ObtenhaString("natureza");
            // Reduced numbers, digits, company and level are read as integers, while balancete,
            // conta_mestre and inativo are read as shorts.
            objeto.ContaReduzida = cursor.ObtenhaInteiro("conta_reduzida");
            objeto.ContaContabilidade = cursor.ObtenhaString("conta_contabilidade");
            objeto.DigitoContabilidade = cursor.ObtenhaInteiro("digito_contabilidade");
            objeto.NomeContabilidade = cursor.ObtenhaString("nome_contabilidade");
            objeto.NaturezaContabilidade = cursor.ObtenhaString("natureza_contabilidade");
            objeto.ContaReduzidaContabilidade = cursor.ObtenhaInteiro("conta_reduzida_contabilidade");
            objeto.DigitoContaReduzidaContabilidade = cursor.ObtenhaInteiro("digito_conta_reduzida_contabilidade");
            objeto.TipoConta = cursor.ObtenhaString("tipo_conta");
            objeto.Balancete = cursor.ObtenhaShort("balancete");
            objeto.ContaMestre = cursor.ObtenhaShort("conta_mestre");
            objeto.Inativo = cursor.ObtenhaShort("inativo");
            objeto.CodigoEmpresa = cursor.ObtenhaInteiro("empresa");
            objeto.GrupoContaContabilidade = cursor.ObtenhaString("natureza_conta_contabilidade");
            objeto.TipoContaContabilidade = cursor.ObtenhaString("tipo_contabilidade");
            objeto.DataInclusaoContabilidade = cursor.ObtenhaData("data_contabilidade");
            objeto.NivelContabilidade = cursor.ObtenhaInteiro("nivel_contabilidade");
            objeto.ContaReferenciadaRFB = cursor.ObtenhaString("conta_referenciada_rfb");
            objeto.ExigeDadosPessoa = cursor.ObtenhaBoleano("exige_dados_pessoa");
            // Loads the split by the account code just read, so the cursor must already hold the
            // conta column.
            objeto.EsquemasCentrosCusto = ObterEsquemaCentrosCusto(objeto.Conta);

            return objeto;
        }

        /// <summary>
        /// Reads every remaining row of a cursor supplied by the caller; the cursor is not disposed
        /// here, so the caller keeps ownership of it.
        /// </summary>
        public List<ContaContabil> ObterContasContabil(ICursor cursor)
        {
            List<ContaContabil> contas = new List<ContaContabil>();

            while (cursor.Proximo())
            {
                contas.Add(PreencherDominioProblema(cursor));
            }
            return contas;
            
        }


        /// <summary>
        /// Finds the account configured on a document type by joining tipo_documento to plano_conta
        /// on the account code; returns the first match or null when the document type has none.
        /// </summary>
        public ContaContabil ObterRegistroPorTipoDocumento(long tipoDocumento)
        {
            StringBuilder campos = new StringBuilder();
            campos.Append("SELECT * FROM tipo_documento TP inner join plano_conta PL on TP.conta = PL.conta ");
            campos.Append("WHERE TP.codigo = " + tipoDocumento);
            
            //criação do objeto para retorno
            ICursor cursor = ObtenhaComando(campos.ToString()).ObtenhaCursor();
            if (cursor.Proximo())
            {
                ContaContabil resultado = PreencherDominioProblema(cursor);
                cursor.Dispose();
                return resultado;
            }
            else
            {
                cursor.Dispose();
                return null;
            }
        }

        /// <summary>
        /// Looks an account up by its reduced number instead of its code; only the first matching
        /// row is used and null is returned when none matches.
        /// </summary>
        public ContaContabil ObterContaContabil(long contaReduzida)
        {
           //criação do objeto para retorno
            ICursor cursor = ObtenhaComando("SELECT * FROM plano_conta WHERE conta_reduzida = " + contaReduzida).ObtenhaCursor();
            if (cursor.Proximo())
            {
                ContaContabil resultado = PreencherDominioProblema(cursor);
                cursor.Dispose();
                return resultado;
            }
            else
            {
                cursor.Dispose();
                return null;
            }
            
        }

        /// <summary>
        /// Derives the input mask for account codes from the plan format in the first row of
        /// dados_impressora: every @ becomes 9 and every dot is escaped with a backslash, so
        /// @.@@.@@@ becomes 9\.99\.999. An empty string is returned when the table has no row.
        /// </summary>
        public string ObterMascaraPadrao()
        {
            string Mascara = "";
            ICursor cursor = ObtenhaComando("SELECT formato_plano FROM dados_impressora").ObtenhaCursor();

            if (cursor.Proximo())
            {
                    //Obtém a mascara do dados da impressora
                Mascara = cursor.ObtenhaString("formato_plano");
                    //Troca o caractere @ para o 9 para formar mascara padrão
                Mascara = Mascara.Replace('@', '9');

                Mascara = Mascara.Replace(".", @"\.");
            }
            cursor.Dispose();
            
            return Mascara;
        }

        public string ObterUltimaConta(string conta)
        {
            // Returns the highest account code beginning with the given prefix, compared as text;
            // for the prefix 1.1 with codes 1.1.01 and 1.1.02 the result is 1.1.02.
            ICursor cursor = ObtenhaComando("SELECT MAX(conta) AS conta FROM plano_conta WHERE conta like '" + EscaparTexto(conta) + "%'").ObtenhaCursor();
            string ultimaConta = "";
            if (cursor.Proximo())
            {
                ultimaConta = cursor.ObtenhaString("conta");
            } 
            cursor.Dispose();
            return ultimaConta;
        }

        //verifica se existe o registro na tabela pelo código
        public Retorno VerificaCadastroContaContabil(string codigo)
        {
            // Lists the places that still reference an account. Each left join adds a column that
            // is filled when the related table has a matching row, and because a left join chain
            // repeats a table's match on every row, LIMIT 1 is enough to see every table that
            // refers to the account.
            StringBuilder campos = new StringBuilder();
            Retorno retorno = new Retorno();
            campos.Append("SELECT f.conta_contabil as fornecedor, t.conta_contabil as transportadora, ca.numero_da_conta as contas_apagar, cp.numero_da_conta as contas_pagas, mc.numero_da_conta as caixa, mcg.numero_da_conta as tesouraria");
            campos.Append(" FROM plano_conta pc");
            campos.Append(" LEFT JOIN fornecedor f ON pc.conta = f.conta_contabil");
            // The carrier column is cast to varchar so it is compared as text with
            // plano_conta.conta.
            campos.Append(" LEFT JOIN transportadora t ON pc.conta = cast(t.conta_contabil as varchar)");
            campos.Append(" LEFT JOIN contas_apagar ca ON pc.conta = ca.numero_da_conta");
            campos.Append(" LEFT JOIN contas_pagas cp ON pc.conta = cp.numero_da_conta");
            campos.Append(" LEFT JOIN movimento_caixa mc ON pc.conta = mc.numero_da_conta");
            campos.Append(" LEFT JOIN movimento_caixa_geral mcg ON pc.conta = mcg.numero_da_conta");
            campos.Append(" WHERE conta = '" + EscaparTexto(codigo) + "'");
            campos.Append(" LIMIT 1");
            
            ICursor cursor = ObtenhaComando(campos.ToString()).ObtenhaCursor();
            // A column counts as a reference when ObtenhaString does not return an empty string;
            // each one appends its own phrase, so several references yield one combined message.
            if (cursor.Proximo())
            {
                if (cursor.ObtenhaString("fornecedor") != "")
                    retorno.Mensagem = retorno.Mensagem + " Registro existente no cadastro do Fornecedor";
                if (cursor.ObtenhaString("transportadora") != "")
                    retorno.Mensagem = retorno.Mensagem + " Registro existente no cadastro da Transportadora";
                if (cursor.ObtenhaString("contas_apagar") != "")
                    retorno.Mensagem = retorno.Mensagem + " Registro existente no Contas a Pagar";
                if (cursor.ObtenhaString("contas_pagas") != "")
                    retorno.Mensagem = retorno.Mensagem + " Registro existente no Contas Pagas";
                if (cursor.ObtenhaString("caixa") != "")
                    retorno.Mensagem = retorno.Mensagem + " Registro existente no Caixa Diario";
                if (cursor.ObtenhaString("tesouraria") != "")
                    retorno.Mensagem = retorno.Mensagem + " Registro existente no Tesouraria";
            }
            else
            {
                cursor.Dispose();
                // An account code that is not in plano_conta is reported as free to delete.
                retorno.Status = true;
                return retorno;
            }
            cursor.Dispose();

            // Status ends true only when no reference phrase left Mensagem non-null; Destruir
            // refuses the delete on false.
            if (retorno.Mensagem != null)
                retorno.Status = false;
            else
                retorno.Status = true;


            return retorno;
        }


    }

    
}
