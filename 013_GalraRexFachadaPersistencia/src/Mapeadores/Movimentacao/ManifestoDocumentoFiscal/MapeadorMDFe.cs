/*
 * Maps the MDF-e document and its child rows to PostgreSQL tables through SQL text assembled by
 * string concatenation. Criar writes the header row in tb_mdfe first, then every child table
 * (loading and unloading cities, CIOT, vehicle and drivers, insurance, route, audit) inside one
 * transaction, and it rolls back as soon as any child insert reports failure. Reading goes the
 * other way: PreencherDominioProblema turns one tb_mdfe row into an MDFe and then issues one query
 * per child table, plus registry lookups for cities, vehicles and drivers. ExcluirMDFe removes the
 * same child tables before the header, and Criar calls it to replace an already saved document.
 */
using System;
using System.Collections.Generic;
using System.Text;
using JalteTia.Persistencia.Interfaces;
using GalraRex.DominioProblema.Movimentacao.ManifestoDocumentoFiscal;
using JalteTia.DominioProblema;
using JalteTia.Utilitarios;
using GalraRex.FachadaPersistencia.Mapeadores.Cadastros;

namespace GalraRex.FachadaPersistencia.Mapeadores.Movimentacao.ManifestoDocumentoFiscal
{
    /// <summary>
    /// Persistence mapper for MDFe, built on the generic MapeadorCRUD base, which supplies
    /// commands, cursors, transactions and filtering.
    /// </summary>
    public class MapeadorMDFe : MapeadorCRUD<MDFe>
    {
        public MapeadorMDFe()
        {
            // Tabela is also used by EfetuaConsultaGenerica to build its FROM clause, so this
            // value and the alias used there must match the table that holds the header columns.
            Tabela = "tb_mdfe";
            CampoIdentificador = "pk_mdfe";
        }

        /// <summary>
        /// Doubles every single quote so a value can sit inside a quoted SQL literal; for example
        /// a'b becomes a''b. Null returns null, and because C# concatenation treats null as empty,
        /// callers that wrap the result in quotes then write the empty literal ''.
        /// </summary>
        private static string TrateAspas(object valor)
        {
            if (valor == null) return null;
            return valor.ToString().Replace("'", "''");
        }

        /// <summary>
        /// Describes the three fields a generic search screen may filter on: a label, the column
        /// and a data type. Each CampoDB is prefixed with the alias MDFe so it matches the alias
        /// given to the table in EfetuaConsultaGenerica.
        /// </summary>
        public List<DominioProblema.Consultas.DicionarioConsulta> ObtenhaCamposConsultaGenerica()
        {
            List<DominioProblema.Consultas.DicionarioConsulta> lista = new List<DominioProblema.Consultas.DicionarioConsulta>();
            lista.Add(new DominioProblema.Consultas.DicionarioConsulta()
            { Rotulo = "Número", CampoDB = "MDFe.numero", TipoDado = DradaRix.PrototipoCriador.Uteis.Enumeradores.ETipoDado.Numerico });
            lista.Add(new DominioProblema.Consultas.DicionarioConsulta()
            { Rotulo = "Data emissão", CampoDB = "MDFe.data_emissao", TipoDado = DradaRix.PrototipoCriador.Uteis.Enumeradores.ETipoDado.Data});
            lista.Add(new DominioProblema.Consultas.DicionarioConsulta()
            { Rotulo = "Data Início viagem", CampoDB = "MDFe.data_inicio_viagem", TipoDado = DradaRix.PrototipoCriador.Uteis.Enumeradores.ETipoDado.Data });

            return lista;
        }

        /// <summary>
        /// Runs a filtered search over every MDF-e header row. The WHERE part comes from the
        /// inherited ObterFiltragem using the search parameters, and every row found is fully
        /// loaded, child tables included.
        /// </summary>
        public List<MDFe> EfetuaConsultaGenerica(DominioProblema.Consultas.ConsultaGenerica parametros)
        {
            try
            {
                StringBuilder sql = new StringBuilder();
                List<MDFe> lista = new List<MDFe>();

                // The alias MDFe on the next line is what the column names from
                // ObtenhaCamposConsultaGenerica refer to, so the alias and those names must change
                // together.
                sql.Append(" SELECT MDFe.* ");
                sql.Append(" FROM " + Tabela + " MDFe ");
                sql.Append(ObterFiltragem(parametros));

                ICursor cursor = ObtenhaComando(sql.ToString()).ObtenhaCursor();
                using (cursor)
                {
                    while (cursor.Proximo())
                    {
                        // Each row triggers further queries for its child tables, so a search
                        // returning N headers issues several queries per header.
                        lista.Add(PreencherDominioProblema(cursor));
                    }
                }

                return lista;
            }
            catch (Exception ex)
            {

                // Any failure is rethrown as a plain Exception that carries only the original
                // message text.
                throw new Exception("Falha ao obter registros! Erro:" + ex.Message);
            }
        }

        /// <summary>
        /// Loads one MDF-e by its primary key. If no row matches, the freshly constructed empty
        /// MDFe is returned instead of null; if several rows came back, the last one read would
        /// win.
        /// </summary>
        public MDFe ObtenhaMDFe(Int64 codigoMDFe)
        {
            StringBuilder sql = new StringBuilder();
            MDFe mdfe = new MDFe();

            sql.Append(" SELECT MDFe.* FROM tb_mdfe MDFe ");
            sql.Append(" WHERE MDFe.pk_mdfe = " + codigoMDFe.ToString());

            ICursor cursor = ObtenhaComando(sql.ToString()).ObtenhaCursor();
            using (cursor)
            {
                while (cursor.Proximo())
                {
                    mdfe = PreencherDominioProblema(cursor);
                }
            }

            return mdfe;
        }

        /// <summary>
        /// Reserves the next primary key from the PostgreSQL sequence tb_mdfe_pk_mdfe_seq. In
        /// PostgreSQL a value taken with NEXTVAL is not returned to the sequence when the
        /// surrounding transaction rolls back. Returns 0 if the query yields no row.
        /// </summary>
        private Int64 ObtenhaProximaSequenciaMdFe()
        {
            Int64 sequenciaMDFe = 0;

            string sql = "SELECT NEXTVAL('tb_mdfe_pk_mdfe_seq') as proxima_sequencia";
            ICursor cursor = ObtenhaComando(sql).ObtenhaCursor();
            using (cursor)
            {
                if (cursor.Proximo())
                {
                    sequenciaMDFe = cursor.ObtenhaLongo("proxima_sequencia");
                }
            }

            return sequenciaMDFe;
        }

        /// <summary>
        /// Increments the per-company MDF-e number in the configuration table, then reads it back,
        /// so the number returned is the one after the increment. For example, if the stored numero
        /// is 41, the UPDATE makes it 42 and 42 is returned.
        /// </summary>
        private Int64 ObtenhaProximoNumeroMDFe(Int64 codigoEmpresa)
        {
            string sql = "";
            Int64 proximoSequenciaMDFe = 0;

            try
            {
                // PostgreSQL UPDATE ... FROM form: the company filter lives on the electronic
                // fiscal document configuration table, which is joined to the MDF-e configuration
                // through fk_configuracao_documento_fiscal_eletronico.
                sql = " UPDATE tb_configuracao_mdfe CMDFe SET numero = (CMDFe.numero + 1) " +
                       " FROM tb_configuracao_documento_fiscal_eletronico CDFe " +
                       " WHERE CDFe.pk_codigo = CMDFe.fk_configuracao_documento_fiscal_eletronico " +
                       " AND CDFe.fk_empresa = " + codigoEmpresa.ToString();

                ObtenhaComando(sql).Execute();

                // The read comes after the UPDATE so it sees the incremented value. Only the first
                // row of the cursor is used.
                sql = " SELECT (CMDFe.numero) as NumeroMDFe " +
                      " FROM tb_configuracao_mdfe CMDFe " +
                      " INNER JOIN tb_configuracao_documento_fiscal_eletronico CDFe " +
                      " ON CDFe.pk_codigo = CMDFe.fk_configuracao_documento_fiscal_eletronico  " +
                      " WHERE CDFe.fk_empresa = " + codigoEmpresa.ToString();

                ICursor cursor = ObtenhaComando(sql).ObtenhaCursor();
                cursor.Proximo();
                proximoSequenciaMDFe = cursor.ObtenhaLongo("NumeroMDFe");
                cursor.Dispose();
                
            }
            catch (Exception ex)
            {

                throw new Exception("Falha ao obter o número do MDF-e:" + ex.Message);
            }
            
            return proximoSequenciaMDFe;
        }

        /// <summary>
        /// Inserts a complete MDF-e and returns its code inside the Retorno on success. A
        /// CodigoMovimentacao of 0 marks a new document, which gets a fresh key and number. Any
        /// other code is treated as a rewrite: all existing rows for that code are deleted and the
        /// document is inserted again under the same code and its current Numero. For this reason
        /// Editar is not needed for saving.
        /// </summary>
        public override Retorno Criar(MDFe objeto)
        {
            // Column order here must match the order in which values are appended to parametros
            // below, since the INSERT pairs them by position: fifteen columns and fifteen values.
            string campos = "pk_mdfe,fk_empresa,numero,modelo,serie, codigo_chave,data_emissao,uf_inicial_carregamento,uf_final_descarregamento,"+
                            "data_inicio_viagem,valor_total,peso_total,codigo_unidade_medida,informacoes_fisco,informacoes_complementares";
            try
            {
                // Everything from the number reservation to the audit row happens after this call.
                // Every failure path below calls RejeitarTransacao before returning.
                this.IniciarTransacao();

                if (objeto.CodigoMovimentacao == 0)
                {
                    objeto.CodigoMovimentacao = this.ObtenhaProximaSequenciaMdFe();
                    objeto.Numero = this.ObtenhaProximoNumeroMDFe(objeto.Empresa.Codigo);
                }
                else
                {
                    // Clears the header and every child table for this code so the inserts below
                    // do not clash with the previous rows.
                    this.ExcluirMDFe(objeto.CodigoMovimentacao);
                }

                StringBuilder parametros = new StringBuilder();
                parametros.Append(objeto.CodigoMovimentacao.ToString() + ",");
                parametros.Append(objeto.Empresa.Codigo.ToString() + ",");
                parametros.Append(objeto.Numero.ToString() + ",");
                parametros.Append(objeto.Modelo.ToString() + ",");
                parametros.Append(objeto.Serie.ToString() + ",");
                // Modelo, Serie and CodigoChave are written as unquoted numbers, unlike the text
                // fields below that go through TrateAspas and quotes.
                parametros.Append(objeto.CodigoChave.ToString() + ",");
                parametros.Append("'" + objeto.DataEmissao.ToString("yyyy-MM-dd HH:mm:ss") + "',");
                parametros.Append("'" + TrateAspas(objeto.UFInicialCarregamento) + "',");
                parametros.Append("'" + TrateAspas(objeto.UFFinalDescarregamento) + "',");
                parametros.Append("'" + objeto.DataInicioViagem.ToString("yyyy-MM-dd") + "',");
                // Monetary and weight values go through UtilitarioDouble.ToBd and are not quoted.
                parametros.Append(UtilitarioDouble.ToBd(objeto.ValorTotal) + ",");
                parametros.Append(UtilitarioDouble.ToBd(objeto.PesoTotal) + ",");
                parametros.Append("'" + TrateAspas(objeto.CodigoUnidadeMedida) + "',");
                parametros.Append("'" + TrateAspas(objeto.InformacoesFisco) + "',");
                parametros.Append("'" + TrateAspas(objeto.InformacoesComplementares) + "'");

                StringBuilder sql = new StringBuilder();
                sql.Append("INSERT INTO tb_mdfe ");
                sql.Append("(" + campos + ") ");
                sql.Append("VALUES(" + parametros + ")");
                // The header is inserted before any child row because every child insert below
                // refers to it through fk_mdfe with the same CodigoMovimentacao.
                this.ObtenhaComando(sql.ToString()).Execute();

                // The child helpers only report failure through Retorno.Status. The rollback and
                // early return are done here, so the first failing child stops the save and its
                // message is passed back to the caller.
                foreach (MunicipioCarregamentoMDFe item in objeto.MunicipioCarregamento)
                {
                    Retorno retorno = this.AdicioneMunicipioCarregamento(objeto.CodigoMovimentacao, item);
                    if (!retorno.Status) { this.RejeitarTransacao(); return retorno; }
                }

                foreach (CIOTMDFe item in objeto.ModalRodoviario.CIOT)
                {
                    Retorno retorno = this.AdicioneCIOT(objeto.CodigoMovimentacao, item);
                    if (!retorno.Status) { this.RejeitarTransacao(); return retorno; }
                }

                // The vehicle row is always inserted, and AdicioneVeiculo also inserts the drivers
                // linked to it.
                var retornoVeiculo = this.AdicioneVeiculo(objeto.CodigoMovimentacao, objeto.ModalRodoviario);
                if (!retornoVeiculo.Status) { this.RejeitarTransacao(); return retornoVeiculo; }

                foreach (MunicipioDescargaMDFe item in objeto.MunicipioDescarga)
                {
                    Retorno retorno = this.AdicioneMunicipioDescarga(objeto.CodigoMovimentacao, item);
                    if (!retorno.Status) { this.RejeitarTransacao(); return retorno; }
                }

                // Insurance is saved only when an insurer name is present. An empty name means the
                // insurance section is skipped entirely.
                if (!string.IsNullOrEmpty(objeto.Seguro.NomeSeguradora))
                {
                    Retorno retorno = this.AdicioneValoresSeguro(objeto.CodigoMovimentacao, objeto.Seguro);
                    if (!retorno.Status) { this.RejeitarTransacao(); return retorno; }
                }

                // The route list is written in one call. An empty list adds no rows.
                if (objeto.Percurso.Count > 0)
                {
                    Retorno retorno = this.AdicionePercurso(objeto.CodigoMovimentacao, objeto.Percurso);
                    if (!retorno.Status) { this.RejeitarTransacao(); return retorno; }
                }

                // One audit row is always created, holding only the initial status. The other
                // audit fields are filled later by AtualizarAuditoria.
                Retorno retornoAuditoria = this.AdicioneAuditoria(objeto.CodigoMovimentacao, objeto.Auditoria);
                if (!retornoAuditoria.Status) { this.RejeitarTransacao(); return retornoAuditoria; }

                this.AceitarTransacao();
                // On success the Retorno carries the document code, not a message, so callers can
                // read the key they need for later calls.
                return new Retorno(true, objeto.CodigoMovimentacao);
            }
            catch (Exception ex)
            {
                // Reached when a statement throws, such as a failed number reservation, a header
                // insert error or a delete error during a rewrite.
                this.RejeitarTransacao();
                return new Retorno(false, "Falha ao gravar MDF-e! Erro:" + ex.Message);
            }
        }

        /// <summary>
        /// Inserts one loading-city link for the document. It reports errors through Retorno
        /// instead of throwing, so the caller decides about the transaction.
        /// </summary>
        public Retorno AdicioneMunicipioCarregamento(Int64 codigoMdfe, MunicipioCarregamentoMDFe objeto)
        {
            string campos = "fk_mdfe,fk_cidade";
            try
            {
                StringBuilder parametros = new StringBuilder();
                parametros.Append(codigoMdfe.ToString() + ",");
                parametros.Append(objeto.Cidade.Codigo);

                StringBuilder sql = new StringBuilder();
                sql.Append("INSERT INTO tb_mdfe_municipio_carregamento ");
                sql.Append("(" + campos + ") ");
                sql.Append("VALUES(" + parametros + ")");
                ObtenhaComando(sql.ToString()).Execute();

                return new Retorno(true, "Município carregamento adicionado com sucesso!");
            }
            catch (Exception ex)
            {
                return new Retorno(false, "Falha ao gravar Município carregamento MDF-e! Erro:" + ex.Message);
            }
        }

        /// <summary>
        /// Inserts one CIOT row. A CPF takes precedence: when it is filled, the CNPJ column is
        /// written as null even if a CNPJ is also present. The CNPJ branch is used only when the
        /// CPF is empty.
        /// </summary>
        public Retorno AdicioneCIOT(Int64 codigoMdfe, CIOTMDFe objeto)
        {
            string campos = "fk_mdfe,numero_ciot,cpf_responsavel,cnpj_responsavel";
            try
            {
                StringBuilder parametros = new StringBuilder();
                parametros.Append(codigoMdfe.ToString() + ",");
                // The CIOT number is written unquoted.
                parametros.Append(objeto.CIOT.ToString() + ",");
                if (!string.IsNullOrEmpty(objeto.CPF))
                {
                    parametros.Append("'" + TrateAspas(objeto.CPF) + "',");
                    parametros.Append("null");
                }
                else if (!string.IsNullOrEmpty(objeto.CNPJ))
                {
                    parametros.Append("null,");
                    parametros.Append("'" + TrateAspas(objeto.CNPJ) + "'");
                }

                StringBuilder sql = new StringBuilder();
                sql.Append("INSERT INTO tb_mdfe_ciot ");
                sql.Append("(" + campos + ") ");
                sql.Append("VALUES(" + parametros + ")");
                ObtenhaComando(sql.ToString()).Execute();

                return new Retorno(true, "CIOT adicionado com sucesso!");
            }
            catch (Exception ex)
            {
                return new Retorno(false, "Falha ao gravar CIOT MDF-e! Erro:" + ex.Message);
            }
        }

        /// <summary>
        /// Creates the audit row with the document key and the numeric value of the status enum.
        /// Access key, receipt, protocol and XML are left to AtualizarAuditoria.
        /// </summary>
        public Retorno AdicioneAuditoria(Int64 codigoMdfe, AuditoriaMDFe objeto)
        {
            string campos = "fk_mdfe,status";
            try
            {
                StringBuilder parametros = new StringBuilder();
                parametros.Append(codigoMdfe.ToString() + ",");
                parametros.Append((int)objeto.Status);

                StringBuilder sql = new StringBuilder();
                sql.Append("INSERT INTO tb_mdfe_auditoria ");
                sql.Append("(" + campos + ") ");
                sql.Append("VALUES(" + parametros + ")");
                ObtenhaComando(sql.ToString()).Execute();

                return new Retorno(true, "Auditoria adicionada com sucesso!");
            }
            catch (Exception ex)
            {
                return new Retorno(false, "Falha ao gravar Auditoria MDF-e! Erro:" + ex.Message);
            }
        }


        /// <summary>
        /// Inserts one tb_mdfe_percurso row per list item with its Ordem and state. If one insert
        /// fails, the rows already inserted stay in place and the caller's rollback is what removes
        /// them.
        /// </summary>
        public Retorno AdicionePercurso(Int64 codigoMdfe, List<PercursoMDFe> listaPercurso)
        {
            string campos = "fk_mdfe,ordem,estado";
            try
            {
                foreach(PercursoMDFe item in listaPercurso)
                {
                    StringBuilder parametros = new StringBuilder();
                    parametros.Append(codigoMdfe.ToString() + ",");
                    parametros.Append(item.Ordem.ToString() + ",");
                    parametros.Append("'" + TrateAspas(item.Estado) + "'");

                    StringBuilder sql = new StringBuilder();
                    sql.Append("INSERT INTO tb_mdfe_percurso ");
                    sql.Append("(" + campos + ") ");
                    sql.Append("VALUES(" + parametros + ")");
                    ObtenhaComando(sql.ToString()).Execute();
                }
                
                return new Retorno(true, "Percurso adicionado com sucesso!");
            }
            catch (Exception ex)
            {
                return new Retorno(false, "Falha ao gravar percurso MDF-e! Erro:" + ex.Message);
            }
        }
        #region Atualização Auditoria
        /// <summary>
        /// Overwrites status, access key, receipt number, protocol number and base64 XML of the
        /// audit rows whose fk_mdfe equals objeto.CodigoMDFe. The row key in objeto.Codigo is not
        /// used.
        /// </summary>
        public Retorno AtualizarAuditoria(AuditoriaMDFe objeto)
        {            
            try
            {
                StringBuilder parametros = new StringBuilder();
                parametros.Append("status = " + ((int)objeto.Status).ToString() + ",");
                parametros.Append("chave_acesso = '" + TrateAspas(objeto.ChaveAcesso) + "',");
                parametros.Append("numero_recepcao = " + objeto.NumeroRecepcao.ToString() + ",");
                parametros.Append("numero_protocolo = " + objeto.NumeroProtocolo.ToString() + ",");
                parametros.Append("xml_base64 = '" + TrateAspas(objeto.XmlBase64) + "'");

                StringBuilder sql = new StringBuilder();
                sql.Append("UPDATE tb_mdfe_auditoria SET ");
                sql.Append(parametros);
                sql.Append(" WHERE fk_mdfe = " + objeto.CodigoMDFe.ToString());
                
                ObtenhaComando(sql.ToString()).Execute();

                return new Retorno(true, "Auditoria atualizada com sucesso!");
            }
            catch (Exception ex)
            {
                return new Retorno(false, "Falha ao atualizar Auditoria MDF-e! Erro:" + ex.Message);
            }
        }
        #endregion

        /// <summary>
        /// Changes only the status column of the document's audit rows, leaving the key, protocol
        /// and XML as they are.
        /// </summary>
        public Retorno AtualizarStatusMdFe(Int64 codigoMDFe, DominioProblema.Enumeradores.EStatusMDFe status)
        {
            try
            {
                StringBuilder parametros = new StringBuilder();
                parametros.Append("status = " + ((int)status).ToString());

                StringBuilder sql = new StringBuilder();
                sql.Append("UPDATE tb_mdfe_auditoria SET ");
                sql.Append(parametros);
                sql.Append(" WHERE fk_mdfe = " + codigoMDFe.ToString());

                ObtenhaComando(sql.ToString()).Execute();

                return new Retorno(true, "Status do MDF-e atualizado com sucesso!");
            }
            catch (Exception ex)
            {
                return new Retorno(false, "Falha ao encerar o MDF-e! Erro:" + ex.Message);
            }
        }

        /// <summary>
        /// Inserts the vehicle link, then looks up its generated key so that each driver row can
        /// point at it. A driver failure is returned at once without a rollback here; Criar
        /// performs the rollback.
        /// </summary>
        public Retorno AdicioneVeiculo(Int64 codigoMdfe, ModalRodoviarioMDFe objeto)
        {
            string campos = "fk_mdfe,fk_veiculo";
            try
            {
                StringBuilder parametros = new StringBuilder();
                parametros.Append(codigoMdfe.ToString() + ",");
                parametros.Append(objeto.Veiculo.Codigo);

                StringBuilder sql = new StringBuilder();
                sql.Append("INSERT INTO tb_mdfe_veiculo ");
                sql.Append("(" + campos + ") ");
                sql.Append("VALUES(" + parametros + ")");
                ObtenhaComando(sql.ToString()).Execute();

                // The key is taken as the highest pk_mdfe_veiculo in the whole table through
                // ObtenhaUltimoCodigo, so it is read right after the insert above.
                long codigoVeiculoMdfe = ObtenhaUltimoCodigo("tb_mdfe_veiculo", "pk_mdfe_veiculo");
                foreach (DominioProblema.Cadastros.Motorista item in objeto.Motorista)
                {
                    Retorno retorno = this.AdicioneCondutorVeiculo(codigoMdfe, codigoVeiculoMdfe, item);
                    if (!retorno.Status) return retorno;
                }

                return new Retorno(true, "Veículo adicionado com sucesso!");
            }
            catch (Exception ex)
            {
                return new Retorno(false, "Falha ao gravar Veículo MDF-e! Erro:" + ex.Message);
            }
        }

        /// <summary>
        /// Inserts one driver row that refers both to the document and to the vehicle row created
        /// by AdicioneVeiculo.
        /// </summary>
        public Retorno AdicioneCondutorVeiculo(Int64 codigoMdfe, long codigoVeiculoMdfe, DominioProblema.Cadastros.Motorista objeto)
        {
            string campos = "fk_mdfe,fk_mdfe_veiculo,fk_motorista";
            try
            {
                StringBuilder parametros = new StringBuilder();
                parametros.Append(codigoMdfe.ToString() + ",");
                parametros.Append(codigoVeiculoMdfe.ToString() + ",");
                parametros.Append(objeto.Codigo);

                StringBuilder sql = new StringBuilder();
                sql.Append("INSERT INTO tb_mdfe_condutor ");
                sql.Append("(" + campos + ") ");
                sql.Append("VALUES(" + parametros + ")");
                ObtenhaComando(sql.ToString()).Execute();

                return new Retorno(true, "Condutor adicionado com sucesso!");
            }
            catch (Exception ex)
            {
                return new Retorno(false, "Falha ao gravar Condutor MDF-e! Erro:" + ex.Message);
            }
        }

        /// <summary>
        /// Inserts one unloading-city row with the electronic document key and movement type.
        /// </summary>
        public Retorno AdicioneMunicipioDescarga(Int64 codigoMdfe, MunicipioDescargaMDFe objeto)
        {
            string campos = "fk_mdfe,fk_nfe,chave_documento_eletronico,fk_cidade,tipo_movimento";
            try
            {
                StringBuilder parametros = new StringBuilder();
                string idNfe = "null";
                // Only a positive IDNFe is written as a foreign key. Zero or a negative value
                // becomes SQL null, so an unloading entry can exist with just the access key.
                if (objeto.IDNFe > 0)
                    idNfe = objeto.IDNFe.ToString();

                parametros.Append(codigoMdfe.ToString() + ",");
                parametros.Append(idNfe + ",");
                parametros.Append("'" + TrateAspas(objeto.ChaveAcesso) + "',");
                parametros.Append(objeto.Cidade.Codigo.ToString() + ",");                
                // TipoMovimento is appended as a raw number.
                parametros.Append(objeto.TipoMovimento);

                StringBuilder sql = new StringBuilder();
                sql.Append("INSERT INTO tb_mdfe_municipio_descarga ");
                sql.Append("(" + campos + ") ");
                sql.Append("VALUES(" + parametros + ")");
                ObtenhaComando(sql.ToString()).Execute();

                return new Retorno(true, "Município descarga adicionado com sucesso!");
            }
            catch (Exception ex)
            {
                return new Retorno(false, "Falha ao gravar Município descarga MDF-e! Erro:" + ex.Message);
            }
        }
        /// <summary>
        /// Inserts the insurance data. ResponsavelSeguro is written unquoted through ToString, and
        /// the other six values are quoted text. Criar calls this only when NomeSeguradora is not
        /// empty.
        /// </summary>
        public Retorno AdicioneValoresSeguro(Int64 codigoMdfe, SeguroMDFe objeto)
        {
            string campos = "fk_mdfe,responsavel,cnpj_cpf_responsavel,nome_seguradora,cnpj_seguradora,numero_apolice,numero_averbacao";
            try
            {
                StringBuilder parametros = new StringBuilder();
                parametros.Append(codigoMdfe.ToString() + ",");
                parametros.Append(objeto.ResponsavelSeguro.ToString() + ",");
                parametros.Append("'" + TrateAspas(objeto.CpfCnpjReponsavel) + "',");
                parametros.Append("'" + TrateAspas(objeto.NomeSeguradora) + "',");
                parametros.Append("'" + TrateAspas(objeto.CNPJSeguradora) + "',");
                parametros.Append("'" + TrateAspas(objeto.NumeroApolice) + "',");
                parametros.Append("'" + TrateAspas(objeto.NumeroAverbacao) + "'");

                StringBuilder sql = new StringBuilder();
                sql.Append("INSERT INTO tb_mdfe_seguro ");
                sql.Append("(" + campos + ") ");
                sql.Append("VALUES(" + parametros + ")");
                ObtenhaComando(sql.ToString()).Execute();

                return new Retorno(true, "Informações do Seguro adicionadas com sucesso!");
            }
            catch (Exception ex)
            {
                return new Retorno(false, "Falha ao gravar Valores seguro MDF-e! Erro:" + ex.Message);
            }
        }

        #region Não implementado
        /// <summary>
        /// Always reports failure without touching the database. Changes to a saved MDF-e go
        /// through Criar with a non-zero CodigoMovimentacao, which deletes and reinserts the rows.
        /// </summary>
        public override Retorno Editar(MDFe objeto)
        {
            return new Retorno(false);
        }

        #endregion

        /// <summary>
        /// Deletes a document and all of its child rows, ending with the header. Statements run one
        /// by one: if one throws, the remaining ones are skipped, the deletes already done stay,
        /// and a false Retorno is returned.
        /// </summary>
        public Retorno ExcluirMDFe(Int64 codigoMDFe)
        {
            try
            {
                ObtenhaComando("DELETE FROM tb_mdfe_ciot WHERE fk_mdfe = " + codigoMDFe.ToString())
                        .Execute();

                ObtenhaComando("DELETE FROM tb_mdfe_seguro WHERE fk_mdfe = " + codigoMDFe.ToString())
                        .Execute();

                // Drivers are deleted before vehicles because tb_mdfe_condutor rows refer to
                // tb_mdfe_veiculo rows through fk_mdfe_veiculo.
                ObtenhaComando("DELETE FROM tb_mdfe_condutor WHERE fk_mdfe = " + codigoMDFe.ToString())
                        .Execute();

                ObtenhaComando("DELETE FROM tb_mdfe_veiculo WHERE fk_mdfe = " + codigoMDFe.ToString())
                        .Execute();

                ObtenhaComando("DELETE FROM tb_mdfe_percurso WHERE fk_mdfe = " + codigoMDFe.ToString())
                        .Execute();

                ObtenhaComando("DELETE FROM tb_mdfe_municipio_descarga WHERE fk_mdfe = " + codigoMDFe.ToString())
                        .Execute();

                ObtenhaComando("DELETE FROM tb_mdfe_municipio_carregamento WHERE fk_mdfe = " + codigoMDFe.ToString())
                        .Execute();

                ObtenhaComando("DELETE FROM tb_mdfe_auditoria WHERE fk_mdfe = " + codigoMDFe.ToString())
                        .Execute();

                // The header goes last, after every table that refers to it through fk_mdfe.
                ObtenhaComando("DELETE FROM tb_mdfe WHERE pk_mdfe = " + codigoMDFe.ToString())
                        .Execute();

                return new Retorno(true, "MDF-e excluído com sucesso!");
            }
            catch (Exception ex)
            {
                
                return new Retorno(false, "Falha na exclusão do MDF-e! " + ex.Message);
            }            
        }

        /// <summary>
        /// Builds an MDFe from the current cursor row and then loads its children with separate
        /// queries. The insurance data is not read back here.
        /// </summary>
        protected override MDFe PreencherDominioProblema(ICursor cursor)
        {
            MDFe mdfe = new MDFe();
            mdfe.CodigoMovimentacao = cursor.ObtenhaLongo("pk_mdfe");
            mdfe.Empresa.Codigo = cursor.ObtenhaLongo("fk_empresa");
            mdfe.Numero = cursor.ObtenhaLongo("numero");
            mdfe.Modelo = cursor.ObtenhaLongo("modelo");
            mdfe.Serie = cursor.ObtenhaLongo("serie");
            mdfe.CodigoChave = cursor.ObtenhaLongo("codigo_chave");
            mdfe.DataEmissao = cursor.ObtenhaData("data_emissao");
            mdfe.UFInicialCarregamento = cursor.ObtenhaString("uf_inicial_carregamento");
            mdfe.UFFinalDescarregamento = cursor.ObtenhaString("uf_final_descarregamento");
            mdfe.DataInicioViagem = cursor.ObtenhaData("data_inicio_viagem");
            mdfe.ValorTotal = cursor.ObtenhaDouble("valor_total");
            mdfe.PesoTotal = cursor.ObtenhaDouble("peso_total");
            mdfe.CodigoUnidadeMedida = cursor.ObtenhaString("codigo_unidade_medida");
            mdfe.InformacoesFisco = cursor.ObtenhaString("informacoes_fisco");
            mdfe.InformacoesComplementares = cursor.ObtenhaString("informacoes_complementares");

            // Each child loader opens its own cursor by document code. Loading cities come from a
            // join, while unloading cities, vehicles and drivers come from per-record registry
            // mapper lookups.
            mdfe.MunicipioCarregamento = ObtenhaMunicipioCarregamento(mdfe.CodigoMovimentacao);

            mdfe.ModalRodoviario = ObtenhaModalRodoviarioMdFe(mdfe.CodigoMovimentacao);

            mdfe.MunicipioDescarga = ObtenhaMunicipioDescarga(mdfe.CodigoMovimentacao);

            mdfe.Percurso = ObtenhaPercurso(mdfe.CodigoMovimentacao);

            mdfe.Auditoria = ObtenhaAuditoria(mdfe.CodigoMovimentacao);

            return mdfe;
        }

        #region Obtem número mdfe pelo código movimentação

        /// <summary>
        /// Returns only the document number for a given key, or 0 when no row matches.
        /// </summary>
        public Int64 ObtenhaNumeroMdFePorCodigoMovimentacao(Int64 codigoMDFe)
        {
            Int64 numeroMDFe = 0;

            string sql = " SELECT numero " +
                  " FROM tb_mdfe " +
                  " WHERE pk_mdfe = " + codigoMDFe.ToString();

            ICursor cursor = ObtenhaComando(sql).ObtenhaCursor();
            using (cursor)
            {
                while (cursor.Proximo())
                {
                    numeroMDFe = cursor.ObtenhaLongo("numero");
                }
            }

            return numeroMDFe;
        }

        #endregion

        #region Obtem auditoria da MDF-e
        /// <summary>
        /// Reads the audit data of one document, using only the first row if there are several.
        /// When none exists, a default AuditoriaMDFe is returned, with Codigo and CodigoMDFe left
        /// unset.
        /// </summary>
        private AuditoriaMDFe ObtenhaAuditoria(Int64 codigoMDFe)
        {
            AuditoriaMDFe auditoria = new AuditoriaMDFe();
            string sql = " SELECT pk_mdfe_auditoria,status,chave_acesso,numero_recepcao,numero_protocolo,xml_base64 " +
                          " FROM tb_mdfe_auditoria " +
                          " WHERE fk_mdfe = " + codigoMDFe.ToString();

            ICursor cursor = ObtenhaComando(sql).ObtenhaCursor();
            if (cursor.Proximo())
            {                
                auditoria.Codigo = cursor.ObtenhaLongo("pk_mdfe_auditoria");
                auditoria.CodigoMDFe = codigoMDFe;
                // The stored integer is cast straight to EStatusMDFe, so the numbers in the table
                // must match the enum values written by AdicioneAuditoria and the update methods.
                auditoria.Status = (DominioProblema.Enumeradores.EStatusMDFe)cursor.ObtenhaInteiro("status");
                auditoria.ChaveAcesso = cursor.ObtenhaString("chave_acesso");
                auditoria.NumeroRecepcao = cursor.ObtenhaLongo("numero_recepcao");
                auditoria.NumeroProtocolo = cursor.ObtenhaLongo("numero_protocolo");
                auditoria.XmlBase64 = cursor.ObtenhaString("xml_base64");
            }
            cursor.Dispose();

            return auditoria;
        }
        #endregion

        #region Percurso
        /// <summary>
        /// Loads the route states sorted by ascending Ordem, which restores the sequence written by
        /// AdicionePercurso.
        /// </summary>
        private List<PercursoMDFe> ObtenhaPercurso(Int64 codigoMDFe)
        {
            List<PercursoMDFe> lista = new List<PercursoMDFe>();
            string sql = " SELECT pk_mdfe_percurso,fk_mdfe,ordem,estado " +
                         " FROM tb_mdfe_percurso " +
                         " WHERE fk_mdfe = " + codigoMDFe.ToString() +
                         " ORDER BY ordem ASC ";

            ICursor cursor = ObtenhaComando(sql).ObtenhaCursor();
            using (cursor)
            {                
                while (cursor.Proximo())
                {
                    PercursoMDFe percurso = new PercursoMDFe();
                    percurso.Codigo = cursor.ObtenhaLongo("pk_mdfe_percurso");
                    percurso.Ordem = cursor.ObtenhaInteiro("ordem");
                    percurso.Estado = cursor.ObtenhaString("estado");
                    lista.Add(percurso);
                }
            }

            return lista;
        }
        #endregion

        #region Município Descarga
        /// <summary>
        /// Loads the unloading entries. Each city is fetched through MapeadorCidade.ObterRegistro,
        /// which adds one lookup per row.
        /// </summary>
        private List<MunicipioDescargaMDFe> ObtenhaMunicipioDescarga(Int64 codigoMDFe)
        {
            List<MunicipioDescargaMDFe> listaDescarga = new List<MunicipioDescargaMDFe>();
            string sql = " SELECT * FROM tb_mdfe_municipio_descarga " +
                         " WHERE fk_mdfe = " + codigoMDFe.ToString();

            ICursor cursor = ObtenhaComando(sql).ObtenhaCursor();
            using (cursor)
            {
                while (cursor.Proximo())
                {
                    MunicipioDescargaMDFe descarga = new MunicipioDescargaMDFe();
                    descarga.Codigo = cursor.ObtenhaLongo("pk_mdfe_municipio_descarga");
                    descarga.IDNFe = cursor.ObtenhaLongo("fk_nfe");
                    descarga.ChaveAcesso = cursor.ObtenhaString("chave_documento_eletronico");
                    descarga.Cidade = new MapeadorCidade().ObterRegistro(cursor.ObtenhaLongo("fk_cidade"));
                    descarga.TipoMovimento = cursor.ObtenhaInteiro("tipo_movimento");

                    listaDescarga.Add(descarga);
                }
            }

            return listaDescarga;
        }
        #endregion

        #region Município Carregamento 
        /// <summary>
        /// Loads the loading cities with a single join on cadastro_cidades. The city fields are
        /// filled directly from the aliased columns instead of through a separate mapper lookup.
        /// </summary>
        private List<MunicipioCarregamentoMDFe> ObtenhaMunicipioCarregamento(Int64 codigoMDFe)
        {
            List<MunicipioCarregamentoMDFe> lista = new List<MunicipioCarregamentoMDFe>();

            string sql = " SELECT TC.pk_mdfe_municipio_carregamento," +
                " (CC.codigo) as CodigoCidadeCarregamento, " +
                 " (CC.cidade) as CidadeCarregamento," +
                 "(CC.estado) as UF," +
                 "(CC.codigo_municipio) as CodigoMunicipio " +
                 " FROM tb_mdfe_municipio_carregamento TC " +
                 " INNER JOIN cadastro_cidades CC ON CC.codigo = TC.fk_cidade " +
                 " WHERE TC.fk_mdfe = " + codigoMDFe.ToString();

            ICursor cursor = ObtenhaComando(sql).ObtenhaCursor();
            using (cursor)
            {
                while (cursor.Proximo())
                {
                    MunicipioCarregamentoMDFe carregamento = new MunicipioCarregamentoMDFe();
                    carregamento.Codigo = cursor.ObtenhaLongo("pk_mdfe_municipio_carregamento");
                    carregamento.Cidade.Codigo = cursor.ObtenhaLongo("CodigoCidadeCarregamento");
                    carregamento.Cidade.Nome = cursor.ObtenhaString("CidadeCarregamento");
                    carregamento.Cidade.Uf = cursor.ObtenhaString("UF");
                    carregamento.Cidade.CodigoMunicipio = cursor.ObtenhaLongo("CodigoMunicipio");
                    
                    lista.Add(carregamento);
                }
            }

            return lista;
        }
        #endregion

        #region Modal Rodoviário
        /// <summary>
        /// Rebuilds the road transport section. Only the first tb_mdfe_veiculo row is used. If
        /// there is no vehicle row, the vehicle and driver list keep the values the constructor
        /// gave them, while the CIOT rows are still read.
        /// </summary>
        private ModalRodoviarioMDFe ObtenhaModalRodoviarioMdFe(Int64 codigoMDFe)
        {
            ModalRodoviarioMDFe modalRodoviario = new ModalRodoviarioMDFe();

            string sql = " SELECT pk_mdfe_veiculo,fk_veiculo " +
                         " FROM tb_mdfe_veiculo " +
                         " WHERE fk_mdfe = " + codigoMDFe.ToString();

            ICursor cursor = ObtenhaComando(sql).ObtenhaCursor();
            if (cursor.Proximo())
            {
                modalRodoviario.Codigo = cursor.ObtenhaLongo("pk_mdfe_veiculo");
                modalRodoviario.Veiculo = new MapeadorVeiculo().ObterRegistro(cursor.ObtenhaLongo("fk_veiculo"));
                // Drivers are selected by document code, not by the vehicle row key, so every
                // driver linked to the document is attached to this vehicle.
                modalRodoviario.Motorista = ObtenhaCondutorVeiculo(codigoMDFe);
            }
            cursor.Dispose();

            string sqlCIOT = " SELECT *" +
                             " FROM tb_mdfe_ciot " +
                             " WHERE fk_mdfe = " + codigoMDFe.ToString();

            ICursor cursorCIOT = ObtenhaComando(sqlCIOT).ObtenhaCursor();
            using (cursorCIOT)
            {
                while (cursorCIOT.Proximo())
                {
                    CIOTMDFe ciot = new CIOTMDFe();
                    ciot.CIOT = cursorCIOT.ObtenhaLongo("numero_ciot");
                    ciot.CPF = cursorCIOT.ObtenhaString("cpf_responsavel");
                    ciot.CNPJ = cursorCIOT.ObtenhaString("cnpj_responsavel");

                    modalRodoviario.CIOT.Add(ciot);    
                }
            }

            return modalRodoviario;
        }

        /// <summary>
        /// Loads each driver linked to the document through MapeadorMotorista.ObterRegistro, one
        /// lookup per tb_mdfe_condutor row.
        /// </summary>
        private List<DominioProblema.Cadastros.Motorista> ObtenhaCondutorVeiculo(Int64 codigoMDFe)
        {
            List<DominioProblema.Cadastros.Motorista> lista = new List<DominioProblema.Cadastros.Motorista>();
            string sql = " SELECT * FROM tb_mdfe_condutor WHERE fk_mdfe = " + codigoMDFe.ToString();
            ICursor cursor = ObtenhaComando(sql).ObtenhaCursor();
            using (cursor)
            {
                while (cursor.Proximo())
                {
                    lista.Add(new MapeadorMotorista().ObterRegistro(cursor.ObtenhaLongo("fk_motorista")));
                }
            }

            return lista;
        }
        #endregion

        /// <summary>
        /// Returns the highest value of a key column. string.Format puts the column in place of {0}
        /// and the table in place of {1}; for example, (tb_mdfe_veiculo, pk_mdfe_veiculo) gives
        /// SELECT MAX(pk_mdfe_veiculo) as pk_mdfe_veiculo FROM tb_mdfe_veiculo ORDER BY
        /// pk_mdfe_veiculo LIMIT 1. Because an aggregate query returns one row even for an empty
        /// table, the fallback of 1 applies only when the cursor yields no row at all.
        /// </summary>
        public long ObtenhaUltimoCodigo(string table, string pk)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("SELECT MAX({0}) as {0} ");
            sb.Append("FROM {1} ");
            sb.Append("ORDER  BY {0} ");
            sb.Append("LIMIT  1 ");
            string query = string.Format(sb.ToString(), pk, table);

            ICursor cursor = ObtenhaComando(query).ObtenhaCursor();
            if (cursor.Proximo())
                return cursor.ObtenhaLongo(pk);
            else
                return 1;
        }

        /// <summary>
        /// Returns the logo column of the first tb_configuracao_nfe row, with no company filter, or
        /// the text 0 when the table is empty.
        /// </summary>
        public string ObtenhaLogoMDFe()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("SELECT logo FROM tb_configuracao_nfe ");

            ICursor cursor = ObtenhaComando(sb.ToString()).ObtenhaCursor();
            if (cursor.Proximo())
                return cursor.ObtenhaString("logo");
            else
                return "0";
        }
        /// <summary>
        /// Returns the company's email, or the text 0 when no company has that code, so callers
        /// must treat 0 as the not-found marker.
        /// </summary>
        public string ObtenhaEmailMDFe(long empresa)
        {
            StringBuilder sb = new StringBuilder();
            sb.Append("SELECT email FROM empresas ");
            sb.Append("WHERE codigo = " + empresa);

            ICursor cursor = ObtenhaComando(sb.ToString()).ObtenhaCursor();
            if (cursor.Proximo())
                return cursor.ObtenhaString("email");
            else
                return "0";
        }
    }
}
