/*
 * Persists customers in the "cliente" table through the MapeadorCRUD base, with Tabela and
 * CampoIdentificador set in the constructor and reused by every hand-built SQL statement here.
 * Plain Cliente records only touch razao_social on create and edit, and are read back column by
 * column in PreencherDominioProblema. Customers arriving as ClienteMbl are written in full inside
 * a transaction: IniciarTransacao first, then the statements, each recorded through
 * MapeadorReplicacao, then AceitarTransacao, or RejeitarTransacao from the catch with the
 * exception message put in the Retorno. Text values are embedded as quoted literals, so each one
 * goes through Escapar or UtilitarioTexto.RemoverCaracteresEspeciais first.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using JalteTia.DominioProblema;
using JalteTia.Persistencia.Interfaces;
using JalteTia.Utilitarios;
using ForcaDeVendas.DominioProblema.Consultas;
using ForcaDeVendas.DominioProblema.Entidades;
using ForcaDeVendas.DominioProblema.Enumeradores;
using ForcaDeVendas.DominioProblema.Mobilidade;


namespace ForcaDeVendas.FachadaPersistencia.Mapeadores.Cadastros {
    public class MapeadorCliente : MapeadorCRUD<Cliente>
    {
        /// <summary>
        /// Tabela and CampoIdentificador are also read directly by the INSERT, the UPDATE and the
        /// query field list below, so changing them changes those statements too.
        /// </summary>
        public MapeadorCliente()
        {
            Tabela = "cliente";
            CampoIdentificador = "codigo";
        }

        /// <summary>
        /// Each entry pairs a screen label with a column and its data type; the columns are the
        /// same ones PreencherDominioProblema reads, and the code field follows CampoIdentificador.
        /// </summary>
        public List<DicionarioConsulta> ObtenhaCamposConsultaGenerica()
        {
            var campos = new List<DicionarioConsulta>();
            campos.Add(new DicionarioConsulta { Rotulo = "Código", CampoDB = CampoIdentificador, TipoDado = ETipoDado.Numero });
            campos.Add(new DicionarioConsulta { Rotulo = "Razão social", CampoDB = "razao_social", TipoDado = ETipoDado.Texto });
            campos.Add(new DicionarioConsulta { Rotulo = "Nome fantasia", CampoDB = "nome_fantasia", TipoDado = ETipoDado.Texto });
            campos.Add(new DicionarioConsulta { Rotulo = "CPF/CNPJ", CampoDB = "cgc", TipoDado = ETipoDado.Texto });
            campos.Add(new DicionarioConsulta { Rotulo = "Código Grupo", CampoDB = "codigo_grupo_cliente", TipoDado = ETipoDado.Numero });
            campos.Add(new DicionarioConsulta { Rotulo = "Nome Grupo", CampoDB = "nome_grupo_cliente", TipoDado = ETipoDado.Texto });
            campos.Add(new DicionarioConsulta { Rotulo = "Cidade", CampoDB = "cidade", TipoDado = ETipoDado.Texto });
            return campos;
        }

        public List<Cliente> EfetuaConsultaGenerica(ConsultaGenerica parametros)
        {
            // Passes the caller's criteria straight to the base ObterRegistros.
            return ObterRegistros(parametros);
        }

        public override Retorno Criar(Cliente objeto)
        {
            // Only razao_social is written; the value is single-quoted after Escapar doubles any
            // quote inside it.
            const String campos = "razao_social";
            var valores = new StringBuilder();
            valores.Append("'" + Escapar(objeto.RazaoSocial) + "'");

            return CriarRegistro(campos, valores.ToString());
        }

        public override Retorno Editar(Cliente objeto)
        {
            var campos = new StringBuilder();
            campos.Append("razao_social = '" + Escapar(objeto.RazaoSocial) + "'");
            // objeto.Codigo selects the row to update, and only razao_social changes.
            return EditarRegistro(campos.ToString(), objeto.Codigo);
        }

        protected override Cliente PreencherDominioProblema(ICursor cursor)
        {
            // ObtenhaLongo and ObtenhaString read by column name, so these names must match the
            // columns the queries return.
            var cliente = new Cliente();
            cliente.Codigo = cursor.ObtenhaLongo("codigo");
            cliente.RazaoSocial = cursor.ObtenhaString("razao_social");
            cliente.NomeFantasia = cursor.ObtenhaString("nome_fantasia");
            cliente.CpfCnpj = cursor.ObtenhaString("cgc");
            cliente.CodigoGrupo = cursor.ObtenhaLongo("codigo_grupo_cliente");
            cliente.NomeGrupo = cursor.ObtenhaString("nome_grupo_cliente");
            cliente.Cidade = cursor.ObtenhaString("cidade");
            return cliente;
        }

        public Retorno CriarCadClienteMobilidade(ClienteMbl objeto)
        {
            // Everything up to AceitarTransacao runs inside this transaction, including the
            // next-code read, the INSERT, the replication records and the e-mail rows; any
            // exception jumps to the catch, which rejects all of it.
            IniciarTransacao();
            try
            {
            // The new customer code is the current largest code plus one; it is stored in
            // objeto.IdRetaguarda, written as the codigo column, used for the e-mail link and
            // returned to the caller.
            var codigo = ObtenhaComando("SELECT max(codigo) + 1 as codigo FROM cliente").ObtenhaCursor();
            try
            {
                codigo.Proximo();
                objeto.IdRetaguarda = codigo.ObtenhaLongo("codigo");
            }
            finally
            {
                // The cursor is disposed before the INSERT runs.
                codigo.Dispose();
            }
            // This text goes into obs_restricao at the end, together with restricao = '1', while
            // observacoes is left empty.
            var obs = "CLIENTE IMPORTADO PELO FORÇA DE VENDAS!" + Environment.NewLine + "Necessita de revisão dos dados/concluir o cadastro.";
            // Principal and billing entries are picked by type identifier; when either is missing,
            // its column block is filled with empty strings and a NULL city.
            var enderecoPrincipal = objeto.Pessoa.DadosPessoa.FirstOrDefault(d => d.TipoDadosPessoa == ETipoDadosPessoa.Principal.Identificador);
            var enderecoCobranca = objeto.Pessoa.DadosPessoa.FirstOrDefault(d => d.TipoDadosPessoa == ETipoDadosPessoa.Cobranca.Identificador);

            // The values below must follow this exact column order, 44 columns in all; each branch
            // appends the same count of values as its alternative, e.g. both principal branches
            // give 7 and both billing branches give 9.
            var campos = " codigo, codigo_vendedor, inativo, codigo_grupo_cliente, razao_social, nome_fantasia, cgc, identidade, limite_credito, pessoa, contatos, observacoes, endereco, bairro, cep, codigo_cidade, uf, telefone, fax, endereco_cobranca, bairro_cobranca, cep_cobranca, codigo_cidade_cobranca, uf_cobranca,telefone_cobranca, fax_cobranca, email, orgao_emissor, fone_comercial_1, fone_comercial_2, fone_comercial_3, telefone_dados, fone1_cobranca, fone_banco_1, fone_banco_2, fone_banco_3, telefone_socio_1, telefone_socio_2, telefone_socio_3, empresa, data_cadastro, inscricao_estadual,restricao, obs_restricao";
            var valores = new StringBuilder();

            valores.Append(objeto.IdRetaguarda+",");
            // A code of 0 means no seller or group and is written as SQL NULL.
            valores.Append( (objeto.Vendedor.Codigo == 0 ? "NULL," : objeto.Vendedor.Codigo + ",") );
            // inativo is fixed at 0, so the new customer is active.
            valores.Append("0,");
            valores.Append( (objeto.Grupo.Codigo == 0 ? "NULL," : objeto.Grupo.Codigo + ", ") );
            valores.Append("'" + Escapar(objeto.Pessoa.RazaoSocial) + "',");
            valores.Append("'" + Escapar(objeto.Pessoa.Nome) + "',");
            valores.Append("'" + UtilitarioTexto.RemoverCaracteresEspeciais(objeto.Pessoa.CpfCnpj) + "',");
            valores.Append("'" + UtilitarioTexto.RemoverCaracteresEspeciais(objeto.Pessoa.NumeroRegistro) + "',");
            // Invariant culture keeps the decimal point a dot, e.g. 1500.5 rather than "1500,5",
            // whose comma would split into an extra value.
            valores.Append(objeto.LimiteCredito.ToString(CultureInfo.InvariantCulture) + ",");
            valores.Append(objeto.Pessoa.TipoPessoa + ",");
            // contatos comes from the principal entry; the next value fills observacoes with an
            // empty string.
            valores.Append( (enderecoPrincipal != null) ? ("'" + Escapar(enderecoPrincipal.Contato) + "',") : "'',");
            valores.Append("'',");
            if (enderecoPrincipal == null) { valores.Append("'','','',NULL,'','','',"); }
            else
            {
                valores.Append("'" + Escapar(enderecoPrincipal.DescricaoEndereco) + "',");
                valores.Append("'" + Escapar(enderecoPrincipal.NomeBairro) + "',");
                valores.Append("'" + UtilitarioTexto.RemoverCaracteresEspeciais(enderecoPrincipal.NumeroCEP) + "',");
                valores.Append(enderecoPrincipal.Cidade.Codigo + ",");
                valores.Append("'" + Escapar(enderecoPrincipal.Estado) + "',");
                // An empty phone or fax gives an empty literal instead of calling
                // RemoverCaracteresEspeciais.
                valores.Append((!String.IsNullOrEmpty(enderecoPrincipal.Telefone)) ? ("'" + UtilitarioTexto.RemoverCaracteresEspeciais(enderecoPrincipal.Telefone) + "',") : "'',");
                valores.Append((!String.IsNullOrEmpty(enderecoPrincipal.Fax)) ? ("'" + UtilitarioTexto.RemoverCaracteresEspeciais(enderecoPrincipal.Fax) + "',") : "'',");
            }

            if (enderecoCobranca == null) { valores.Append("'','','',NULL,'','','','','',"); }
            else
            {
                valores.Append("'" + Escapar(enderecoCobranca.DescricaoEndereco) + "',");
                valores.Append("'" + Escapar(enderecoCobranca.NomeBairro) + "',");
                valores.Append("'" + UtilitarioTexto.RemoverCaracteresEspeciais(enderecoCobranca.NumeroCEP) + "',");
                valores.Append(enderecoCobranca.Cidade.Codigo + ",");
                valores.Append("'" + Escapar(enderecoCobranca.Estado) + "',");
                valores.Append((!String.IsNullOrEmpty(enderecoCobranca.Telefone)) ? ("'" + UtilitarioTexto.RemoverCaracteresEspeciais(enderecoCobranca.Telefone) + "',") : "'',");
                valores.Append((!String.IsNullOrEmpty(enderecoCobranca.Fax)) ? ("'" + UtilitarioTexto.RemoverCaracteresEspeciais(enderecoCobranca.Fax) + "',") : "'',");
                // email and orgao_emissor are only filled in this branch; without a billing entry
                // both get empty strings from the values above.
                valores.Append("'" + Escapar(enderecoCobranca.Email) + "',");
                valores.Append("'" + Escapar(objeto.Pessoa.OrgaoEmissor) + "',");
            }
            // Eleven empty strings for the commercial, data, bank and partner phone columns.
            valores.Append("'','','','','','','','','','','',");
            valores.Append(objeto.Empresa.Codigo + ",");
            // DateTime.Now is turned into text by the current culture, so the format the database
            // receives follows the machine's settings.
            valores.Append("'" + DateTime.Now + "',");
            valores.Append("'" + UtilitarioTexto.RemoverCaracteresEspeciais(objeto.Pessoa.InscricaoEstadual) + "',");
            valores.Append("'1',");
            valores.Append("'" + obs+ "'");
                var sql = "";
                sql = "INSERT INTO " + Tabela + " (" + campos + ") VALUES (" + valores + ")";
                ObtenhaComando(sql).Execute();
                // The exact SQL text is recorded twice for replication, keyed by the customer's
                // company code.
                new MapeadorReplicacao().RegistreReplicacao(sql, objeto.Empresa.Codigo);
                new MapeadorReplicacao().RegistreReplicacaoCadastro(sql, objeto.Empresa.Codigo);
                // Uses the code just computed to link the e-mail; it runs before AceitarTransacao,
                // so its failures also reject the customer insert.
                IncluirEmailCliente(objeto,objeto.IdRetaguarda);
                AceitarTransacao();
                // Success carries the new code so the caller can map the mobile record to it.
                return new Retorno(true, objeto.IdRetaguarda);
            }
            catch (Exception exception)
            {
                RejeitarTransacao();
                return new Retorno(false, exception.Message);
            }
        }

        public Retorno EditarCadClienteMobilidade(ClienteMbl objeto)
        {
            IniciarTransacao();
            try
            {
            // Same type lookup as on creation; here a missing entry means its columns are left out
            // of the SET list and keep their stored values.
            var enderecoPrincipal = objeto.Pessoa.DadosPessoa.FirstOrDefault(d => d.TipoDadosPessoa == ETipoDadosPessoa.Principal.Identificador);
            var enderecoCobranca = objeto.Pessoa.DadosPessoa.FirstOrDefault(d => d.TipoDadosPessoa == ETipoDadosPessoa.Cobranca.Identificador);

            var comando = new StringBuilder();
            // Every fragment ends with a comma except the final inscricao_estadual one, which
            // keeps the SET list valid whichever optional blocks are skipped.
            comando.Append("codigo_vendedor = " + (objeto.Vendedor.Codigo==0 ? "NULL" : objeto.Vendedor.Codigo.ToString()) + ", ");
            comando.Append("codigo_grupo_cliente = " + (objeto.Grupo.Codigo == 0 ? "NULL" : objeto.Grupo.Codigo.ToString()) + ", ");
            comando.Append("razao_social = '" + Escapar(objeto.Pessoa.RazaoSocial) + "',");
            comando.Append("nome_fantasia = '" + Escapar(objeto.Pessoa.Nome) + "',");
            comando.Append("cgc = '" + UtilitarioTexto.RemoverCaracteresEspeciais(objeto.Pessoa.CpfCnpj) + "',");
            comando.Append("identidade = '" + UtilitarioTexto.RemoverCaracteresEspeciais(objeto.Pessoa.NumeroRegistro) + "',");
            comando.Append("limite_credito = " + objeto.LimiteCredito.ToString(CultureInfo.InvariantCulture) + ",");
            comando.Append("pessoa = " + objeto.Pessoa.TipoPessoa + ",");
            if (enderecoPrincipal != null)
            {
                comando.Append("contatos = '" + Escapar(enderecoPrincipal.Contato) + "',");
            }
            // Unlike creation, the edit writes objeto.Observacao into observacoes.
            comando.Append("observacoes = '" + Escapar(objeto.Observacao) + "',");
            if (enderecoPrincipal != null)
            {
                comando.Append("endereco = '" + Escapar(enderecoPrincipal.DescricaoEndereco) + "',");
                comando.Append("bairro = '" + Escapar(enderecoPrincipal.NomeBairro) + "',");
                comando.Append("cep = '" + UtilitarioTexto.RemoverCaracteresEspeciais(enderecoPrincipal.NumeroCEP) + "',");
                // Here a city code of 0 becomes NULL, while CriarCadClienteMobilidade writes the
                // code unchanged.
                comando.Append("codigo_cidade = " + (enderecoPrincipal.Cidade.Codigo == 0 ? "NULL" : enderecoPrincipal.Cidade.Codigo.ToString()) + ", ");
                comando.Append("uf = '" + Escapar(enderecoPrincipal.Estado) + "',");
                comando.Append("telefone = '" + UtilitarioTexto.RemoverCaracteresEspeciais(enderecoPrincipal.Telefone) + "',");
            }

            if (enderecoCobranca != null)
            {
                // A null phone or e-mail is replaced by an empty string on the entry itself before
                // it is used below.
                enderecoCobranca.Telefone = string.IsNullOrEmpty(enderecoCobranca.Telefone) ? "" : enderecoCobranca.Telefone;
                enderecoCobranca.Email = string.IsNullOrEmpty(enderecoCobranca.Email) ? "" : enderecoCobranca.Email;
                comando.Append("endereco_cobranca = '" + Escapar(enderecoCobranca.DescricaoEndereco) + "',");
                comando.Append("bairro_cobranca = '" + Escapar(enderecoCobranca.NomeBairro) + "',");
                comando.Append("cep_cobranca = '" + UtilitarioTexto.RemoverCaracteresEspeciais(enderecoCobranca.NumeroCEP) + "',");
                comando.Append("codigo_cidade_cobranca = " + (enderecoCobranca.Cidade.Codigo == 0 ? "NULL" : enderecoCobranca.Cidade.Codigo.ToString() )+ ", ");
                comando.Append("uf_cobranca = '" + Escapar(enderecoCobranca.Estado) + "',");
                comando.Append("telefone_cobranca = '" + UtilitarioTexto.RemoverCaracteresEspeciais(enderecoCobranca.Telefone) + "',");
                comando.Append("email = '" + Escapar(enderecoCobranca.Email) + "',");
            }
            comando.Append("inscricao_estadual = '" + UtilitarioTexto.RemoverCaracteresEspeciais(objeto.Pessoa.InscricaoEstadual) + "'");

                var sql = new StringBuilder();
                sql.Append("UPDATE " + Tabela + " SET ");
                sql.Append(comando);
                // The row is chosen by objeto.Codigo, not IdRetaguarda.
                sql.Append(" WHERE " + CampoIdentificador + " = " + objeto.Codigo);
                ObtenhaComando(sql.ToString()).Execute();
                // As on creation, the full UPDATE text is recorded for replication under the
                // company code.
                new MapeadorReplicacao().RegistreReplicacao(sql.ToString(), objeto.Empresa.Codigo);
                new MapeadorReplicacao().RegistreReplicacaoCadastro(sql.ToString(), objeto.Empresa.Codigo);
                AceitarTransacao();
                return new Retorno(true);
            }
            catch (Exception exception)
            {
                RejeitarTransacao();
                return new Retorno(false, exception.Message);
            }
        }
        /// <summary>
        /// Adds an e-mail row and its customer link when the principal entry has an e-mail; it
        /// opens no transaction of its own and runs inside the caller's.
        /// </summary>
        private void IncluirEmailCliente(ClienteMbl dados, long codigoCliente)
        {
            // SingleOrDefault throws if more than one principal entry exists; called from
            // CriarCadClienteMobilidade, that exception rejects the whole creation.
            var dado = dados.Pessoa.DadosPessoa.SingleOrDefault(d => d.TipoDadosPessoaEnum.Equals(ETipoDadosPessoa.Principal));
            if (dado == null) return;
            if (String.IsNullOrEmpty(dado.Email)) return;

            // The company code times 1000000000 is added to the low part from
            // ObtenhaUltimoCodigoEmail, e.g. low part 41 and company 2 give 41 + 2000000000 + 1 =
            // 2000000042.
            var codigoEmail = (ObtenhaUltimoCodigoEmail() + (dados.Empresa.Codigo*1000000000)) + 1;
            var sql = new StringBuilder("INSERT INTO tb_email ")
                .Append(" (pk_email,email,descricao,recebe_documentos,tipo_email) ")
                .Append(" VALUES (")
                .Append(codigoEmail)
                .Append(",")
                .Append("'")
                .Append(dado == null ? "" : Escapar(dado.Email))
                .Append("',")
                .Append("'")
                .Append("E-mail Principal/Envio NF-e")
                .Append("',")
                .Append("'")
                .Append(1)
                .Append("',")
                .Append((int)ETipoEmail.Cliente)
                .Append(")");

            ObtenhaComando(sql.ToString()).Execute(true);
            new MapeadorReplicacao().RegistreReplicacaoCadastro(sql.ToString(), dados.Empresa.Codigo);

            //Inserir vinculo cliente X Email
            sql = new StringBuilder("INSERT INTO tb_email_cliente ")
                .Append(" (fk_cliente,fk_email) ")
                .Append(" VALUES ( ")
                .Append(codigoCliente)
                .Append(",")
                .Append(codigoEmail)
                .Append(")");

            // Links the customer code to the e-mail key just inserted; the link is recorded for
            // replication like the e-mail row.
            ObtenhaComando(sql.ToString()).Execute(true);
            new MapeadorReplicacao().RegistreReplicacaoCadastro(sql.ToString(), dados.Empresa.Codigo);
        }

        private long ObtenhaUltimoCodigoEmail()
        {
            // Reversing, cutting and reversing back keeps only the rightmost digits of the largest
            // pk_email; 1 is returned when no row comes back.
            var sql = "SELECT cast(reverse(substring(reverse(cast(MAX(pk_email) as varchar)),0,9)) as bigint) as Codigo  FROM tb_email";
            using (var cursor = ObtenhaComando(sql).ObtenhaCursor())
            {
                try
                {
                    if (cursor.Proximo())
                        return cursor.ObtenhaLongo("Codigo");
                }
                catch (Exception)
                {
                    // Read or conversion failures also fall back to 1.
                    return 1;
                }
            }
            return 1;
        }
        /// <summary>
        /// Retorna o codigo no retaguarda do Cliente 
        /// </summary>
        /// <param name="codigoIdMobilidade">Codigo do cliente (HOST)</param>
        /// <returns>ClienteMbl</returns>
        public ClienteMbl LocalizeClientePorIdMobilidade(long codigoIdMobilidade)
        {
            var dado = new ClienteMbl();
            // Looks up the mobile id in the link table; without a row the empty ClienteMbl is
            // returned, and null only when reading throws.
            var sql = "SELECT * FROM tb_cliente_mobilidade WHERE pk_cliente_mobilidade = " + "'" + codigoIdMobilidade + "'";
            var cursor = ObtenhaComando(sql).ObtenhaCursor();
            try
            {
                if (cursor.Proximo())
                {
                    // Codigo and IdRetaguarda both take fk_cliente_erp.
                    dado.Codigo = cursor.ObtenhaLongo("fk_cliente_erp");
                    dado.IdMobilidade = cursor.ObtenhaLongo("pk_cliente_mobilidade");
                    dado.IdRetaguarda = cursor.ObtenhaLongo("fk_cliente_erp");
                    dado.Empresa = new Empresa { Codigo = cursor.ObtenhaLongo("fk_empresa") };
                }
            }
            catch (Exception)
            {
                return null;
            }
            return dado;
        }

        public ClienteMbl LocalizeClienteMobilidadePorCpfOuCnpj(string cpfOuCnpj)
        {
            var dado = new ClienteMbl();
            // Only active customers match the digits-only document number, and ORDER BY codigo
            // puts the lowest code first when several share it.
            var sql = "SELECT codigo,empresa, tipo_frete_cliente FROM cliente WHERE cgc = '" + UtilitarioTexto.RemoverCaracteresEspeciais(cpfOuCnpj) + "' AND inativo = 0 ORDER BY codigo ASC ";
            var cursor = ObtenhaComando(sql).ObtenhaCursor();
            try
            {
                // No match and a failure both return the empty ClienteMbl, never null.
                if (cursor.Proximo())
                {
                    dado.Codigo = cursor.ObtenhaLongo("codigo");
                    //Os dados do cliente no android tem como codigo principal o codigo do retaguarda, pois no momento da criação do cliente (android) o codigo acaba sendo utilizado o proprio do cliente da retaguarda
                    dado.IdRetaguarda = cursor.ObtenhaLongo("codigo");
                    dado.TipoFrete = cursor.ObtenhaInteiro("tipo_frete_cliente");
                    dado.Empresa = new Empresa { Codigo = cursor.ObtenhaLongo("empresa") };
                }
            }
            catch (Exception)
            {
                return dado;
            }
            return dado;
        }

        private static string Escapar(string valor)
        {
            // Doubling quotes keeps the value inside its SQL literal, e.g. "Casa d'Água" becomes
            // "Casa d''Água"; null stays null, and string concatenation then turns it into an
            // empty literal ''.
            return valor == null ? null : valor.Replace("'", "''");
        }
    }
}
