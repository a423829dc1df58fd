using System;
using System.Collections.Generic;
using System.Linq;
using JalteTia.Persistencia.Entidades;
using BRIREVAN.Adapter.Utilitario;
using System.Collections;
using JalteTia.Persistencia.Interfaces;
using SPED.PrototipoCriador.Uteis;
using BRIREVAN.InterfacesNegocio;
using BRIREVAN.Utilidades;
using SPED.PrototipoCriador.Uteis.Enumeradores;
using JalteTia.Persistencia.ConexaoBancoDados;
using JalteTia.Integracao.Contexto;
using GalraRex.PrototipoCriador.Uteis.Enumeradores;
using JalteTia.Anotadores.Criacao;
using SPED.PrototipoCriador.Interfaces.Fachada;
using BRIREVAN.Uteis;
using PreparadorDeDocumento = BRIREVAN.Ajudantes.PreparadorDeDocumento;

namespace BRIREVAN.Adapter.Servicos
{
    /// <summary>
    /// Registered as a singleton, so the totals and credit accumulators below survive between
    /// record calls. They are reset only when ObtenhaRegistroPisCofins0000 runs.
    /// </summary>
    [SingletonAttribute]
    [InterfaceReferenciaAttribute(typeof(IServicoDeObtencaoDadosSPEDPISCOFINS))]
    public class ServicoDeObtencaoDadosSPEDPISCOFINS : ServicoDeObtencaoDadosSPED, IServicoDeObtencaoDadosSPEDPISCOFINS
    {
        /// <summary>
        /// These are running totals for the whole file. A170, C170, C175, C481 and C485 add to them
        /// row by row, and LimparVariaveis zeroes them at the start of each file.
        /// </summary>
        protected double total_receita_pis = 0;
        protected double total_receita_cofins = 0;
        protected double total_bc_cofins = 0;
        protected double total_bc_pis = 0;
        protected double total_valor_pis = 0;
        protected double total_valor_cofins = 0;
        protected double total_credito_pis = 0;
        protected double total_credito_cofins = 0;

        public ServicoDeObtencaoDadosSPEDPISCOFINS()
        {

        }

        /// <summary>
        /// This map is static, so it is shared by every instance. For each company/record key it
        /// lists the branch connections already used, which lets SelecionarBaseFilial hand out the
        /// next unused connection on each call.
        /// </summary>
        protected static IDictionary<RegistroConexao, IList<IdentificadorDadosConexao>> _registroConxoesProcessadas = new Dictionary<RegistroConexao, IList<IdentificadorDadosConexao>>();

        protected delegate void MetodoControle();

        /// <summary>
        /// This is the key of _registroConxoesProcessadas. It is built from the company and record
        /// identifiers passed by the callers.
        /// </summary>
        protected class RegistroConexao
        {
            public RegistroConexao(string empresa, string registro)
            {
                IdentificadorRegistro = registro;
                IdentificadorEmpresa = empresa;
            }

            public string IdentificadorRegistro { get; set; }

            public string IdentificadorEmpresa { get; set; }

            public override int GetHashCode()
            {
                return IdentificadorEmpresa.GetHashCode() + IdentificadorRegistro.GetHashCode();
            }

            public override bool Equals(object obj)
            {
                return obj is RegistroConexao && (obj as RegistroConexao).IdentificadorRegistro.Equals(this.IdentificadorRegistro);
            }
        }

        /// <summary>
        /// For a company other than the head office, this activates the first active branch
        /// connection not yet used for this company/record key, records it, and sets _empresa. It
        /// then runs the optional callback and stops. A head-office company leaves the current
        /// connection untouched.
        /// </summary>
        protected void SelecionarBaseFilial(string identificadorEmpresa, string identificadorRegistro, MetodoControle metodo = null)
        {
            if (identificadorEmpresa != _empresamatriz)
            {
                // If no branch list is in the context, nothing changes and the current connection
                // stays active.
                if (Contexto.Get(EIdentificadoresContexto.CNX_FILIAIS) != null)
                {
                    foreach (var dadosConexao in Contexto.Get(EIdentificadoresContexto.CNX_FILIAIS) as IList<IdentificadorDadosConexao>)
                    {
                        RegistroConexao rc = new RegistroConexao(identificadorEmpresa, identificadorRegistro);

                        // The connection is activated only after the used/active check passes.

                        // The first call for a key creates its empty history, so that key always
                        // finds the first active branch.
                        if (!_registroConxoesProcessadas.ContainsKey(rc))
                            _registroConxoesProcessadas.Add(rc, new List<IdentificadorDadosConexao>());

                        if (dadosConexao.Ativa && !_registroConxoesProcessadas[rc].Contains(dadosConexao))
                        {
                            DefinaConexaoAtiva(dadosConexao);
                            _empresa = dadosConexao.ToString();
                            _registroConxoesProcessadas[rc].Add(dadosConexao);

                            // The callback runs only when a new branch connection was actually
                            // chosen.
                            if (metodo != null) metodo();

                            // The method stops at the first match, so each call advances by
                            // exactly one branch.
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Reactivates the branch connection most recently recorded for this key. It returns false,
        /// changing nothing, when the key has no history. If the key exists but its list was
        /// cleared, Last() throws.
        /// </summary>
        protected bool SelecionaBaseAtivaParaRegistro(string identificadorEmpresa, string identificadorRegistro)
        {
            RegistroConexao rc = new RegistroConexao(identificadorEmpresa, identificadorRegistro);
            if (_registroConxoesProcessadas.ContainsKey(rc))
            {
                IdentificadorDadosConexao dadosConexao = _registroConxoesProcessadas[rc].Last();
                _empresa = dadosConexao.ToString();
                DefinaConexaoAtiva(dadosConexao);
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// Empties the history but keeps the key, so the next SelecionarBaseFilial for this key
        /// starts again from the first branch.
        /// </summary>
        protected void LimparRegistrosConexao(string identificadorEmpresa, string identificadorRegistro)
        {
            RegistroConexao rc = new RegistroConexao(identificadorEmpresa, identificadorRegistro);
            if (_registroConxoesProcessadas.ContainsKey(rc))
                _registroConxoesProcessadas[rc].Clear();
        }

        /// <summary>
        /// Points the session context at the given connection. The returned text is what callers
        /// store in _empresa and substitute into the queries.
        /// </summary>
        protected string DefinaConexaoAtiva(IdentificadorDadosConexao dadosConexao)
        {
            ContextoModulo contexto = GerenteContexto.Instancia.ObtenhaContextoModuloSessao();
            GerenteConexao.PrepareContextoConexao(contexto);
            GerenteContexto.Instancia.DefinaConexaoAtiva(contexto, dadosConexao);

            return dadosConexao.ToString();
        }

        /// <summary>
        /// The order is the head office first, then every branch in context order. The _rec methods
        /// walk one connection per recursion level. AddRange throws if the branch list is missing
        /// from the context.
        /// </summary>
        protected PreparadorDeDocumento.IteradorDeElemento<IdentificadorDadosConexao> ObtenhaIteradorConexoes()
        {
            List<IdentificadorDadosConexao> identificadoresConexoes = new List<IdentificadorDadosConexao>();

            identificadoresConexoes.Add(Contexto.Get(EIdentificadoresContexto.CNX_MATRIZ) as IdentificadorDadosConexao);
            identificadoresConexoes.AddRange(Contexto.Get(EIdentificadoresContexto.CNX_FILIAIS) as IList<IdentificadorDadosConexao>);

            return new PreparadorDeDocumento.IteradorDeElemento<IdentificadorDadosConexao>(new PreparadorDeDocumento.AgregadoConcreto<IdentificadorDadosConexao>(identificadoresConexoes));
        }


        /// <summary>
        /// Fresh per-file state: the C170 run markers, the cached C170 items, the branch
        /// connection history and both credit aggregates.
        /// </summary>
        private void LimparVariaveis()
        {
            execucaoC170 = new Dictionary<string, bool>();
            _registroConxoesProcessadas.Clear();
            _registrosAnaliticos = new Dictionary<String, IDictionary<long, IList<ArrayList>>>();
            total_receita_pis = 0;
            total_receita_cofins = 0;
            total_bc_cofins = 0;
            total_bc_pis = 0;
            total_valor_pis = 0;
            total_valor_cofins = 0;
            total_credito_pis = 0;
            total_credito_cofins = 0;
            AproveitamentoCredito101 = new AproveitamentoCreditoPisCofins();
            AproveitamentoCredito201 = new AproveitamentoCreditoPisCofins();
        }


        /// <summary>
        /// Record 0000 is the first record of the file, so it resets all per-file state before
        /// anything accumulates.
        /// </summary>
        public IList<ArrayList> ObtenhaRegistroPisCofins0000(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            LimparVariaveis();

            // The fixed profile value is used only when _tipoPreenchimento is "1"; any other value
            // leaves the field empty.
            string perfilApresentacao = _tipoPreenchimento == "1" ? "00000" : "";

            strSQL = String.Format(QueriesObtencaoDadosSPEDFiscal.Queries["empresapis"], _empresa);

            // Only the first row is read, and the result of Proximo is not checked. With no
            // company row, the ObtenhaValor calls read from an unpositioned cursor.
            ICursor cursor = ObtenhaComando(strSQL).ObtenhaCursor(500);
            cursor.Proximo();
            IList<ArrayList> arrayList = new List<ArrayList>();
            arrayList.Add(new ArrayList()
                    {
                        "0000",
                        LayoutEFD.ObtenhaCodigo(DateTime.Parse(_dataFinal)),
                        _tipoPreenchimento, //Tipo da escritura (1 - trimestral, 2 – anual)
                        "",
                        Contexto.Get(EIdentificadoresContexto.RECIBO),
                        _dataInicial,
                        _dataFinal,
                        cursor.ObtenhaValor("nome"),
                        cursor.ObtenhaValor("cgc"),
                        cursor.ObtenhaValor("estado"),
                        cursor.ObtenhaValor("CodMun"),
                        "",
                        _Naturezapessoajuridica,
                        (Contexto.Get(EIdentificadoresContexto.RAMO_ATIVIDADE) as ERamoAtividade).Id
                    });

            cursor.Dispose();
            return arrayList;
        }


        public virtual IList<ArrayList> ObtenhaRegistro0110(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return new List<ArrayList>()
            {
                new ArrayList()
                    {
                        "0110",
                        "2",  // 1-Sem Incidencia / 2-Nao Cumulativo
                        "", // CodigoCstPis (001 / 051. Podem existir os codigos 002/049 e 052 a 060)
                        "", // CodigoDominatemPis (C07)
                        "" // CodigoCstConfins (051/001. podem existir os codigos 002/049 e 052 a 060)
                    }
            };
        }


        public virtual IList<ArrayList> ObtenhaRegistro0111(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return new List<ArrayList>()
            {
                new ArrayList()
                    {
                        "0111",
                        "", // Receita bruta verificdada no periodo de 12 meses
                        "", // Receita bruta de exportacao verificada no periodo de 12 meses
                        "", // Receita bruta de vendas a aliq por unidade de medidao de produto verificada no periodo de 12 meses (Campo 04 * Campo 05)
                        "", // Aliquota de PIS/PASEP por unidade de medida do produto verificada no periodo de 12 meses
                        "" // Valor de PIS/PASEP por unidade de medida do produto verificado no periodo de 12 meses
                    }
            };
        }


        /// <summary>
        /// This recurses once per connection and returns the rows of this connection followed by
        /// the rows of the rest. Union compares ArrayList by reference, and every row is a new
        /// instance, so no rows are dropped. For example, 3 + 2 + 4 rows give 9.
        /// </summary>
        private IList<ArrayList> ObtenhaRegistro0140_rec(PreparadorDeDocumento.IteradorDeElemento<IdentificadorDadosConexao> iterador)
        {
            if (iterador.HasNext())
            {
                // Each level switches the active connection, so after the recursion ends the last
                // connection in the iterator is left active.
                _empresa = DefinaConexaoAtiva(iterador.Next());

                var retorno = new List<ArrayList>();

                strSQL = String.Format(QueriesObtencaoDadosSPEDFiscal.Queries["cadastroestabelecimento"], _empresa);

                ICursor cursor = ObtenhaComando(strSQL).ObtenhaCursor(1500);

                while (cursor.Proximo())
                {
                    retorno.Add(new ArrayList()
                        {
                            "0140",
                            cursor.ObtenhaValor("CodEst"),
                            cursor.ObtenhaValor("Nome"),
                            cursor.ObtenhaValor("cnpj"),
                            cursor.ObtenhaValor("uf"),
                            cursor.ObtenhaValor("IE"),
                            cursor.ObtenhaValor("CodMun"),
                            cursor.ObtenhaValor("IM"),
                            ""
                        });
                }

                cursor.Dispose();


                return retorno.Union(ObtenhaRegistro0140_rec(iterador)).ToList();
            }

            return new List<ArrayList>();
        }

        public IList<ArrayList> ObtenhaRegistro0140(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            // The recursion leaves the last branch active, so the head office is reactivated
            // before returning.
            var retorno = ObtenhaRegistro0140_rec(ObtenhaIteradorConexoes());

            _empresa = DefinaConexaoAtiva(Contexto.Get(EIdentificadoresContexto.CNX_MATRIZ) as IdentificadorDadosConexao);

            return retorno;
        }

        public IList<ArrayList> ObtenhaRegistro0150(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {

            // Field 2 of the parent carries the establishment code that decides which database is
            // queried.
            SelecionarBaseFilial(dadoPai.Valor.ObtenhaValor(2), registro.Identificador);

            var retorno = new List<ArrayList>();

            // strSQL arrives here as a template set up before this call. The placeholders are
            // {0}=start date, {1}=end date, {2}=_empresa and {3}=the default grouping.
            strSQL = String.Format(strSQL, _dataInicial, _dataFinal, _empresa, _sped.AgrupamentoPadraoVariosRegistros);
            retorno = (List<ArrayList>)base.ObtenhaRegistro0150(documento, bloco, registro, dadoPai);

            // The head office is restored only when a branch was selected. A head-office call
            // never changed the connection.
            if (dadoPai.Valor.ObtenhaValor(2) != _empresamatriz)
                _empresa = DefinaConexaoAtiva(Contexto.Get(EIdentificadoresContexto.CNX_MATRIZ) as IdentificadorDadosConexao);

            return retorno;
        }


        public IList<ArrayList> ObtenhaRegistro0190(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {

            SelecionarBaseFilial(dadoPai.Valor.ObtenhaValor(2), registro.Identificador);

            var retorno = new List<ArrayList>();

            // This template takes seven arguments. Placeholders {3} to {6} come from the
            // record-0175/0190 settings in _sped.
            strSQL = String.Format(strSQL, _dataInicial, _dataFinal, _empresa, _sped.Registro01750190Diversos, _sped.AgrupamentoPadraoVariosRegistros, _sped.Registro01750190NotasEntradasParametro1, _sped.Registro01750190NotasEntradasParametro2);
            retorno = (List<ArrayList>)base.ObtenhaRegistro0190(documento, bloco, registro, dadoPai);

            if (dadoPai.Valor.ObtenhaValor(2) != _empresamatriz)
                _empresa = DefinaConexaoAtiva(Contexto.Get(EIdentificadoresContexto.CNX_MATRIZ) as IdentificadorDadosConexao);

            return retorno;
        }


        public IList<ArrayList> ObtenhaRegistro0200(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            var filtroItensIndustria = string.Empty;
            var filtroMovimentoIndustria = string.Empty;

            SelecionarBaseFilial(dadoPai.Valor.ObtenhaValor(2), registro.Identificador);

            // Both industry filters apply only when the period starts in 2018 or later. Earlier
            // periods fill placeholders {3} and {4} with empty text.
            if (DateTime.Parse(_dataInicial).Year >= 2018)
            {
                filtroItensIndustria = string.Format(QueriesObtencaoDadosSPEDFiscal.Queries["filtroIndustria"], _dataInicial, _dataFinal);
                // This filter is formatted with _empresa as set by the branch selection above.
                filtroMovimentoIndustria = string.Format(QueriesObtencaoDadosSPEDFiscal.Queries["filtroMovimentoIndustria"], _dataInicial, _dataFinal, _empresa);
            }

            strSQL = String.Format(strSQL, _dataInicial, _dataFinal, _empresa, filtroItensIndustria, filtroMovimentoIndustria);
            var retorno = base.ObtenhaRegistro0200(documento, bloco, registro, dadoPai);

            // Unlike 0150 and 0190, this restores the head-office connection unconditionally.
            _empresa = DefinaConexaoAtiva(Contexto.Get(EIdentificadoresContexto.CNX_MATRIZ) as IdentificadorDadosConexao);

            return retorno;
        }

        public IList<ArrayList> ObtenhaRegistro0205(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {

            // For a branch parent, the 0205 counter is reset whenever both it and _listaTotal205
            // are non-zero. That forces the query template to be rebuilt for the new
            // establishment.
            if (dadoPai.Ancestral.Valor.ObtenhaValor(2) != _empresamatriz)
                if (_lng0205 != 0 && _listaTotal205 != 0)
                    _lng0205 = 0;

            // The branch is selected and _strSql0200 is formatted only on the first pass, while
            // _lng0205 is zero. Later calls reuse the already formatted text.
            if (_lng0205 == 0)
            {
                SelecionarBaseFilial(dadoPai.Valor.ObtenhaValor(2), registro.Identificador);

                _strSql0200 = String.Format(_strSql0200, _dataInicial, _dataFinal, dadoPai.Valor.ObtenhaValor(2), _empresa);
            }

            return base.ObtenhaRegistro0205(documento, bloco, registro, dadoPai);
        }


        public IList<ArrayList> ObtenhaRegistro0208(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return new List<ArrayList>()
            {
                new ArrayList()
                {
                    "0208",
                    "", // CodTab
                    ""  // CodGrupoTab
                }
            };
        }

        public IList<ArrayList> ObtenhaRegistro0400(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {

            var tabelaCFOP = new AjudanteTabelaEFD { Tabela = EnumeradorTabelas.CFOP };

            SelecionarBaseFilial(dadoPai.Valor.ObtenhaValor(2), registro.Identificador);

            strSQL = String.Format(strSQL, _dataInicial, _dataFinal, _empresa);
            var retorno = base.ObtenhaRegistro0400(documento, bloco, registro, dadoPai);

            _empresa = DefinaConexaoAtiva(Contexto.Get(EIdentificadoresContexto.CNX_MATRIZ) as IdentificadorDadosConexao);

            return retorno;
        }

        public IList<ArrayList> ObtenhaRegistro0450(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            SelecionarBaseFilial(dadoPai.Valor.ObtenhaValor(2), registro.Identificador);

            strSQL = String.Format(strSQL, _empresa, _dataInicial, _dataFinal);
            var retorno = base.ObtenhaRegistro0450(documento, bloco, registro, dadoPai);

            _empresa = DefinaConexaoAtiva(Contexto.Get(EIdentificadoresContexto.CNX_MATRIZ) as IdentificadorDadosConexao);

            return retorno;
        }


        public IList<ArrayList> ObtenhaRegistro0500(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            var retorno = new List<ArrayList>();

            // The chart of accounts is read from whichever connection is active at the moment. No
            // connection is selected here.
            strSQL = String.Format(QueriesObtencaoDadosSPEDFiscal.Queries["planocontautilizado"], _dataInicial, _dataFinal);

            ICursor cursor = ObtenhaComando(strSQL).ObtenhaCursor(1500);

            while (cursor.Proximo())
            {
                retorno.Add(new ArrayList()
                {
                    "0500",
                    cursor.ObtenhaValor("data_contabilidade"),
                    cursor.ObtenhaValor("natureza_conta_contabilidade"),
                    cursor.ObtenhaValor("tipo_contabilidade"),
                    cursor.ObtenhaValor("nivel_contabilidade"),
                    cursor.ObtenhaValor("conta_contabilidade"),
                    cursor.ObtenhaValor("nome_contabilidade"),
                    cursor.ObtenhaValor("conta_referenciada_rfb"),
                    ""
                });
            }

            cursor.Dispose();


            return retorno;
        }


        public IList<ArrayList> ObtenhaRegistro0002(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            // Returning null, rather than an empty list, is the result for record 0002.
            return null;
        }


        public IList<ArrayList> ObtenhaRegistroA001(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            var retorno = new List<ArrayList>();

            retorno.Add(new ArrayList()
            {
                "A001",
                "0"
            });

            return retorno;
        }


        private IList<ArrayList> ObtenhaRegistroA010_rec(PreparadorDeDocumento.IteradorDeElemento<IdentificadorDadosConexao> iterador)
        {
            if (iterador.HasNext())
            {
                _empresa = DefinaConexaoAtiva(iterador.Next());

                var retorno = new List<ArrayList>();
                strSQL = String.Format(QueriesObtencaoDadosSPEDFiscal.Queries["identestabelecimento"], _empresa);

                ICursor cursor = ObtenhaComando(strSQL).ObtenhaCursor(1500);

                while (cursor.Proximo())
                {
                    retorno.Add(new ArrayList()
                        {
                            "A010",
                            cursor.ObtenhaValor("cnpj"),
                            cursor.ObtenhaValor("CodEst")
                        });
                }

                cursor.Dispose();


                return retorno.Union(ObtenhaRegistroA010_rec(iterador)).ToList();
            }

            return new List<ArrayList>();
        }


        public IList<ArrayList> ObtenhaRegistroA010(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            var retorno = ObtenhaRegistroA010_rec(ObtenhaIteradorConexoes());

            _empresa = DefinaConexaoAtiva(Contexto.Get(EIdentificadoresContexto.CNX_MATRIZ) as IdentificadorDadosConexao);

            return retorno;
        }

        /// <summary>
        ///		Preenche dados registro A100
        /// </summary>
        private IList<ArrayList> ObtenhaDadosRegistroA100(string query)
        {
            var cursor = ObtenhaComando(query).ObtenhaCursor(500);
            IList<ArrayList> retorno = new List<ArrayList>();

            while (cursor.Proximo())
            {
                // Only models 01, 1B, 04 and 55 produce A100 lines. Rows of any other model are
                // skipped without notice.
                if (new string[4] { "01", "1B", "04", "55" }.Contains(cursor.ObtenhaValor("modelo").ToString()))
                {
                    // The situation code picks the layout. 02–05 keep only identification fields,
                    // 06–07 and 08 share the reduced layout, and every other code gets full
                    // values.
                    switch (cursor.ObtenhaValor("CodSituacao").ToString())
                    {
                        case "02":
                        case "03":
                        case "04":
                        case "05":
                            retorno.Add(Excecao1RegistroA100(cursor));
                            break;

                        case "06":
                        case "07":
                            retorno.Add(Excecao3RegistroA100(cursor));
                            break;

                        case "08":
                            retorno.Add(Excecao4RegistroA100(cursor));
                            break;

                        default:
                            retorno.Add(DadosRegistroA100(cursor));
                            break;
                    }
                }
            }

            cursor.Dispose();

            return retorno;
        }

        /// <summary>
        /// This is the layout for situations 02–05. Participant, dates and every amount are left
        /// empty, and only the key, series and number identify the document.
        /// </summary>
        private ArrayList Excecao1RegistroA100(ICursor rdr)
        {
            return new ArrayList()
			{
				"A100",
				rdr.ObtenhaValor("status"),
				rdr.ObtenhaValor("IndEmitente"),
				"", // Código da informação do cliente
                rdr.ObtenhaValor("CodSituacao"),
                rdr.ObtenhaValor("serie"),
                "",
                rdr.ObtenhaValor("NumeroDocFiscal"),
                rdr.ObtenhaValor("ChaveNFE"),
                "", // Data da emissão do documento                 
	"", // Data da operacao / entrada
                "", // VlrTotalNota
                "", // TipoPagamento = 0
                "", // Valor total do Desconto
                "", // Valor base do PIS
				"", // Valor do PIS
				"", // Valor da base do COFINS
				"", // Valor do Cofins
				"", // 0 Valor Cofins Nao cumulativo retido                
                "",
                "", // Valor Pis Nao cumulativo retido
                "", // Valor do ISS
                "",
                "",
                "",
                "",
                "",
                "",
                "",
                "",
                rdr.ObtenhaValor("Operacao"),
                rdr.ObtenhaValor("sequencia")
			};
        }

        /// <summary>
        /// This is the layout for situations 06–08. It keeps the participant and emission date but
        /// clears the series, key and every amount.
        /// </summary>
        private ArrayList Excecao3RegistroA100(ICursor rdr)
        {
            return new ArrayList()
			{
				"A100",
				rdr.ObtenhaValor("status"),
				rdr.ObtenhaValor("IndEmitente"),
				rdr.ObtenhaValor("CodigoParticipante"), // Seta o codigo da empresa
                rdr.ObtenhaValor("CodSituacao"),
                "", // serie
                "",
                rdr.ObtenhaValor("NumeroDocFiscal"),
                "",
                rdr.ObtenhaValor("DataEmissao"), // Data da emissão do documento
                "", // Data da operacao / entrada
                "", // VlrTotalNota
                "", // TipoPagamento = 0
                "", // Valor total do Desconto
                "", // Valor base do PIS
				"", // Valor do PIS
				"", // Valor da base do COFINS
				"", // Valor do Cofins
				"", // 0 Valor Cofins Nao cumulativo retido                
                "",
                "", // Valor Pis Nao cumulativo retido
                "", // Valor do ISS
                "",
                "",
                "",
                "",
                "",
                "",
                "",
                rdr.ObtenhaValor("Operacao"),
                rdr.ObtenhaValor("sequencia")
			};
        }

        /// <summary>
        /// Situation 08 uses the same fields as 06 and 07.
        /// </summary>
        private ArrayList Excecao4RegistroA100(ICursor rdr)
        {
            return Excecao3RegistroA100(rdr);
        }

        /// <summary>
        /// This is the full layout. The retained COFINS field is always written as 0. The last two
        /// columns, Operacao and sequencia, are read by A110 and A170 through parent fields 22 and
        /// 23.
        /// </summary>
        private ArrayList DadosRegistroA100(ICursor rdr)
        {
            return new ArrayList()
			{
				"A100",
				rdr.ObtenhaValor("status"),
				rdr.ObtenhaValor("IndEmitente"),
				rdr.ObtenhaValor("CodigoParticipante"), // Seta o codigo da empresa
                rdr.ObtenhaValor("CodSituacao"),
                rdr.ObtenhaValor("serie"),
                "",
                rdr.ObtenhaValor("NumeroDocFiscal"),
                "",
                rdr.ObtenhaValor("DataEmissao"), // Data da emissão do documento                 
				rdr.ObtenhaValor("DataSaidaEntrada"), // Data da operacao / entrada
                rdr.ObtenhaValor("VlrTotalServ"), // VlrTotalNota
                rdr.ObtenhaValor("TipoPagamento"), // TipoPagamento = 0
                rdr.ObtenhaValor("VlrDesconto"), // Valor do Desconto
				rdr.ObtenhaValor("VLBCPIS"), // Valor base do PIS
				rdr.ObtenhaValor("VlrPIS"), // Valor do PIS
				rdr.ObtenhaValor("VLBCCOFINS"), // Valor da base do COFINS
				rdr.ObtenhaValor("VlrCOFINS"), // Valor do Cofins
				0, // Valor Cofins retido fixo 0.00
    				rdr.ObtenhaValor("VL_COFINS_RET"),
                rdr.ObtenhaValor("VL_ISS"), // Valor do ISS
                rdr.ObtenhaValor("Operacao"), // ind operacao
                rdr.ObtenhaValor("sequencia")
			};
        }

        public IList<ArrayList> ObtenhaRegistroA100(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            // Field 3 of the A010 parent holds the establishment code used to pick the database.
            SelecionarBaseFilial(dadoPai.Valor.ObtenhaValor(3), registro.Identificador);

            var retorno = new List<ArrayList>();

            strSQL = String.Format(strSQL, _dataInicial, _dataFinal, _empresa, _sped.AgrupamentoPadraoVariosRegistros);
            retorno = (List<ArrayList>)ObtenhaDadosRegistroA100(strSQL);

            if (dadoPai.Valor.ObtenhaValor(3) != _empresamatriz)
                _empresa = DefinaConexaoAtiva(Contexto.Get(EIdentificadoresContexto.CNX_MATRIZ) as IdentificadorDadosConexao);

            return retorno;
        }

        public IList<ArrayList> ObtenhaRegistroA110(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            var retorno = new List<ArrayList>();

            SelecionarBaseFilial(dadoPai.Ancestral.Valor.ObtenhaValor(3), registro.Identificador);

            // Devolutions ("DV") produce no A110 lines. Because of this guard, the "DV" case in
            // the switch below is never reached.
            if (!dadoPai.Valor.ObtenhaValor(22).Equals("DV"))
            {
                string tabela;

                // The operation letter picks the header table. Anything other than S or E is read
                // from the cancelled-invoice table.
                switch (dadoPai.Valor.ObtenhaValor(22))
                {
                    case "S":
                        tabela = "movimento_cabecalho_nota_fiscal_saida";
                        break;

                    case "E":
                        tabela = "movimento_cabecalho_nota_fiscal_entrada";
                        break;

                    case "DV":
                        tabela = "";
                        break;

                    default:
                        tabela = "movimento_cabecalho_nota_fiscal_cancelada";
                        break;
                }

                strSQL = String.Format(QueriesObtencaoDadosSPEDFiscal.Queries["informacaocomplementar_nfserv"], tabela, _empresa, dadoPai.Valor.ObtenhaValor(23));

                ICursor cursor = ObtenhaComando(strSQL).ObtenhaCursor(500);

                while (cursor.Proximo())
                {
                    retorno.Add(new ArrayList()
                        {
                            "A110",
                            Conversores.ObtenhaCodigoInfoCplt((dadoPai.Valor.ObtenhaValor(22) + cursor.ObtenhaValor("sequencia")).ToString()),
                            cursor.ObtenhaValor("observacoes")
                        });
                }

                cursor.Dispose();
            }

            if (dadoPai.Ancestral.Valor.ObtenhaValor(3) != _empresamatriz)
                _empresa = DefinaConexaoAtiva(Contexto.Get(EIdentificadoresContexto.CNX_MATRIZ) as IdentificadorDadosConexao);

            return retorno;
        }


        public IList<ArrayList> ObtenhaRegistroA111(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            var retorno = new List<ArrayList>();

            retorno.Add(new ArrayList()
            {
                "A111",
                "", // Codigo da informacao complementar do Registro Ck115
                ""  // Dados complementares
            });

            return retorno;
        }

        public IList<ArrayList> ObtenhaRegistroA120(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            var retorno = new List<ArrayList>();

            retorno.Add(new ArrayList()
            {
                "A120",
                "", // Valor total dos serviços prestados sem incidência de ISS (v1+v2)
                "", // Valor das despesas e reembolsos (v2)
                "", // Valor total sobre o qual é efetivamente devido o ISS (v3)
                "", // Valor do ISS
                "", // Valor do PIS
                "", // Valor da Cofins
                "", // Valor do PIS retido na fonte (v3)
                "" // Valor da Cofins retida na fonte (v4)
            });

            return retorno;
        }

        public IList<ArrayList> ObtenhaRegistroA170(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            // The head office is activated directly here, rather than relying on the previous
            // record to have restored it.
            if (dadoPai.Ancestral.Valor.ObtenhaValor(3) != _empresamatriz)
                SelecionarBaseFilial(dadoPai.Ancestral.Valor.ObtenhaValor(3), registro.Identificador);
            else
                _empresa = DefinaConexaoAtiva(Contexto.Get(EIdentificadoresContexto.CNX_MATRIZ) as IdentificadorDadosConexao);

            string tabela;

            // The operation letter picks the items query key. Anything other than S, DV or E falls
            // back to the cancelled-items query.
            switch (dadoPai.Valor.ObtenhaValor(22))
            {
                case "S":
                    tabela = "itensdocumentosaidaser";
                    break;

                case "DV":
                    tabela = "itensdocumentodevolucaoser";
                    break;

                case "E":
                    tabela = "itensdocumentoentradaserpresu";
                    break;

                default:
                    tabela = "itensdocumentocanceladaser";
                    break;
            }

            strSQL = String.Format(QueriesObtencaoDadosSPEDFiscal.Queries[tabela], _empresa, dadoPai.Valor.ObtenhaValor(23));
            // Item numbering restarts for each A100 document, so its items are numbered 1, 2, 3…
            UtilitarioOrdemNumeracao.Instancia.ReiniciarContagem();

            var cursor = ObtenhaComando(strSQL).ObtenhaCursor(500);
            // These are the PIS CST codes whose output items count toward the revenue totals.
            var codigosServicoCofins = new ArrayList() { "01", "51", "02", "52", "31", "32" };
            IList<ArrayList> retorno = new List<ArrayList>();

            while (cursor.Proximo())
            {
                retorno.Add(new ArrayList()
                        {
                            "A170",
                            UtilitarioOrdemNumeracao.Instancia.ObtenhaProximo(),
                            cursor.ObtenhaValor("Codigo"),
                            cursor.ObtenhaValor("Descricao"),// Descricao Complementar
	                        cursor.ObtenhaValor("VlrProdServico"),
                            cursor.ObtenhaValor("VlrDesconto"),  // Valor do Desconto
	                        "", // naturezabasedecalculo pis/cofins campo 08
	                        cursor.ObtenhaValor("INDORIGCRED"),
                            cursor.ObtenhaValor("CSTPis"),
                            cursor.ObtenhaValor("BaseCalcPIS"), // Base de Calculo PIS
	                        cursor.ObtenhaValor("AliqPIS"), // Aliquota PIS
	                        cursor.ObtenhaValor("VlrPIS"), // Valor PIS
	                        cursor.ObtenhaValor("CSTCofins"),
                            cursor.ObtenhaValor("BaseCalcCOFINS"), // Base de Calculo COFINS
	                        cursor.ObtenhaValor("AliqCofinsPerct"), // Aliquota COFINS
	                        cursor.ObtenhaValor("VlrCofins"), // Valor COFINS
                            cursor.ObtenhaString("CodContaAnalitica") == "0" ? "" : cursor.ObtenhaString("CodContaAnalitica"),
                            ""
                        });
                // Only outputs ("S") with a positive PIS rate and a CST from the list above add to
                // the PIS totals.
                if (dadoPai.Valor.ObtenhaValor(22) == "S" && cursor.ObtenhaDouble("AliqPIS") > 0 && codigosServicoCofins.Contains(cursor.ObtenhaString("CSTPis")))
                {
                    total_receita_pis += cursor.ObtenhaDouble("VlrProdServico");
                    total_bc_pis += cursor.ObtenhaDouble("BaseCalcPIS");
                    total_valor_pis += cursor.ObtenhaDouble("VlrPIS");

                }
                // For COFINS, only CST "01" counts here, not the whole list used for PIS.
                if (dadoPai.Valor.ObtenhaValor(22) == "S" && cursor.ObtenhaDouble("AliqCofinsPerct") > 0 && cursor.ObtenhaString("CSTCofins") == "01")
                {
                    total_receita_cofins += cursor.ObtenhaDouble("VlrProdServico");
                    total_bc_cofins += cursor.ObtenhaDouble("BaseCalcCOFINS");
                    total_valor_cofins += cursor.ObtenhaDouble("VlrCofins");

                }
            }

            cursor.Dispose();

            return retorno;
        }


        public IList<ArrayList> ObtenhaRegistroA990(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            var retorno = new List<ArrayList>();

            // The block count includes this closing line itself, so a block holding 20 lines
            // writes 21.
            retorno.Add(new ArrayList()
            {
                "A990",
                (1 + documento.ObtenhaBloco("A").NumeroLinhas)
            });

            return retorno;
        }

        private IList<ArrayList> ObtenhaRegistroC010_rec(PreparadorDeDocumento.IteradorDeElemento<IdentificadorDadosConexao> iterador)
        {
            if (iterador.HasNext())
            {
                _empresa = DefinaConexaoAtiva(iterador.Next());

                var retorno = new List<ArrayList>();
                strSQL = String.Format(QueriesObtencaoDadosSPEDFiscal.Queries["identestabelecimento"], _empresa);

                ICursor cursor = ObtenhaComando(strSQL).ObtenhaCursor(1500);

                while (cursor.Proximo())
                {
                    retorno.Add(new ArrayList()
                        {
                            "C010",
                            cursor.ObtenhaValor("cnpj"),
                            "2", // 2- Escrituracao apenas das operacoes com incidência do PIS/PASEP-COFINS; (Nao Cumulativa)
                            cursor.ObtenhaValor("CodEst")
                        });
                }

                cursor.Dispose();


                return retorno.Union(ObtenhaRegistroC010_rec(iterador)).ToList();
            }

            return new List<ArrayList>();
        }


        public IList<ArrayList> ObtenhaRegistroC010(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            var retorno = ObtenhaRegistroC010_rec(ObtenhaIteradorConexoes());

            _empresa = DefinaConexaoAtiva(Contexto.Get(EIdentificadoresContexto.CNX_MATRIZ) as IdentificadorDadosConexao);

            return retorno;
        }


        private IList<ArrayList> ObtenhaDadosRegistroC100Prod(string query, string dataInicial, string dataFinal, string empresa, string cfopsCreditosReal)
        {
            ICursor cursor = ObtenhaComando(String.Format(query, dataInicial, dataFinal, empresa, cfopsCreditosReal)).ObtenhaCursor(500);
            IList<ArrayList> retorno = new List<ArrayList>();

            while (cursor.Proximo())
            {
                // Unlike A100, model 65 is accepted here as well.
                if (new string[5] { "01", "1B", "04", "55", "65" }.Contains(cursor.ObtenhaValor("modelo").ToString()))
                {
                    switch (cursor.ObtenhaValor("CodSituacao").ToString())
                    {
                        case "02":
                        case "03":
                        case "04":
                        case "05":
                            retorno.Add(Excecao1RegistroC100(cursor));
                            break;

                        case "06":
                        case "07":
                            retorno.Add(Excecao3RegistroC100(cursor));
                            break;

                        case "08":
                            retorno.Add(Excecao4RegistroC100(cursor));
                            break;

                        default:
                            retorno.Add(DadosRegistroC100(cursor, true));
                            break;
                    }
                }
            }

            cursor.Dispose();

            return retorno;
        }

        /// <summary>
        /// This is passed as the SelecionarBaseFilial callback. It is empty, so choosing a new
        /// branch resets nothing.
        /// </summary>
        protected void ZerarContadorC170()
        {
        }

        public IList<ArrayList> ObtenhaRegistroC100Prod(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            // Field 4 of the C010 parent holds the establishment code.
            SelecionarBaseFilial(dadoPai.Valor.ObtenhaValor(4), registro.Identificador, ZerarContadorC170);

            var retorno = new List<ArrayList>();

            retorno = (List<ArrayList>)ObtenhaDadosRegistroC100Prod(strSQL, _dataInicial, _dataFinal, _empresa, _sped.CfopsNotasEntradasCreditosReal);

            // After a branch document, its connection history is cleared. The next C100 for the
            // same establishment then starts again from the first branch.
            if (dadoPai.Valor.ObtenhaValor(4) != _empresamatriz)
                LimparRegistrosConexao(dadoPai.Valor.ObtenhaValor(4), registro.Identificador);

            return retorno;
        }


        public IList<ArrayList> ObtenhaRegistroC110(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            SelecionarBaseFilial(dadoPai.Ancestral.Valor.ObtenhaValor(4), registro.Identificador);

            return base.ObtenhaRegistroC110(documento, bloco, registro, dadoPai);
        }


        public IList<ArrayList> ObtenhaRegistroC111(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            var retorno = new List<ArrayList>();

            retorno.Add(new ArrayList()
                {
                    "C111",
                    "", // Codigo de ajuste da apuracao PisCofins
                    "" // Numero do processo referenciado
                });

            return retorno;
        }

        /// <summary>
        /// The cache of C170 lines is keyed first by movement type and then by document sequence.
        /// Missing levels are created on first use.
        /// </summary>
        protected void AdicioneItemDicRegistros(String tipoMov, Int64 chave, ArrayList item)
        {
            if (!_registrosAnaliticos.ContainsKey(tipoMov))
                _registrosAnaliticos.Add(tipoMov, new Dictionary<Int64, IList<ArrayList>>());

            if (!_registrosAnaliticos[tipoMov].ContainsKey(chave))
                _registrosAnaliticos[tipoMov].Add(chave, new List<ArrayList>());

            _registrosAnaliticos[tipoMov][chave].Add(item);
        }


        /// <summary>
        /// An unknown movement or sequence yields an empty list, never null.
        /// </summary>
        protected IList<ArrayList> ObtenhaItemDicRegistros(String tipoMov, Int64 chave)
        {
            if (!_registrosAnaliticos.ContainsKey(tipoMov) || !_registrosAnaliticos[tipoMov].ContainsKey(chave))
                return new List<ArrayList>();

            return _registrosAnaliticos[tipoMov][chave];
        }

        /// <summary>
        ///		obtenha o codigo da conta contabil relativa ao movimento de acordo com o codigo movimento da planilha do SPED. Fiscal
        /// </summary>
        private string ObterContaPadrao(string tipoMovimento)
        {
            ICursor cursor;
            string conta = "";

            switch (tipoMovimento)
            {
                case "S":
                    cursor = ObtenhaComando("SELECT conta_contabilidade FROM dados_impressora AS DI INNER JOIN plano_conta AS PC ON DI.conta_prazo_dre = PC.conta_reduzida").ObtenhaCursor();
                    break;

                case "DV":
                    cursor = ObtenhaComando("SELECT  conta_contabilidade FROM dados_impressora AS DI INNER JOIN plano_conta AS PC ON DI.conta_devolucao_dre = PC.conta_reduzida").ObtenhaCursor();
                    break;

                case "E":
                    cursor = ObtenhaComando("SELECT conta_contabilidade FROM dados_impressora AS DI INNER JOIN plano_conta AS PC ON DI.conta_compras = PC.conta_reduzida").ObtenhaCursor();
                    break;

                case "F":
                    cursor = ObtenhaComando("SELECT conta_contabilidade FROM dados_impressora AS DI INNER JOIN plano_conta AS PC ON DI.conta_conhecimento_frete = PC.conta_reduzida").ObtenhaCursor();
                    break;

                default:
                    cursor = ObtenhaComando("SELECT conta_contabilidade FROM dados_impressora AS DI INNER JOIN plano_conta AS PC ON DI.conta_cancelamento = cast(PC.conta_reduzida as varchar)").ObtenhaCursor();
                    break;
            }

            // Only the first row is used. When nothing matches, an empty string is returned.
            if (cursor.Proximo())
                conta = cursor.ObtenhaString("conta_contabilidade");

            cursor.Dispose();
            return conta;
        }

        public IList<ArrayList> ObtenhaRegistroC170(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            IList<ArrayList> retorno = new List<ArrayList>();
            // These are the output CST codes that count toward the PIS/COFINS revenue totals.
            ArrayList codigosServicoPisCofins = new ArrayList() { "01", "51", "02", "52", "31", "32" };
            // Entry items with CST 53 go to the 201 credit aggregate; all other credit CSTs go to
            // 101.
            ArrayList codigosICMSComPisCofins = new ArrayList() { "53" };
            // Entry CFOPs in this list are added to the "bens" credit fields, and all others to
            // the "bens revenda" fields.
            ArrayList codigosCFOPCredICMS = new ArrayList() { "1101", "2101", "1111", "2111" };

            // The query runs once per movement type and establishment. The key joins the two
            // texts, for example "E" + "0002" -> "E0002". Every item of every document is cached
            // on that first call, and later calls only look up their own sequence.
            if (!execucaoC170.ContainsKey(dadoPai.Valor.ObtenhaValor(30) + dadoPai.Ancestral.Valor.ObtenhaValor(4)))
            {
                SelecionarBaseFilial(dadoPai.Ancestral.Valor.ObtenhaValor(4), registro.Identificador);

                strSQL = string.Format(QueriesObtencaoDadosSPEDFiscal.Queries[itemDictodos],
                _empresa, dadoPai.Valor.ObtenhaValor(31), _dataInicial, _dataFinal, _sped.CfopsNotasEntradasCreditosReal);

                var cursor = ObtenhaComando(strSQL).ObtenhaCursor(500);

                var listaValores = new ArrayList();

                // This numbers items within each document. Three rows with sequence 15 get 1, 2, 3
                // in cursor order.
                IDictionary<Int64, Int32> numeroItem = new Dictionary<Int64, Int32>();

                while (cursor.Proximo())
                {
                    Int64 sequencia = cursor.ObtenhaLongo("Sequencia");

                    if (!numeroItem.ContainsKey(sequencia))
                        numeroItem.Add(sequencia, 1);
                    else
                        numeroItem[sequencia]++;

                    string contaSuperiorContabil = "";

                    // When an item has no analytic account, the default account for the movement
                    // type is looked up. This costs one extra query per such row.
                    if (cursor.ObtenhaString("CodContaAnalitica") == "")
                        contaSuperiorContabil = ObterContaPadrao(dadoPai.Valor.ObtenhaValor(30));
                    else
                        contaSuperiorContabil = cursor.ObtenhaString("CodContaAnalitica");

                    // Preenche as bases de calculo do PIS e COFINS de acordo com os campos CSTPis e CSTCofins
                    if (cursor.ObtenhaInteiro("CSTPis") >= 50 && cursor.ObtenhaInteiro("CSTPis") <= 66 && dadoPai.Valor.ObtenhaValor(30) == "E")
                    {
                        if (codigosICMSComPisCofins.Contains(cursor.ObtenhaString("CSTPis")))
                        {
                            if (codigosCFOPCredICMS.Contains(cursor.ObtenhaString("CFOP")))
                            {
                                AproveitamentoCredito201.BCBensPis += cursor.ObtenhaDouble("BaseCalcPIS");
                                AproveitamentoCredito201.PisBens += cursor.ObtenhaDouble("VlrPIS");
                            }
                            else
                            {
                                AproveitamentoCredito201.BCBensRevendaPis += cursor.ObtenhaDouble("BaseCalcPIS");
                                AproveitamentoCredito201.PisBensRevenda += cursor.ObtenhaDouble("VlrPIS");
                            }
                        }
                        else
                        {
                            if (codigosCFOPCredICMS.Contains(cursor.ObtenhaString("CFOP")))
                            {
                                AproveitamentoCredito101.BCBensPis += cursor.ObtenhaDouble("BaseCalcPIS");
                                AproveitamentoCredito101.PisBens += cursor.ObtenhaDouble("VlrPIS");
                            }
                            else
                            {
                                AproveitamentoCredito101.BCBensRevendaPis += cursor.ObtenhaDouble("BaseCalcPIS");
                                AproveitamentoCredito101.PisBensRevenda += cursor.ObtenhaDouble("VlrPIS");
                            }
                        }
                    }
                    // The COFINS credit range is 50 to 66 inclusive, again on entries only.
                    if (cursor.ObtenhaInteiro("CSTCofins") >= 50 && cursor.ObtenhaInteiro("CSTCofins") <= 66 && dadoPai.Valor.ObtenhaValor(30) == "E")
                    {
                        if (codigosICMSComPisCofins.Contains(cursor.ObtenhaString("CSTPis")))
                        {
                            if (codigosCFOPCredICMS.Contains(cursor.ObtenhaString("CFOP")))
                            {
                                AproveitamentoCredito201.BCBensCofins += cursor.ObtenhaDouble("BaseCalcCofins");
                                AproveitamentoCredito201.CofinsBens += cursor.ObtenhaDouble("VlrCofins");
                            }
                            else
                            {
                                AproveitamentoCredito201.BCBensRevendaCofins += cursor.ObtenhaDouble("BaseCalcCofins");
                                AproveitamentoCredito201.CofinsBensRevenda += cursor.ObtenhaDouble("VlrCofins");
                            }
                        }
                        else
                        {
                            if (codigosCFOPCredICMS.Contains(cursor.ObtenhaString("CFOP")))
                            {
                                AproveitamentoCredito101.BCBensCofins += cursor.ObtenhaDouble("BaseCalcCofins");
                                AproveitamentoCredito101.CofinsBens += cursor.ObtenhaDouble("VlrCofins");
                            }
                            else
                            {
                                AproveitamentoCredito101.BCBensRevendaCofins += cursor.ObtenhaDouble("BaseCalcCofins");
                                AproveitamentoCredito101.CofinsBensRevenda += cursor.ObtenhaDouble("VlrCofins");
                            }
                        }
                    }

                    listaValores = new ArrayList()
                        {
                            "C170",
                            numeroItem[sequencia],
                            cursor.ObtenhaValor("Codigo"),
                            cursor.ObtenhaValor("Descricao"),
                            cursor.ObtenhaValor("quantidade"),
                            cursor.ObtenhaValor("unidade"),
                            cursor.ObtenhaValor("VlrProdServico"),
                            cursor.ObtenhaValor("VlrDesconto"),
                            cursor.ObtenhaValor("MovFisico"),
                            cursor.ObtenhaValor("CST"), // CODIGO DA SITUACAO TRIBUTARIA
                            cursor.ObtenhaValor("CFOP"), // CODIGO CFOP
                            cursor.ObtenhaValor("CodigoNatureza"),
                            cursor.ObtenhaValor("BaseCalcICMS"), // BASE DE CALCULO DO ICMS
                            cursor.ObtenhaValor("AliqICMS"),
                            cursor.ObtenhaValor("VlrICMS"),
                            cursor.ObtenhaValor("BaseCalcSubst"), // BASE DE CALCULO DO ICMS SUBSTITUIDO
                            cursor.ObtenhaValor("AliqSubst"), // ALIQUOTA ICMS SUBSTITUIDO
                            cursor.ObtenhaValor("VlrICMSSubst"), // VALOR ICMS SUBSTITUIDO
                            cursor.ObtenhaValor("IndApuradorIPI"),
                            cursor.ObtenhaValor("CSTipi"),
                            cursor.ObtenhaValor("CodEnquadramentoIPI"),
                            cursor.ObtenhaValor("BaseCalcIPI"),
                            cursor.ObtenhaValor("AliqIPI"),
                            cursor.ObtenhaValor("VlrIPI"),
                            cursor.ObtenhaValor("CSTPis"),
                            cursor.ObtenhaValor("BaseCalcPIS"),
                            cursor.ObtenhaValor("AliqPIS"),
                            cursor.ObtenhaValor("QtdeBaseCalcPIS"),
                            cursor.ObtenhaValor("AliqPISReais"),
                            cursor.ObtenhaValor("VlrPIS"),
                            cursor.ObtenhaValor("CSTCofins"),
                            cursor.ObtenhaValor("BaseCalcCOFINS"),
                            cursor.ObtenhaValor("AliqCofinsPerct"),
                            cursor.ObtenhaValor("QtdeBaseCofins"),
                            cursor.ObtenhaValor("AliqCofinsReais"),
                            cursor.ObtenhaValor("VlrCofins"),
                            contaSuperiorContabil
                        };

                    // Output revenue, base and tax are added only when the rate is positive and
                    // the CST is in codigosServicoPisCofins.
                    if (dadoPai.Valor.ObtenhaValor(30) == "S" && cursor.ObtenhaDouble("AliqPIS") > 0 && codigosServicoPisCofins.Contains(cursor.ObtenhaString("CSTPis")))
                    {
                        total_receita_pis += cursor.ObtenhaDouble("VlrProdServico");
                        total_bc_pis += cursor.ObtenhaDouble("BaseCalcPIS");
                        total_valor_pis += cursor.ObtenhaDouble("VlrPIS");
                    }
                    if (dadoPai.Valor.ObtenhaValor(30) == "S" && cursor.ObtenhaDouble("AliqCofinsPerct") > 0 && codigosServicoPisCofins.Contains(cursor.ObtenhaString("CSTCofins")))
                    {
                        total_receita_cofins += cursor.ObtenhaDouble("VlrProdServico");
                        total_bc_cofins += cursor.ObtenhaDouble("BaseCalcCOFINS");
                        total_valor_cofins += cursor.ObtenhaDouble("VlrCofins");
                    }
                    if (dadoPai.Valor.ObtenhaValor(30) == "E" && cursor.ObtenhaDouble("AliqPIS") > 0 && cursor.ObtenhaString("CSTPis") == "01")
                        total_credito_pis += cursor.ObtenhaDouble("VlrPIS");
                    if (dadoPai.Valor.ObtenhaValor(30) == "E" && cursor.ObtenhaDouble("AliqCofinsPerct") > 0 && cursor.ObtenhaString("CSTCofins") == "01")
                        total_credito_cofins += cursor.ObtenhaDouble("VlrCofins");

                    AdicioneItemDicRegistros(dadoPai.Valor.ObtenhaValor(30), sequencia, listaValores);
                }

                cursor.Dispose();
                // Marks this movement/establishment as loaded, so later C170 calls for it skip the
                // query.
                execucaoC170.Add(dadoPai.Valor.ObtenhaValor(30) + dadoPai.Ancestral.Valor.ObtenhaValor(4), true);
            }

            // The document sequence from parent field 31 must be numeric, because Int64.Parse
            // throws otherwise.
            return ObtenhaItemDicRegistros(dadoPai.Valor.ObtenhaValor(30), Int64.Parse(dadoPai.Valor.ObtenhaValor(31)));
        }


        public IList<ArrayList> ObtenhaRegistroC175(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            // NFC-e summary data is always read from the head-office database.
            _empresa = DefinaConexaoAtiva(Contexto.Get(EIdentificadoresContexto.CNX_MATRIZ) as IdentificadorDadosConexao);

            var codigosServicoPisCofins = new ArrayList() { "01", "51", "02", "52", "31", "32" };
            var retorno = new List<ArrayList>();

            strSQL = String.Format(QueriesObtencaoDadosSPEDFiscal.Queries["registroanaliticonfce"], _empresa, dadoPai.Valor.ObtenhaValor(31));
            var cursor = ObtenhaComando(strSQL).ObtenhaCursor(1500);

            while (cursor.Proximo())
            {
                retorno.Add(new ArrayList()
                {
                    "C175",
                    cursor.ObtenhaValor("CFOP"),
                    cursor.ObtenhaValor("ValorOpe"),
                    cursor.ObtenhaValor("VlrDesc"),
                    cursor.ObtenhaValor("CstPIS"),
                    cursor.ObtenhaValor("BCPis"),
                    cursor.ObtenhaValor("AliqPis"),
                    "",//aliq_pis_reais q 11
                    "",
                    cursor.ObtenhaValor("ValorPis"),
                    cursor.ObtenhaValor("CstCofins"),
                    cursor.ObtenhaValor("BCCofins"),
                    cursor.ObtenhaValor("AliqCofins"),
                    "",
                    "",
                    cursor.ObtenhaValor("ValorCofins"), // vlr Cofins
                    cursor.ObtenhaString("CodContaAnalitica") == "0" ? "" : cursor.ObtenhaString("CodContaAnalitica"),
                    ""
                });

                // These totals use the sale value, base and tax of each summary line that has a
                // positive rate and a CST in the list.
                if (cursor.ObtenhaDouble("AliqPis") > 0 && codigosServicoPisCofins.Contains(cursor.ObtenhaString("CSTPis")))
                {
                    total_receita_pis += cursor.ObtenhaDouble("ValorOpe");
                    total_bc_pis += cursor.ObtenhaDouble("BCPis");
                    total_valor_pis += cursor.ObtenhaDouble("ValorPis");
                }
                if (cursor.ObtenhaDouble("AliqCofins") > 0 && codigosServicoPisCofins.Contains(cursor.ObtenhaString("CstCofins")))
                {
                    total_receita_cofins += cursor.ObtenhaDouble("ValorOpe");
                    total_bc_cofins += cursor.ObtenhaDouble("BCCofins");
                    total_valor_cofins += cursor.ObtenhaDouble("ValorCofins");
                }

            }

            cursor.Dispose();

            return retorno;
        }


        public IList<ArrayList> ObtenhaRegistroC180(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            var retorno = new List<ArrayList>();

            retorno.Add(new ArrayList()
            {
                "C180",
                "", // Data inicial a que se referem as informações
                "", // Data final a que se referem as informações 
                "", // CFOP
                "", // Código da classe de consumo de energia elétrica, conforme Tabela 4.4.1
                "", // Código de receita referente ao PIS/PASEP, extraído da Tabela 6.2.1
                "", // Código de receita referente à Cofins, extraído da Tabela 6.2.1
                ""  // Código da informação complementar
            });

            return retorno;
        }

        public IList<ArrayList> ObtenhaRegistroC181(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            var retorno = new List<ArrayList>();

            retorno.Add(new ArrayList()
            {
                "C181",
                "", // Código da situação tributária, conforme a Tabela indicada no item 4.3.3.
                "", // Valor total do item
                "", // Valor do ajuste para valor da operação
                "", // Valor do desconto incondicionado (V1)
                "", // Valor do ajuste do desconto incondicionado
                "", // Base de cálculo do PIS/PASEP
                "", // Alíquota do PIS/PASEP (em percentual)
                "", // Valor do PIS/PASEP
                "", // Valor de código de ajuste do PIS/PASEP
                ""  // Valor total de ajuste do PIS/PASEP de código
            });

            return retorno;
        }


        public IList<ArrayList> ObtenhaRegistroC185(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            var retorno = new List<ArrayList>();

            retorno.Add(new ArrayList()
            {
                "C185",
                "", // Código da situação tributária, conforme a Tabela indicada no item 4.3.3.
                "", // Valor total do item
                "", // Valor do ajuste para valor da operação
                "", // Base de cálculo do Cofins
                "", // Alíquota do Cofins (em percentual)
                "", // Valor do Cofins
                "", // Valor de código de ajuste do Cofins
                "", // Valor total de ajuste do Cofins de código
                "", // Valor do desconto incondicionado
                ""  // Valor do ajuste do desconto incondicionado
            });

            return retorno;
        }


        public IList<ArrayList> ObtenhaRegistroC188(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            var retorno = new List<ArrayList>();

            retorno.Add(new ArrayList()
            {
                "C188",
                "", // Número do Processo
                "" // Indicador da origem do processo
            });

            return retorno;
        }


        public IList<ArrayList> ObtenhaRegistroPisCofinsC190(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            var retorno = new List<ArrayList>();

            retorno.Add(new ArrayList()
            {
                "C190",
                "", // Consolidação da base de cálculo 
                "", // Consolidação do ajuste da base de cálculo
                "", // Informações complementares
                "", // Código de receita – PIS/PASEP
                "", // Código de receita – Cofins
                "", // Período da apuração
                ""  // Perfil do Município do Fato Gerador
            });

            return retorno;
        }


        public IList<ArrayList> ObtenhaRegistroPisCofinsC195(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            var retorno = new List<ArrayList>();

            retorno.Add(new ArrayList()
            {
                "C195",
                "", // Valor da base de cálculo do ajuste
                "", // Código da situação tributária do ajuste
                "", // Valor do ajuste da base de cálculo
                "", // Alíquota do PIS/PASEP do ajuste
                "", // Valor do PIS/PASEP do ajuste
                "", // Código da situação tributária de Cofins
                "", // Valor da base de cálculo da Cofins do ajuste
                "", // Alíquota da Cofins do ajuste
                "", // Valor da Cofins do ajuste
                "", // Código de ajuste da contribuição apurada na DF
                ""  // Informações complementares do ajuste
            });

            return retorno;
        }


        public IList<ArrayList> ObtenhaRegistroC191(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            var retorno = new List<ArrayList>();

            retorno.Add(new ArrayList()
            {
                "C191",
                "", // Código da situação tributária
                "", // Valor total do item
                "", // Valor do desconto incondicionado
                "", // Valor do ajuste do desconto incondicionado
                "", // Base PISCofins
                "", // Alíquota Pis
                "", // Valor Pis
                "", // Alíquota Cofins
                "", // Valor Cofins
                "", // Valor do PIS/PASEP retido
                ""  // Outros deduções
            });

            return retorno;
        }


        public IList<ArrayList> ObtenhaRegistroC198(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            var retorno = new List<ArrayList>();

            retorno.Add(new ArrayList()
            {
                "C198",
                "", // Número do Processo
                "" // Indicador da origem do processo
            });

            return retorno;
        }


        public IList<ArrayList> ObtenhaRegistroC199(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            var retorno = new List<ArrayList>();

            retorno.Add(new ArrayList()
            {
                "C199",
                "", // Texto complementar do documento fiscal
                "", // Número do Processo
                "", // Indicador da origem do processo
                "", // Valor total dos ajustes
                ""  // Valor total dos ajustes Cofins
            });

            return retorno;
        }

        public IList<ArrayList> ObtenhaRegistroC380(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            // Consumer-invoice consolidation is always read from the head-office database.
            _empresa = DefinaConexaoAtiva(Contexto.Get(EIdentificadoresContexto.CNX_MATRIZ) as IdentificadorDadosConexao);

            var retorno = new List<ArrayList>();

            strSQL = String.Format(QueriesObtencaoDadosSPEDFiscal.Queries["consolidanfconsumidor"], _empresa, _dataInicial, _dataFinal);
            var cursor = ObtenhaComando(strSQL).ObtenhaCursor(1500);

            while (cursor.Proximo())
            {
                retorno.Add(new ArrayList()
                {
                    "C380",
                    cursor.ObtenhaValor("modelo"),
                    cursor.ObtenhaValor("DataDocInicial"),
                    cursor.ObtenhaValor("DataDocFinal"),
                    cursor.ObtenhaValor("NumDocInicial"),
                    cursor.ObtenhaValor("NumDocFinal"),
                    cursor.ObtenhaValor("ValorTotal"),
                    cursor.ObtenhaValor("ValorTotalCanc")
                });
            }

            cursor.Dispose();

            return retorno;
        }


        public IList<ArrayList> ObtenhaRegistroC381(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            var retorno = new List<ArrayList>();

            SelecionarBaseFilial(dadoPai.Valor.ObtenhaValor(4), registro.Identificador);

            // Only the start date is passed, as {1}, to this query.
            strSQL = String.Format(QueriesObtencaoDadosSPEDFiscal.Queries["itensnotafiscalconsumidorpis"], _empresa, _dataInicial);
            var cursor = ObtenhaComando(strSQL).ObtenhaCursor(1500);

            while (cursor.Proximo())
            {
                retorno.Add(new ArrayList()
                {
                    "C381",
                    cursor.ObtenhaValor("cstpis"),
                    cursor.ObtenhaValor("coditem"),
                    cursor.ObtenhaValor("valortotal"),
                    "",
                    cursor.ObtenhaValor("pis"),
                    "",
                    "",
                    cursor.ObtenhaValor("precopis"),
                    ""
                });
            }

            cursor.Dispose();

            return retorno;
        }


        public IList<ArrayList> ObtenhaRegistroC385(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            var retorno = new List<ArrayList>();

            SelecionarBaseFilial(dadoPai.Valor.ObtenhaValor(4), registro.Identificador);

            strSQL = String.Format(QueriesObtencaoDadosSPEDFiscal.Queries["itensnotafiscalconsumidorcofins"], _empresa, _dataInicial);
            var cursor = ObtenhaComando(strSQL).ObtenhaCursor(1500);

            while (cursor.Proximo())
            {
                retorno.Add(new ArrayList()
                {
                    "C385",
                    cursor.ObtenhaValor("cstcofins"),
                    cursor.ObtenhaValor("coditem"),
                    cursor.ObtenhaValor("valortotal"),
                    "",
                    cursor.ObtenhaValor("cofins"),
                    "",
                    "",
                    cursor.ObtenhaValor("precocofins"),
                    ""
                });
            }

            cursor.Dispose();

            return retorno;
        }

        public IList<ArrayList> ObtenhaRegistroC395(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return new List<ArrayList>()
            {
                new ArrayList()
                {
                    "C395",
                    "", // Código do modelo do documento fiscal
                    "", // Código da situação do documento fiscal
                    "", // Série do documento fiscal
                    "", // Numeração do documento fiscal
                    "", // Número da Chave da Nota Fiscal Eletrônica
                    "", // Data da emissão do documento fiscal
                    "" // Código de inscrição do participante no cadastro do Simples Nacional
                }
            };
        }


        public IList<ArrayList> ObtenhaRegistroC396(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return new List<ArrayList>()
            {
                new ArrayList()
                {
                    "C396",
                    "", // Código do item (campo 02 do Registro 0200)
                    "", // Valor do desconto (valor parcela que frui benefício do Simples Nacional)
                    "", // Valor do item
                    "", // Aliquota de pis/pasep
                    "", // Base de Calculo do PIS retida
                    "", // Valor do PIS
                    "", // Código da situação do Cofins
                    "", // Aliquota de Cofins
                    "", // Base de calculo COFINS
                    "", // Valor do Cofins
                    "", // Conta Analítica contábil debitada/creditada
                    "", // Código do Centro de Custo
                    ""
                }
            };
        }

        public IList<ArrayList> ObtenhaRegistroC400(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            SelecionarBaseFilial(dadoPai.Valor.ObtenhaValor(4), registro.Identificador);

            return base.ObtenhaRegistroC400(documento, bloco, registro, dadoPai);
        }


        public IList<ArrayList> ObtenhaRegistroC405(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            SelecionarBaseFilial(dadoPai.Ancestral.Valor.ObtenhaValor(4), registro.Identificador);

            return base.ObtenhaRegistroC405(documento, bloco, registro, dadoPai);
        }


        public IList<ArrayList> ObtenhaRegistroC481(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            var retorno = new List<ArrayList>();

            // When a branch connection was already recorded for the grandparent's record, it is
            // reactivated, so the query reads that branch's items.
            SelecionaBaseAtivaParaRegistro(dadoPai.Ancestral.Ancestral.Valor.ObtenhaValor(4), registro.Ancestral.Ancestral.Identificador);

            // The parent's date field is normalised to yyyy-MM-dd before it is placed in the
            // query.
            strSQL = String.Format(QueriesObtencaoDadosSPEDFiscal.Queries["itensnotafiscalcupompis"], _empresa, DateTime.Parse(dadoPai.Valor.ObtenhaValor(2)).ToString("yyyy-MM-dd"), dadoPai.Ancestral.Valor.ObtenhaValor(5));
            var cursor = ObtenhaComando(strSQL).ObtenhaCursor(1500);

            while (cursor.Proximo())
            {
                retorno.Add(new ArrayList()
                {
                    "C481",
                    cursor.ObtenhaValor("cstpis"),
                    cursor.ObtenhaValor("vlritem"),
                    cursor.ObtenhaValor("BaseCalcPIS"),
                    cursor.ObtenhaValor("pis"),
                    "",
                    "",
                    cursor.ObtenhaValor("vlrpis"),
                    cursor.ObtenhaValor("coditem"),
                    ""
                });
                // Only lines with a positive PIS rate and CST "01" add to the PIS totals.
                if (cursor.ObtenhaDouble("pis") > 0 && cursor.ObtenhaString("cstpis") == "01")
                {
                    total_receita_pis += cursor.ObtenhaDouble("vlritem");
                    total_bc_pis += cursor.ObtenhaDouble("BaseCalcPIS");
                    total_valor_pis += cursor.ObtenhaDouble("vlrpis");
                }
            }

            cursor.Dispose();

            return retorno;
        }


        public IList<ArrayList> ObtenhaRegistroC485(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            var retorno = new List<ArrayList>();

            // This reactivates the branch connection as C481 does.
            SelecionaBaseAtivaParaRegistro(dadoPai.Ancestral.Ancestral.Valor.ObtenhaValor(4), registro.Ancestral.Ancestral.Identificador);

            strSQL = String.Format(QueriesObtencaoDadosSPEDFiscal.Queries["itensnotafiscalcupomcofins"], _empresa, DateTime.Parse(dadoPai.Valor.ObtenhaValor(2)).ToString("yyyy-MM-dd"), dadoPai.Ancestral.Valor.ObtenhaValor(5));
            var cursor = ObtenhaComando(strSQL).ObtenhaCursor(1500);

            while (cursor.Proximo())
            {

                retorno.Add(new ArrayList()
                {
                    "C485",
                    cursor.ObtenhaValor("cstcofins"),
                    cursor.ObtenhaValor("vlritem"),
                    cursor.ObtenhaValor("BaseCalcCOFINS"),
                    cursor.ObtenhaValor("cofins"),
                    "",
                    "",
                    cursor.ObtenhaValor("vlrcofins"),
                    cursor.ObtenhaValor("coditem"),
                    ""
                });
                // Only lines with a positive COFINS rate and CST "01" add to the COFINS totals.
                if (cursor.ObtenhaDouble("cofins") > 0 && cursor.ObtenhaString("cstcofins") == "01")
                {
                    total_receita_cofins += cursor.ObtenhaDouble("vlritem");
                    total_bc_cofins += cursor.ObtenhaDouble("BaseCalcCOFINS");
                    total_valor_cofins += cursor.ObtenhaDouble("vlrcofins");

                }
            }

            cursor.Dispose();

            return retorno;
        }


        public IList<ArrayList> ObtenhaRegistroC489(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            var retorno = new List<ArrayList>();

            retorno.Add(new ArrayList()
            {
                "C489",
                "", // Código do modelo do documento fiscal
                ""  // Número do processo 
            });

            return retorno;
        }


        public IList<ArrayList> ObtenhaRegistroPisCofinsC490(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            var retorno = new List<ArrayList>();

            retorno.Add(new ArrayList()
            {
                "C490",
                "", // Data inicial das informações
                "", // Data final das informações
                ""  // Código da informação complementar
            });

            return retorno;
        }

        public IList<ArrayList> ObtenhaRegistroC491(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            var retorno = new List<ArrayList>();

            retorno.Add(new ArrayList()
            {
                "C491",
                "", // Código da situação tributária, conforme a Tabela indicada no item 4.3.3.
                "", // Valor total do item
                "", // Valor do ajuste para valor da operação
                "", // Base de cálculo do PIS/PASEP
                "", // Alíquota do PIS/PASEP (em percentual)
                "", // Quantidade – Base de cálculo
                "", // Alíquota do PIS/PASEP (em reais)
                "", // Valor do PIS/PASEP
                "", // Valor de code de PIS/PASEP de ajuste
                ""  // Valor total de ajuste do PIS/PASEP de código
            });

            return retorno;
        }


        public IList<ArrayList> ObtenhaRegistroPisCofinsC495(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            var retorno = new List<ArrayList>();

            retorno.Add(new ArrayList()
            {
                "C495",
                "", // Código da situação tributária, conforme a Tabela indicada no item 4.3.3.
                "", // Valor total do item
                "", // Valor do ajuste para valor da operação
                "", // Base de cálculo do Cofins
                "", // Alíquota do Cofins (em percentual)
                "", // Quantidade – Base de cálculo
                "", // Alíquota do Cofins (em reais)
                "", // Valor do Cofins
                "", // Valor de código de ajuste de Cofins
                ""  // Valor total de ajuste do Cofins de código
            });

            return retorno;
        }

        public IList<ArrayList> ObtenhaRegistroC499(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            var retorno = new List<ArrayList>();

            retorno.Add(new ArrayList()
            {
                "C499",
                "", // Texto complementar do documento fiscal
                ""  // Número do processo
            });

            return retorno;
        }


        public IList<ArrayList> ObtenhaRegistroPisCofinsC500(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            var retorno = new List<ArrayList>();

            // An empty template means no energy query is configured, and the record is returned
            // empty.
            if (String.IsNullOrEmpty(strSQL))
                return retorno;

            strSQL = String.Format(strSQL, _empresa, _dataInicial, _dataFinal);

            ICursor cursor = ObtenhaComando(strSQL).ObtenhaCursor(500);

            while (cursor.Proximo())
            {
                retorno.Add(new ArrayList()
                {
                    "C500",
                    cursor.ObtenhaValor("CodigoParticipante"),
                    cursor.ObtenhaValor("Modelo"), // Tipo de Fatura
                    cursor.ObtenhaValor("CodSituacao"),
                    cursor.ObtenhaValor("Serie"),
                    "",
                    cursor.ObtenhaValor("NumeroDocFiscal"),
                    cursor.ObtenhaValor("DataEmissao"),
                    cursor.ObtenhaValor("DataSaidaEntrada"),
                    cursor.ObtenhaValor("VlrTotalNota"),
                    cursor.ObtenhaValor("VlrICMS"),
                    Conversores.ObtenhaCodigoInfoCplt("E" + cursor.ObtenhaString("sequencia")),
                    cursor.ObtenhaValor("VlrPIS"),
                    cursor.ObtenhaValor("VlrCOFINS"),
                    cursor.ObtenhaValor("chave_acesso_nfe"),
                    cursor.ObtenhaValor("Sequencia")
                });
            }

            cursor.Dispose();

            return retorno;
        }

        public IList<ArrayList> ObtenhaRegistroC501(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            var retorno = new List<ArrayList>();

            if (String.IsNullOrEmpty(strSQL))
                return retorno;

            strSQL = String.Format(strSQL, _empresa, _dataInicial, _dataFinal);

            ICursor cursor = ObtenhaComando(strSQL).ObtenhaCursor(1500);
            // Every C501 line carries the default purchase account, read once before the loop.
            string conta = ObterContaPadrao("E");

            while (cursor.Proximo())
            {
                // Rows with an empty service value are skipped and add nothing to the credits.
                if (cursor.ObtenhaValor("VlrTotalServ").ToString() != "")
                {
                    // CST 53 goes to the 201 aggregate; every other CST goes to 101. Energy value
                    // is summed only on the PIS side.
                    if (cursor.ObtenhaString("cstpis") == "53")
                    {
                        AproveitamentoCredito201.BCEnergiaPis += cursor.ObtenhaDouble("vlbcpis");
                        AproveitamentoCredito201.PisEnergia += cursor.ObtenhaDouble("vlrpis");
                        AproveitamentoCredito201.ValorEnergia += cursor.ObtenhaDouble("VlrTotalServ");
                    }
                    else
                    {
                        AproveitamentoCredito101.BCEnergiaPis += cursor.ObtenhaDouble("vlbcpis");
                        AproveitamentoCredito101.PisEnergia += cursor.ObtenhaDouble("vlrpis");
                        AproveitamentoCredito101.ValorEnergia += cursor.ObtenhaDouble("VlrTotalServ");
                    }

                    retorno.Add(new ArrayList()
                    {
                        "C501",
                        cursor.ObtenhaValor("cstpis"),
                        cursor.ObtenhaValor("VlrTotalServ"),
                        cursor.ObtenhaValor("natbccred"),
                        cursor.ObtenhaValor("vlbcpis"),
                        cursor.ObtenhaValor("aliqpis"),
                        cursor.ObtenhaValor("vlrpis"),
                        conta
                    });
                }
            }

            cursor.Dispose();

            return retorno;
        }


        public IList<ArrayList> ObtenhaRegistroC505(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            var retorno = new List<ArrayList>();

            if (String.IsNullOrEmpty(strSQL))
                return retorno;

            strSQL = String.Format(strSQL, _empresa, _dataInicial, _dataFinal);

            ICursor cursor = ObtenhaComando(strSQL).ObtenhaCursor(1500);
            string conta = ObterContaPadrao("E");

            while (cursor.Proximo())
            {
                if (cursor.ObtenhaValor("VlrTotalServ").ToString() != "")
                {
                    // This uses the same split as C501, on the COFINS CST.
                    if (cursor.ObtenhaString("cstcofins") == "53")
                    {
                        AproveitamentoCredito201.BCEnergiaCofins += cursor.ObtenhaDouble("vlbccofins");
                        AproveitamentoCredito201.CofinsEnergia += cursor.ObtenhaDouble("vlrcofins");
                    }
                    else
                    {
                        AproveitamentoCredito101.BCEnergiaCofins += cursor.ObtenhaDouble("vlbccofins");
                        AproveitamentoCredito101.CofinsEnergia += cursor.ObtenhaDouble("vlrcofins");
                    }

                    retorno.Add(new ArrayList()
                    {
                        "C505",
                        cursor.ObtenhaValor("cstcofins"),
                        cursor.ObtenhaValor("VlrTotalServ"),
                        cursor.ObtenhaValor("natbccred"),
                        cursor.ObtenhaValor("vlbccofins"),
                        cursor.ObtenhaValor("aliqcofins"),
                        cursor.ObtenhaValor("vlrcofins"),
                        conta
                    });
                }
            }

            cursor.Dispose();

            return retorno;
        }


        public IList<ArrayList> ObtenhaRegistroC509(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            var retorno = new List<ArrayList>();

            retorno.Add(new ArrayList()
            {
                "C509",
                "", // Data inicial das informações
                ""  // Data final das informações
            });

            return retorno;
        }


        private IList<ArrayList> ObtenhaRegistroD010_rec(PreparadorDeDocumento.IteradorDeElemento<IdentificadorDadosConexao> iterador, IDadosInformacaoDigital dadoPai)
        {
            if (iterador.HasNext())
            {
                _empresa = DefinaConexaoAtiva(iterador.Next());


                var retorno = new List<ArrayList>();
                strSQL = String.Format(QueriesObtencaoDadosSPEDFiscal.Queries["identestabelecimentosertrans"], _empresa, _dataInicial, _dataFinal);

                ICursor cursor = ObtenhaComando(strSQL).ObtenhaCursor(1500);

                // Parent field 2 is set to "0" when the query has rows and to "1" when it has
                // none. Each connection overwrites it, so the last connection's result remains.
                dadoPai.Valor.AtribuaValor(2, cursor.ExisteProximo() ? "0" : "1");

                while (cursor.Proximo())
                {
                    retorno.Add(new ArrayList()
                        {
                            "D010",
                            cursor.ObtenhaValor("cgc").ToString(),
                            cursor.ObtenhaValor("CodEst")
                        });
                }

                cursor.Dispose();


                return retorno.Union(ObtenhaRegistroD010_rec(iterador, dadoPai)).ToList();
            }

            return new List<ArrayList>();
        }


        public IList<ArrayList> ObtenhaRegistroD010(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            var retorno = ObtenhaRegistroD010_rec(ObtenhaIteradorConexoes(), dadoPai);

            _empresa = DefinaConexaoAtiva(Contexto.Get(EIdentificadoresContexto.CNX_MATRIZ) as IdentificadorDadosConexao);

            return retorno;
        }

        public IList<ArrayList> ObtenhaRegistroD100(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {

            SelecionarBaseFilial(dadoPai.Valor.ObtenhaValor(3), registro.Identificador);

            strSQL = String.Format(strSQL, _empresa, _dataInicial, _dataFinal);
            var retorno = base.ObtenhaRegistroD100(documento, bloco, registro, dadoPai);

            _empresa = DefinaConexaoAtiva(Contexto.Get(EIdentificadoresContexto.CNX_MATRIZ) as IdentificadorDadosConexao);

            return retorno;
        }


        public IList<ArrayList> ObtenhaRegistroD101(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            var retorno = new List<ArrayList>();

            SelecionarBaseFilial(dadoPai.Ancestral.Valor.ObtenhaValor(3), registro.Identificador);

            // Parent field 24 of D100 supplies the document key for the freight item query.
            strSQL = String.Format(strSQL, _empresa, _dataInicial, _dataFinal, dadoPai.Valor.ObtenhaValor(24));
            var cursor = ObtenhaComando(strSQL).ObtenhaCursor(1500);

            while (cursor.Proximo())
            {
                string conta;

                // An empty account falls back to the default freight account.
                if (cursor.ObtenhaString("codcta") == "")
                    conta = ObterContaPadrao("F");
                else
                    conta = cursor.ObtenhaString("codcta");

                // All freight credits go to the 101 aggregate, whatever the CST.
                AproveitamentoCredito101.BCTransportePis += cursor.ObtenhaDouble("vlbcpis");
                AproveitamentoCredito101.PisTransporte += cursor.ObtenhaDouble("vlpis");

                retorno.Add(new ArrayList()
                {
                    "D101",
                    cursor.ObtenhaValor("indnatfrt"),
                    cursor.ObtenhaValor("ValorTotal"),
                    cursor.ObtenhaValor("cstpis"),
                    cursor.ObtenhaValor("natbccred"),
                    cursor.ObtenhaValor("vlbcpis"),
                    cursor.ObtenhaValor("aliqpis"),
                    cursor.ObtenhaValor("vlpis"),
                    conta
                });
            }

            cursor.Dispose();

            return retorno;
        }


        public IList<ArrayList> ObtenhaRegistroD105(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            var retorno = new List<ArrayList>();

            SelecionarBaseFilial(dadoPai.Ancestral.Valor.ObtenhaValor(3), registro.Identificador);

            strSQL = String.Format(strSQL, _empresa, _dataInicial, _dataFinal, dadoPai.Valor.ObtenhaValor(24));
            var cursor = ObtenhaComando(strSQL).ObtenhaCursor(1500);

            while (cursor.Proximo())
            {
                string conta;

                if (cursor.ObtenhaString("codcta") == "")
                    conta = ObterContaPadrao("F");
                else
                    conta = cursor.ObtenhaString("codcta");

                AproveitamentoCredito101.BCTransporteCofins += cursor.ObtenhaDouble("vlbccofins");
                AproveitamentoCredito101.CofinsTransporte += cursor.ObtenhaDouble("vlcofins");

                retorno.Add(new ArrayList()
                {
                    "D105",
                    cursor.ObtenhaValor("indnatfrt"),
                    cursor.ObtenhaValor("ValorTotal"),
                    cursor.ObtenhaValor("cstcofins"),
                    cursor.ObtenhaValor("natbccred"),
                    cursor.ObtenhaValor("vlbccofins"),
                    cursor.ObtenhaValor("aliqcofins"),
                    cursor.ObtenhaValor("vlcofins"),
                    conta
                });
            }

            cursor.Dispose();

            return retorno;
        }


        public IList<ArrayList> ObtenhaRegistroD111(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            var retorno = new List<ArrayList>();

            retorno.Add(new ArrayList()
            {
                "D111",
                "", // Código de Ajuste da Apuração
                ""  // Número do Processo
            });

            return retorno;
        }


        public IList<ArrayList> ObtenhaRegistroD200(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            var retorno = new List<ArrayList>();

            retorno.Add(new ArrayList()
            {
                "D200",
                "", // PER_APU_CRED Período de apuração do crédito esssa var estar sendo controlada em dadopai. (1-Mensal, 2-Decendial, 3-Período da declaração).
                "", // CST_PIS Código não cumulativo vigente na data (Campo 02)
                "", // NAT_BC_CRED Código não cumulativo do crédito apurado no período (Campo 07)
                "", // Base de calculo
                "", // Aliquota
                "", // Valor do PIS
                "", // Codigo do tipo de ajuste
                "", // Valor do ajustes
                "", // Valor do total dos ajustes
                ""  // Parcela Operação Intragrupo - Cofins - R$
            });

            return retorno;
        }


        public IList<ArrayList> ObtenhaRegistroD201(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            var retorno = new List<ArrayList>();

            retorno.Add(new ArrayList()
            {
                "D201",
                "", // Valor da base de cálculo da retenção não cumulativa
                "", // Aliquota de pis/pasep
                "", // Valor de PIS/PASEP retido
                "", // Período da retenção
                "", // CNPJ do substituto tributário
                ""  // Inscrição Municipal do Tomador
            });

            return retorno;
        }



        public IList<ArrayList> ObtenhaRegistroD205(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            var retorno = new List<ArrayList>();

            retorno.Add(new ArrayList()
            {
                "D205",
                "", // Valor da base de cálculo da retenção não cumulativa (V1)
                "", // Alíquota de Cofins
                "", // Valor de Cofins retido
                "", // Período da retenção
                "", // CNPJ DO SUBSTITUTO TRIBUTÁRIO
                ""  // INSCRIÇÃO MUNICIPAL DO TOMADOR
            });

            return retorno;
        }


        public IList<ArrayList> ObtenhaRegistroD209(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            var retorno = new List<ArrayList>();

            retorno.Add(new ArrayList()
            {
                "D209",
                "", // Número do processo
                ""  // Indicador da origem do processo
            });

            return retorno;
        }


        public IList<ArrayList> ObtenhaRegistroPisCofinsD300(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            var retorno = new List<ArrayList>();

            retorno.Add(new ArrayList()
            {
                "D300",
                "", // Código do modelo do documento fiscal
                "", // Série do documento fiscal
                "", // Subsérie do documento fiscal
                "", // Número do documento fiscal
                "", // CFOP
                "", // Data da emissão
                "", // Valor total do documento fiscal
                "", // Valor total da Prestação de Serviço
                "", // Valor do desconto
                "", // Código da Situação Tributária referente ao Pis/Pasep
                "", // Base de cálculo do Pis/Pasep
                "", // Alíquota de Pis/Pasep
                "", // Valor de Pis/Pasep
                "", // Código da Situação Tributária referente a Cofins
                "", // Base de cálculo da Cofins
                "", // Alíquota de Cofins
                "", // Valor de Cofins
                ""  // Número do processo
            });

            return retorno;
        }


        public IList<ArrayList> ObtenhaRegistroPisCofinsD309(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            var retorno = new List<ArrayList>();

            retorno.Add(new ArrayList()
            {
                "D309",
                "", // Código do modelo do documento fiscal
                ""  // Número do processo
            });

            return retorno;
        }

        public IList<ArrayList> ObtenhaRegistroD309(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            var retorno = new List<ArrayList>();

            retorno.Add(new ArrayList()
            {
                "D309",
                "", // Código do modelo do documento fiscal
                ""  // Número do processo
            });

            return retorno;
        }
        public IList<ArrayList> ObtenhaRegistroPisCofinsD350(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            var retorno = new List<ArrayList>();

            retorno.Add(new ArrayList()
             {


                 "D350",
                 "", //cod_mod 	
	"", //ecf_mod
	"", //ecf_fab
	"", //ecf_cx
	"", //num_doc
	"", //dt_doc
	"", //cst_pis
	"", //vl_item
	"", //vl_desconto
	"", //bc_pis
	"", //aliq_pis
	"", //quant_bc_pis
	"", //aliq_pis (R$)
	"", //vl_pis 
	"", //cst_cofins 
	"", //bc_cofins 
	"", //aliq_cofins
	"", //quant_bc_cofins 
	"",
	"", //vl_cofins
	"", //cod_cta
	"" //cod_ccus
             });

            return retorno;
        }

        public IList<ArrayList> ObtenhaRegistroD359(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            var retorno = new List<ArrayList>();

            retorno.Add(new ArrayList()
            {
                "D359",
                "", // Código do modelo do documento fiscal
                ""  // Número do processo
            });

            return retorno;
        }
        public IList<ArrayList> ObtenhaRegistroPisCofinsD500(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            var retorno = new List<ArrayList>();

            retorno.Add(new ArrayList()
            {
                "D500",
                "",
                "",
                "",
                "",
                "",
                "",
                "",
                "",
                "",
                "",
                "",
                "",
                "",
                "",
                "",
                "",
                "",
                "",
                "",
                ""
            });

            return retorno;
        }


        public IList<ArrayList> ObtenhaRegistroPisCofinsD501(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            var retorno = new List<ArrayList>();

            retorno.Add(new ArrayList()
            {
                "D501",
                "",
                "",
                "",
                "",
                "",
                "",
                ""
            });

            return retorno;
        }

        public IList<ArrayList> ObtenhaRegistroPisCofinsD505(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            var retorno = new List<ArrayList>();

            retorno.Add(new ArrayList()
            {
                "D505",
                "",
                "",
                "",
                "",
                "",
                "",
                ""
            });

            return retorno;
        }

        public IList<ArrayList> ObtenhaRegistroPisCofinsD509(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            var retorno = new List<ArrayList>();

            retorno.Add(new ArrayList()
            {
                "D509",
                "",
                ""
            });

            return retorno;
        }


        public IList<ArrayList> ObtenhaRegistroF001(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            var retorno = new List<ArrayList>();

            retorno.Add(new ArrayList()
            {
                "F001",
                "1"
            });

            return retorno;
        }

        public IList<ArrayList> ObtenhaRegistroF010(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            var retorno = new List<ArrayList>();

            retorno.Add(new ArrayList()
            {
                "F010",
                "" // CNPJ
            });

            return retorno;
        }


        public IList<ArrayList> ObtenhaRegistroF100(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            var retorno = new List<ArrayList>();

            retorno.Add(new ArrayList()
            {
                "F100",
                "", // Indicador do tipo de operação
                "", // Codigor do participante
	"", // Data da Operação
	"", // Valor da Operação
	"", // CST
	"", // Valor ou ajuste de crédito escriturado nos campos 5 a 8
	"", // Código da receita principal
	"", // Número do documento de arrecadação principal
	"", // Natureza da base de cálculo
	"", // Valor da base de cálculo
	"", // Percentual SCP c/ capital intensivo em mão de obra 
                "", // Alíquota de PIS/PASEP
	"", // Valor PIS/PASEP
	"", // Código da conta analítica 
	"", // Descrição da operação em caso de "08 - Outras Operações"
	"",
	"",
	""
            });

            return retorno;
        }

        public IList<ArrayList> ObtenhaRegistroF111(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            var retorno = new List<ArrayList>();

            retorno.Add(new ArrayList()
            {
                "F111",
                "", // Indicador do nº atribuído a NF
                ""  // nº atribuido a nf (Enviado somente quando escolher 2 no campo 02)
            });

            return retorno;
        }


        public IList<ArrayList> ObtenhaRegistroF120(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            var retorno = new List<ArrayList>();

            retorno.Add(new ArrayList()
            {
                "F120",
                "", // Código do tipo de identificação do bem PIS e COFINS
                "", // Identificação do bem pasep
                "", // Numero de parcelas a serem apropriadas 
	"", // Valor total do bem 
	"", // Valor das contrib pis/pasep a descontar a cada periodo 
	"", // Valor do credito PIS/PASEP a ser descontado em cada parcela (48 meses)
	"", // Valor do credito PIS/PASEP a ser descontado em cada parcela (24 meses)
	"", // Numero de parcelas remanescentes apos o periodo de apuracao 
	"", // Valor da participação no bem 
	"", // Valor do criédito capitalizado até o periodo de apuração + o valor imobilizado
	"", // Valor da depreciação acumulada debitada/creditada
	"", // Valor das contraprestacoes 
	"", // Valor do credito PIS/PASEP
	"", // Indicador de tipo de rateio
	"", // Numero de chassi cadastrado 
	"", // Indicador do tipo de bem
	""
            });

            return retorno;
        }


        public IList<ArrayList> ObtenhaRegistroF129(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            var retorno = new List<ArrayList>();

            retorno.Add(new ArrayList()
            {
                "F129",
                "", // Indicador do tipo do bem
                "" // Valor total do item
            });

            return retorno;
        }


        public IList<ArrayList> ObtenhaRegistroF130(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            var retorno = new List<ArrayList>();

            retorno.Add(new ArrayList()
            {
                "F130",
                "", // Indicador do tipo do bem
                "", // Código do item (campo 02 do Registro 0200)
	"", // Valor total do item
	"", // Período da apuração do crédito (mês/ano) 
	"", // Código de SITUAÇÃO TRIBUTÁRIA (CST) do PIS/PASEP
	"", // Valor da base de cálculo das contribuições vigente na data 
	"", // Aliquota de PIS/PASEP (Percentual)
	"", // Quantidade de base cálculo PIS/PASEP 
	"", // Aliquota de pis/pasep
	"", // Valor de PIS/PASEP
	"", // Código da situação do Cofins vigente n data
	"", // Valor da base de cálculo da contribuição do Cofins vigente na data
	"", // Aliqota de Cofins em percentual
	"", // Quantidade de base de cálculo Cofins 
	"", // Valor do Cofins do item que deu origem à geração do crédito em análise
	"", // Data em que o bem foi incorporado ao ativo imobilizado 
	"", // Número total de parcelas a serem descontadas
	"", // Natureza da base de cálculo dos créditos
	"",
	""
            });

            return retorno;
        }


        public IList<ArrayList> ObtenhaRegistroF139(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            var retorno = new List<ArrayList>();

            retorno.Add(new ArrayList()
            {
                "F139",
                "", // Indicador do tipo do bem
                "" // Valor total do item
            });

            return retorno;
        }

        public IList<ArrayList> ObtenhaRegistroF150(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            var retorno = new List<ArrayList>();

            retorno.Add(new ArrayList()
            {
                "F150",
                "", // Data da geração do crédito 
	"", // Valor total do estoque	
	"", // Percentual de remuneração a ser aplicado ao valor do estoque de abertura na data 1
	"", // Valor da base de calculo sobre o estoque de abertura 
	"", // Percentual de remuneração a ser aplicado ao valor do estoque de abertura 
	"", // Valor da base de calculo 
	"", // Alíquota de pis/pasep
	"", // Valor de PIS/PASEP
	"", // Percentual de remuneração a ser aplicado ao valor do estoque de abertura 
	"", // Valor da base de calculo sobre o estoque de abertura 
	"", // Alíquota de Cofins
	"", // Valor da Cofins
	""  // Natureza da base de cálculo cds creditos 
            });

            return retorno;
        }


        public IList<ArrayList> ObtenhaRegistroF200(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            var retorno = new List<ArrayList>();

            retorno.Add(new ArrayList()
            {

                "F200",
                "", // Indicação da operação à aliquota zero
	"", // Data da operacao
	"", // Valor das receitas geradas 
	"", // CST
	"", // Valor ou ajuste al base de calculo 
	"", // Código da receita principal 
	"", // Número do documento de arrecadação principal 
	"", // Natureza da base de calculo 
	"", // Valor da base de calculo 
	"", // Alíquota de pis/pasep
				"", // Valor a deduzir 
	"", // Código da conta analitica 
	"", // Código da base de crédito
	"",
	"",
	"",
	"",
	"",
	"",
	"",
	""
            });

            return retorno;
        }



        public IList<ArrayList> ObtenhaRegistroF205(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            var retorno = new List<ArrayList>();

            retorno.Add(new ArrayList()
            {
                "F205",
                "", // Indicação da Operação à aliquota zero
	"", // Data da operação
	"", // Valor da receita geradora de PIS/PASEP
	"", // CST
	"", // Valor ou ajuste da base de calculo
	"", // Código da receita principal
	"", // Número do documento de arrecadação principal
	"", // Natureza da base de cálculo
	"", // Valor da base de cálculo
	"", // Alíquota de Cofins
				"", // Valor a deduzir (valor retenção PIS/PASEP)
	"", // Código da conta analítica
	"", // Código da base de crédito
	"",
	"",
	"",
	""
            });

            return retorno;
        }


        public IList<ArrayList> ObtenhaRegistroF210(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            var retorno = new List<ArrayList>();

            retorno.Add(new ArrayList()
            {
                "F210",
                "", // Natureza do custo orçado 
	"", // Valor total do custo estimado da obra
	"", // Natureza da base de cálculo dos créditos
	"", // Valor do crédito a descontar
	"", // Alíquota de pis/pasep
				"", // Valor do credito de pis a descontar
	"", // Alíquota de cofins
	"", // Valor do credito de cofins a descontar
	"", // Código da conta analítica contábil debitada
				""  // Código do centro de custos 
            });

            return retorno;
        }


        public IList<ArrayList> ObtenhaRegistroF211(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            var retorno = new List<ArrayList>();

            retorno.Add(new ArrayList()
            {
                "F211",
                "", // CNPJ do empreendedor da SCP
                "" // Número do processo
            });

            return retorno;
        }



        public IList<ArrayList> ObtenhaRegistroF500(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            var retorno = new List<ArrayList>();

            retorno.Add(new ArrayList()
            {
                "F500",
                "", // Cnpj da Scp
                "", // Valor total da receita bruta de venda a prazo ou parcelada verificada no mês
				"", // Indicador do método de apropriação da receita
	"", // CST
	"", // Valor ou ajuste da base de cáculo
	"", // Código da receita principal
	"", // Número do documento de arrecadação principal
	"", // Natureza da base de cálculo 
	"", // Valor da base de cálculo
	"", // Alíquota de Pis/Pasep
	"", // Valor da Pis/Pasep
	"", // Valor a deduzir
	"", // Código da conta analitica
	"", // Código do centro de custos
	""
            });

            return retorno;
        }


        public IList<ArrayList> ObtenhaRegistroF509(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            var retorno = new List<ArrayList>();

            retorno.Add(new ArrayList()
            {
                "F509",
                "", // CNPJ
                ""  // Número do processo
            });

            return retorno;
        }


        public IList<ArrayList> ObtenhaRegistroF510(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            var retorno = new List<ArrayList>();

            retorno.Add(new ArrayList()
            {
                "F510",
                "", // Indicador do método de apropriação da receita
	"", // CST
	"", // Valor ou ajuste da base de cálculo
	"", // Código da receita principal
	"", // Número do documento de arrecadação principal
	"", // Natureza da base de cálculo
	"", // Valor da base de cálculo
          "", // Alíquota de Pis/Pasep
	"", // Valor do Pis/Pasep
	"", // Valor a deduzir
	"", // Código da conta contábil
	"", // código do centro de custos
	"",
	"",
	""
            });

            return retorno;
        }


        public IList<ArrayList> ObtenhaRegistroF519(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            var retorno = new List<ArrayList>();

            retorno.Add(new ArrayList()
            {
                "F519",
                "", // CST
                ""  // Valor total 100%
            });

            return retorno;
        }


        public IList<ArrayList> ObtenhaRegistroF525(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            var retorno = new List<ArrayList>();

            retorno.Add(new ArrayList()
            {
                "F525",
                "", // Valor total da receita aderida 
	"", // CST
	"", // Valor da base de cálculo
	"", // Alíquota de pis/pasep
				"", // Código da receita 
	"", // Número do documento de arrecadação /processo
	"", // Código da conta contábil
	"", // Código do centro de custos
				"", // Código da conta analitica da base de crédito 
	""
            });

            return retorno;
        }


        public IList<ArrayList> ObtenhaRegistroF550(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            var retorno = new List<ArrayList>();

            retorno.Add(new ArrayList()
            {
                "F550",
                "", // Valor da base de cálculo
				"", // CST
	"", // percentual de receita aderente
	"", // Valor da receita aderente
	"", // valor da base de cálculo
				"", // Alíquota de pis/pasep
	"", // Valor de Pis/Pasep
	"", // Valor a deduzir
	"", // Código da conta analítica contábil
	"", // Código do centro de custos
				"", // Código da conta analítica 
	"",
	"",
	"",
	""
            });

            return retorno;
        }


        public IList<ArrayList> ObtenhaRegistroF559(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            var retorno = new List<ArrayList>();

            retorno.Add(new ArrayList()
            {
                "F559",
                "", // cst
				""  // Valor total 100%
            });

            return retorno;
        }


        public IList<ArrayList> ObtenhaRegistroF560(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            var retorno = new List<ArrayList>();

            retorno.Add(new ArrayList()
            {
                "F560",
                "", // percentual de receita aderente
				"", // CST
	"", // Valor da receita não aderente
	"", // Valor da base de calculo (V2 x %)
	"", // Aliquota de Pis/Pasep
				"", // Valor de PIS/PASEP
	"", // Valor a deduzir 
      "", // Código da conta analítica 
	"", // Código do centro de custos
	"",
	"",
	"",
	"",
	"",
	""
            });

            return retorno;
        }


        public IList<ArrayList> ObtenhaRegistroF569(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            var retorno = new List<ArrayList>();

            retorno.Add(new ArrayList()
            {
                "F569",
                "", // CST
				""  // Valor Total 100% (v2)
            });

            return retorno;
        }

        public IList<ArrayList> ObtenhaRegistroF600(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            var retorno = new List<ArrayList>();

            retorno.Add(new ArrayList()
            {
                "F600",
                "", // Indicador de documento recebido no mês/trimestre
	"", // CNPJ, CPF, Indicador deo Ente Governamental em CdcCredPJ
	"", // Periodo ao qual se refere os valores
	"", // Valor da base de cálculo da retenção não cumulativa
	"", // Aliquota de pis/pasep
				"", // Valor PIS/PASEP retido
	"", // Código da receita retida
	"", // Numero do documento de arrecadação principal
	"", // Código da conta analítica 
	""  // Código do centro de custos 
				});

            return retorno;
        }


        public IList<ArrayList> ObtenhaRegistroF700(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            var retorno = new List<ArrayList>();

            retorno.Add(new ArrayList()
            {
                "F700",
                "", // Código do tipo de ajuste das contribuições 
	"", // Indicador origem do ajuste ("0" - Origem no documento fiscal, "1" - origem em apuração extemporanea)
	"", // Descrição complementar do ajuste a que se refere o período
	"", // Valor referente ao ajuste 
	"",
	"",
	""
            });

            return retorno;
        }


        public IList<ArrayList> ObtenhaRegistroF800(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            var retorno = new List<ArrayList>();

            retorno.Add(new ArrayList()
            {
                "F800",
                "", // Indicador do tipo de operagcao (0 - Vendas, 1 - Compras)
	"", // Indicador do tipo de evento
	"", // Informar valor do campo igual ao valor informado registro XXX5
	"", // Indicador do crédito tributario - (0 - Contribuição Social a maior, 1 - compensação mensal extemporanea a maior, 2 - Compensação de apuração não cumulativa anterior mensal a maior)
				"", // Número do documento eletrônico
	"", // Chave do documento eletrônico
	"", // CNPJ do estimabelecimento a qual pertenceam as contribuições 
	""  // Número do processo que suspendeu a exigibilidade das contribuições
            });

            return retorno;
        }


        public IList<ArrayList> ObtenhaRegistroF990(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            var retorno = new List<ArrayList>();

            retorno.Add(new ArrayList()
            {
                "F990",
                (1 + documento.ObtenhaBloco("F").NumeroLinhas)
            });

            return retorno;
        }

        public IList<ArrayList> ObtenhaRegistroM001(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            var retorno = new List<ArrayList>();

            return retorno;
        }

        public IList<ArrayList> ObtenhaRegistroM100(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            var retorno = new List<ArrayList>();

            return retorno;
        }

        public IList<ArrayList> ObtenhaRegistroM105(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            var retorno = new List<ArrayList>();

            retorno.Add(new ArrayList()
            {
                "M105",
                "", // Natureza da base de cálculo 
	"", // CST DO COFINS
	"", // Valor total da receita bruta 
	"", // Valor da base de cálculo do crédito 
	"", // Aliquota de Pis/Pasep
	"", // Alíquota de Cofins
	"", // Valor do crédito PIS/PASEP
	"", // Valor do crédito do Cofins 
				""  // Código do crédito
            });

            return retorno;
        }



        public IList<ArrayList> ObtenhaRegistroM110(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            var retorno = new List<ArrayList>();
            // Field 6 of the parent holds the establishment code, and field 2 filters the
            // adjustments.
            SelecionarBaseFilial(dadoPai.Valor.ObtenhaValor(6), registro.Identificador);

            strSQL = String.Format(QueriesObtencaoDadosSPEDFiscal.Queries["majustespis110"], _empresa, _dataInicial, _dataFinal, dadoPai.Valor.ObtenhaValor(2).ToString());
            var cursor = ObtenhaComando(strSQL).ObtenhaCursor(1500);

            while (cursor.Proximo())
            {
                retorno.Add(new ArrayList()
                {
                    "M110",
                    1,
                    cursor.ObtenhaValor("Vl_AJ"),
                    "05",
                    "",
                    "",
                    ""
                });
            }

            cursor.Dispose();

            return retorno;
        }

        public IList<ArrayList> ObtenhaRegistroM200(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            var retorno = new List<ArrayList>();

            return retorno;
        }

        public IList<ArrayList> ObtenhaRegistroM205(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            var retorno = new List<ArrayList>();

            return retorno;
        }

        public IList<ArrayList> ObtenhaRegistroM210(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            var retorno = new List<ArrayList>();

            return retorno;
        }

        public IList<ArrayList> ObtenhaRegistroM211(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            var retorno = new List<ArrayList>();
            retorno.Add(new ArrayList()
            {
                "M211",
                "",
	"",
	"",
	"",
	""
            });

            return retorno;
        }

        public IList<ArrayList> ObtenhaRegistroM220(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            var retorno = new List<ArrayList>();

            SelecionarBaseFilial(dadoPai.Valor.ObtenhaValor(6), registro.Identificador);

            strSQL = String.Format(QueriesObtencaoDadosSPEDFiscal.Queries["majustespis220E"], _empresa, _dataInicial, _dataFinal, dadoPai.Valor.ObtenhaValor(2));
            // This first query only tests whether any adjustment exists. The lines themselves come
            // from the second query.
            var cursor = ObtenhaComando(strSQL).ObtenhaCursor(1500);
            // Existe ajuste de PIS/Cofins nao cumulativo a reduzir
            if (cursor.Proximo())
            {
                strSQL = String.Format(QueriesObtencaoDadosSPEDFiscal.Queries["majustespis220"], _empresa, _dataInicial, _dataFinal, dadoPai.Valor.ObtenhaValor(2));
                var cursor2 = ObtenhaComando(strSQL).ObtenhaCursor(1500);

                while (cursor2.Proximo())
                {
                    retorno.Add(new ArrayList()
                    {
                        "M220",
                        0, // Codigo de Ajuste de PIS
                        cursor2.ObtenhaValor("Vl_AJ"),
                        "05",
                        "", // cfop
                        "",
                        ""
                    });
                }

                cursor2.Dispose();
            }

            cursor.Dispose();

            return retorno;
        }


        public IList<ArrayList> ObtenhaRegistroM230(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            var retorno = new List<ArrayList>();
            retorno.Add(new ArrayList()
            {
                "M230",
                "", // Indicador da origem do credito 
	"", // Indicador da natureza da pessoa física ou jurídica
                "", // Numero de inscrição do trabalho do indicado no campo 02 (CPF ou CNPJ)
	"", // Codigo do credito conforme esta na tabela 4.3.8
	"", // Valor da venda a que se refere o credito
	""  // Valor do credito
            });

            return retorno;
        }



        public IList<ArrayList> ObtenhaRegistroM300(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            var retorno = new List<ArrayList>();
            retorno.Add(new ArrayList()
            {
                "M300",
                "", // codigo di ajuste a reduzir
                "", // valor contribuicao
                "", // percentual de contribuição
	"", // data
	"",
	"",
	""
        });

            return retorno;
        }

        public IList<ArrayList> ObtenhaRegistroM350(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            var retorno = new List<ArrayList>();
            retorno.Add(new ArrayList()
            {
                "M350",
                "",
                "",
                "",
                "",
                ""
            });

            return retorno;
        }

        private IList<ArrayList> ObtenhaRegistroM400_rec(PreparadorDeDocumento.IteradorDeElemento<IdentificadorDadosConexao> iterador, IDadosInformacaoDigital dadoPai)
        {
            if (iterador.HasNext())
            {
                _empresa = DefinaConexaoAtiva(iterador.Next());

                var retorno = new List<ArrayList>();

                // strSQL is formatted again at every recursion level with the current connection's
                // company.
                var modelo = strSQL;
                strSQL = String.Format(modelo, _empresa, _dataInicial, _dataFinal);

                ICursor cursor = ObtenhaComando(strSQL).ObtenhaCursor(1500);
                strSQL = modelo;

                // Only the first row is read. Its account goes on every M400 line of this
                // connection.
                ICursor curPrincipal = ObtenhaComando(QueriesObtencaoDadosSPEDFiscal.Queries["contaprincipalvenda"]).ObtenhaCursor(1500);
                curPrincipal.Proximo();

                while (cursor.Proximo())
                {
                    retorno.Add(new ArrayList()
                        {
                            "M400",
                            cursor.ObtenhaValor("NATREC"),
                            cursor.ObtenhaValor("VlrProdServ"),
                            curPrincipal.ObtenhaValor("conta_contabilidade"),
                            "",
                            cursor.ObtenhaValor("Empresa")
                        });
                }

                cursor.Dispose();


                return retorno.Union(ObtenhaRegistroM400_rec(iterador, dadoPai)).ToList();
            }

            return new List<ArrayList>();
        }

        public IList<ArrayList> ObtenhaRegistroM400(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            var retorno = ObtenhaRegistroM400_rec(ObtenhaIteradorConexoes(), dadoPai);

            _empresa = DefinaConexaoAtiva(Contexto.Get(EIdentificadoresContexto.CNX_MATRIZ) as IdentificadorDadosConexao);

            return retorno;
        }

        public IList<ArrayList> ObtenhaRegistroM410(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            var retorno = new List<ArrayList>();
            SelecionarBaseFilial(dadoPai.Valor.ObtenhaValor(6), registro.Identificador);

            // Parent field 7 is passed as the fifth argument to the exempt-revenue query.
            strSQL = String.Format(QueriesObtencaoDadosSPEDFiscal.Queries["mreceitasisentaspis"], _empresa, _dataInicial, _dataFinal, dadoPai.Valor.ObtenhaValor(2), dadoPai.Valor.ObtenhaValor(7));
            var cursor = ObtenhaComando(strSQL).ObtenhaCursor(1500);

            ICursor curPrincipal = ObtenhaComando(QueriesObtencaoDadosSPEDFiscal.Queries["contaprincipalvenda"]).ObtenhaCursor(1500);
            curPrincipal.Proximo();

            while (cursor.Proximo())
            {
                retorno.Add(new ArrayList()
                {
                    "M410",
                    cursor.ObtenhaValor("NATREC"),
                    cursor.ObtenhaValor("VlrProdServ"),
                    curPrincipal.ObtenhaValor("conta_contabilidade"),
                    cursor.ObtenhaValor("DESCCOMPL")
                });
            }

            cursor.Dispose();

            return retorno;
        }

        public IList<ArrayList> ObtenhaRegistroM500(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            var retorno = new List<ArrayList>();

            return retorno;
        }

        public IList<ArrayList> ObtenhaRegistroM505(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            var retorno = new List<ArrayList>();
            retorno.Add(new ArrayList()
            {
                "M505",
                "", // Natureza da base de cálculo 
	"", // CST DO COFINS
	"", // Valor total da receita bruta 
	"", // Valor da base de cálculo do crédito 
	"", // Alíquota de Pis/Pasep
	"", // Alíquota de Cofins
	"", // Valor do crédito PIS/PASEP
	"", // Valor do crédito do Cofins
	""
            });

            return retorno;
        }

        public IList<ArrayList> ObtenhaRegistroM510(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            var retorno = new List<ArrayList>();

            SelecionarBaseFilial(dadoPai.Valor.ObtenhaValor(6), registro.Identificador);

            strSQL = String.Format(QueriesObtencaoDadosSPEDFiscal.Queries["majustespis510"], _empresa, _dataInicial, _dataFinal, dadoPai.Valor.ObtenhaValor(2).ToString());
            var cursor = ObtenhaComando(strSQL).ObtenhaCursor(1500);

            while (cursor.Proximo())
            {
                retorno.Add(new ArrayList()
                {
                    "M510",
                    1,
                    cursor.ObtenhaValor("Vl_AJ"),
                    "05",
                    "",
                    "",
                    ""
                });
            }

            cursor.Dispose();

            return retorno;
        }

        public IList<ArrayList> ObtenhaRegistroM600(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            // The COFINS tax id selects which withholdings are summed.
            strSQL = String.Format(QueriesObtencaoDadosSPEDFiscal.Queries["retencaoNaFonteM200M600"], _empresa, _dataInicial, _dataFinal, ETipoTributo.Cofins.Id);

            var cursor = ObtenhaComando(strSQL).ObtenhaCursor(1500);
            var retorno = new List<ArrayList>();

            // Only field 6 is filled, with the withholding total, or 0 when the query returns no
            // row. Every other field is fixed at 0.
            retorno.Add(new ArrayList()
            {
                "M600",
                0,
                0,
                0,
                0,
                (cursor.Proximo()) ? cursor.ObtenhaDouble("total_retencao") : 0,
                0,
                0,
                0,
                0,
                0,
                0,
                0
            });

            return retorno;
        }

        public IList<ArrayList> ObtenhaRegistroM605(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            var retorno = new List<ArrayList>();

            return retorno;
        }

        public IList<ArrayList> ObtenhaRegistroM610(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            var retorno = new List<ArrayList>();

            return retorno;
        }

        public IList<ArrayList> ObtenhaRegistroM611(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            var retorno = new List<ArrayList>();
            retorno.Add(new ArrayList()
            {
                "M611",
                "", // cod aj cofins
                "", // num proc
	"", // vl aj cofins
	"", // vl aj cofins acres
	""  // vl aj cofins remdu
            });

            return retorno;
        }


        public IList<ArrayList> ObtenhaRegistroM620(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            var retorno = new List<ArrayList>();

            SelecionarBaseFilial(dadoPai.Valor.ObtenhaValor(6), registro.Identificador);

            // This uses the same two-step pattern as M220: an existence check first, then the
            // adjustment lines.
            strSQL = String.Format(QueriesObtencaoDadosSPEDFiscal.Queries["majustescofins620E"], _empresa, _dataInicial, _dataFinal, dadoPai.Valor.ObtenhaValor(2));
            var cursor = ObtenhaComando(strSQL).ObtenhaCursor(1500);

            if (cursor.Proximo())
            {
                strSQL = String.Format(QueriesObtencaoDadosSPEDFiscal.Queries["majustescofins620"], _empresa, _dataInicial, _dataFinal, dadoPai.Valor.ObtenhaValor(2));
                var cursor2 = ObtenhaComando(strSQL).ObtenhaCursor(1500);

                while (cursor2.Proximo())
                {
                    retorno.Add(new ArrayList()
                    {
                        "M620",
                        0, // Codigo de Ajuste do Cofins
                        cursor2.ObtenhaValor("Vl_AJ"),
                        "05",
                        "", // cfop
                        "",
                        "" // Valor referente a determinacao da base de calculo - Acrescimo do Valor da reducao (9)
                    });
                }

                cursor2.Dispose();
            }

            cursor.Dispose();

            return retorno;
        }

        public IList<ArrayList> ObtenhaRegistroM630(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            var retorno = new List<ArrayList>();
            retorno.Add(new ArrayList()
            {
                "M630",
                "",
                "", // forma de tritbuacao
                "", // valor
                "", // percentual de contrib
                "", // data
                ""  
            });

            return retorno;
        }

        public IList<ArrayList> ObtenhaRegistroM700(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            var retorno = new List<ArrayList>();
            retorno.Add(new ArrayList()
            {
                "M700",
                "", // codigo di ajuste a reduzir
                "", // valor contribuicao
                "", // percentual de contribuição
                "", // data
                "",
                "",
                ""

            });

            return retorno;
        }

        private IList<ArrayList> ObtenhaRegistroM800_rec(PreparadorDeDocumento.IteradorDeElemento<IdentificadorDadosConexao> iterador, IDadosInformacaoDigital dadoPai)
        {
            if (iterador.HasNext())
            {
                _empresa = DefinaConexaoAtiva(iterador.Next());

                var retorno = new List<ArrayList>();

                var modelo = strSQL;
                strSQL = String.Format(modelo, _empresa, _dataInicial, _dataFinal);
                ICursor cursor = ObtenhaComando(strSQL).ObtenhaCursor(1500);
                strSQL = modelo;

                ICursor curPrincipal = ObtenhaComando(QueriesObtencaoDadosSPEDFiscal.Queries["contaprincipalvenda"]).ObtenhaCursor(1500);
                curPrincipal.Proximo();

                while (cursor.Proximo())
                {
                    retorno.Add(new ArrayList()
                        {
                            "M800",
                            cursor.ObtenhaValor("NATREC"),
                            cursor.ObtenhaValor("VlrProdServ"),
                            curPrincipal.ObtenhaValor("conta_contabilidade"),
                            "",
                            cursor.ObtenhaValor("Empresa")
                        });
                }

                cursor.Dispose();


                return retorno.Union(ObtenhaRegistroM800_rec(iterador, dadoPai)).ToList();
            }

            return new List<ArrayList>();
        }

        public IList<ArrayList> ObtenhaRegistroM800(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            var retorno = ObtenhaRegistroM800_rec(ObtenhaIteradorConexoes(), dadoPai);

            _empresa = DefinaConexaoAtiva(Contexto.Get(EIdentificadoresContexto.CNX_MATRIZ) as IdentificadorDadosConexao);

            return retorno;
        }

        private IList<ArrayList> ObtenhaRegistroM810_rec(PreparadorDeDocumento.IteradorDeElemento<IdentificadorDadosConexao> iterador, IDadosInformacaoDigital dadoPai)
        {
            if (iterador.HasNext())
            {
                _empresa = DefinaConexaoAtiva(iterador.Next());

                var retorno = new List<ArrayList>();

                // Parent field 2 filters the exempt COFINS revenues on each connection.
                strSQL = String.Format(QueriesObtencaoDadosSPEDFiscal.Queries["mreceitasisentascofins"], _empresa, _dataInicial, _dataFinal, dadoPai.Valor.ObtenhaValor(2));
                var cursor = ObtenhaComando(strSQL).ObtenhaCursor(1500);

                ICursor curPrincipal = ObtenhaComando(QueriesObtencaoDadosSPEDFiscal.Queries["contaprincipalvenda"]).ObtenhaCursor(1500);
                curPrincipal.Proximo();

                while (cursor.Proximo())
                {
                    retorno.Add(new ArrayList()
                    {
                        "M810",
                        cursor.ObtenhaValor("NATREC"),
                        cursor.ObtenhaValor("VlrProdServ"),
                        curPrincipal.ObtenhaValor("conta_contabilidade"),
                        cursor.ObtenhaValor("DESCCOMPL")
                    });
                }

                cursor.Dispose();


                return retorno.Union(ObtenhaRegistroM810_rec(iterador, dadoPai)).ToList();
            }

            return new List<ArrayList>();
        }

        public IList<ArrayList> ObtenhaRegistroM810(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            var retorno = ObtenhaRegistroM810_rec(ObtenhaIteradorConexoes(), dadoPai);

            _empresa = DefinaConexaoAtiva(Contexto.Get(EIdentificadoresContexto.CNX_MATRIZ) as IdentificadorDadosConexao);

            return retorno;
        }

        public IList<ArrayList> ObtenhaRegistroM990(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            var retorno = new List<ArrayList>();

            retorno.Add(new ArrayList()
            {
                "M990",
                (1 + documento.ObtenhaBloco("M").NumeroLinhas)
            });

            return retorno;
        }


        //PIS E COFINS PARA NR

        public IList<ArrayList> ObtenhaRegistroPisCofins1001(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            var retorno = new List<ArrayList>();

            retorno.Add(new ArrayList()
            {
                "1001",
                "1"
            });

            return retorno;
        }

        public IList<ArrayList> ObtenhaRegistroPisCofins1010(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            var retorno = new List<ArrayList>();

            retorno.Add(new ArrayList()
            {
                "1010",
                "", // Processo que suspende o pagamento da contribuição em relação as operações da atividade imobiliária
                    "", //O Número do processo que suspendeu a exigibilidade de crédito da Contribuição Não Cumulativa  Natureza da Receita 811
	"", //O Número do processo que suspendeu a exigibilidade de crédito da Contribuição Não Cumulativa - Natureza da Receita 821
	"", //O Número do processo que suspendeu a exigibilidade de crédito da Contribuição Não Cumulativa - Natureza da Receita 922
	"", //O Número do processo que originou o direito ao crédito - Receita Tributada no Mercado Interno e alíquotas diferenciadas
	""  //O Número do processo que suspendeu a exigibilidade de crédito da Contribuição Não Cumulativa - Exportação
            });

            return retorno;
        }

        public IList<ArrayList> ObtenhaRegistroPisCofins1020(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            var retorno = new List<ArrayList>();

            retorno.Add(new ArrayList()
            {
                "1020",
                "", // Vinculado Receita Tributada no Mercado Interno 811
	"", //Vinculado Total das Receitas do Período 811
	""  //Vinculado Créditos a Descontar 811
        });

            return retorno;
        }

        public IList<ArrayList> ObtenhaRegistroPisCofins1100(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            var retorno = new List<ArrayList>();

            retorno.Add(new ArrayList()
            {
                "1100",
                "", // Tipo de operação 1 - Entrada; 2 - Saida
                "", //Campo 01 do Registro 1100 (1-Notas Fiscais de Entrada; 2-Notas Fiscais de Serviços Tomados)
	"", //Campo 01 do registro C100
	"", //Campo 02 do registro C100
	"", //Campo 03 do registro C100
	"", //CFOP da Nota Fiscal 
	"", //Código do modelo da NF-e/NFC-e
	"", //Identificador do modelo da NF-e/NFC-e
	"", //Série da Nota Fiscal
	"", //Utilizar o número da nota, pois geralmente é obtido em nota de serviço 
	"", //Data da emissão da nota fiscal 
	"", //Data da entrada da nota fiscal
	"", //Valor total da nota fiscal
	"", //Utilizar o valor total da nota, pois geralmente é obtido em nota de serviço
	"", //Fonte D001, C064
	"", //Pis D001(Verificar no pis_cofins 08.04.0000)
	""  //Cofins D001(Verificar no pis_cofins 08.04.0000)
        }); 

            return retorno;
        }

        public IList<ArrayList> ObtenhaRegistroPisCofins1101(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            var retorno = new List<ArrayList>();

            retorno.Add(new ArrayList()
            {
                "1101",
                "", //código do produto
                "", //Campo 02 do Registro 0200
	"", // cfop
	"", //uk = Campo 02 do Registro 1100 + Campo 04 do Registro 1100 + "-" + Campo 14 do registro C170
	"", //Campo 09 do registro C170
	"", //Campo 12 do registro C170
	"", //Campo 07 do registro C170	
	"", //Campo 10 do registro C170
	"", //Campo 10 do registro C170
	"", //Campo 29 do registro C170 e C175
	"",
	"", //Campo 30 do registro C170 e C175
	"", //Campo 31 do registro C170 e C175
	"", //Campo 25 do registro C170 e C175
	"", //Campo 22 do registro C170 e C175
	"",
	"", //Campo 32 do registro C170 e C175
	"", //Campo 33 do registro C170 e C175
	"", // Campo 23 do registro C170 e C175
	"", //Campo 34 do registro C170 e C175
	"", //Campo 35 do registro C170 e C175
	""  //Campo 24 do registro C170 e C175
        }); 

            return retorno;
        }


        public IList<ArrayList> ObtenhaRegistroPisCofins1102(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            var retorno = new List<ArrayList>();

            retorno.Add(new ArrayList()
            {
                "1102",
                 "", // Codigo do Produto 
                 "", // Valor do item
                 ""  // Valor do rateio do desconto sobre o item             
            });

            return retorno;
        }

        public IList<ArrayList> ObtenhaRegistroPisCofins1200(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            var retorno = new List<ArrayList>();

            retorno.Add(new ArrayList()
            {
                "1200",
                "", // Ano do mês (AAAA)
                "", //Mes 
                "", //Saldo credito disponivel no mes anterior
                "", //Credito gerado no mês
                "", //Outros creditos descontados no mês
                "", //Credito Cofins
                "", //Credito Novo
                "", //Outros Creditos
                "", //Regime de Caixa
                ""   //Codigos de ajustes calculados em DACON ref a apuração da Cofins
        }); 

            return retorno;
        }

        public IList<ArrayList> ObtenhaRegistroPisCofins1210(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            var retorno = new List<ArrayList>();

            retorno.Add(new ArrayList()
            {
                "1210",
                "", //Tipo da utilização do credito
                "", //Utilização do crédito Cofins Vinculado a Contribuição Cumulativa 
                "", //Utilização do crédito Cofins Vinculado a Contribuição Não Cumulativa 
                "", //Utilização do Crédito Passvel de Restituição - Cofins 
                "", //Utilização de crédito para pagamento não vinculado an contribuição - Cofins  
                "", //Utiliza~ção de credito passivel de compensação gerado ref. a Contribuição Cumulativa
                "", //Utiliza~ção de crédito descontado na contribuição gerado ref. Não Cumulativa
                "", //Utiliza~ção de crédito passivel de restituição
                "", //Utiização de credito passivel de compensação com outros tributos
                ""  //Tributacão Inc Não-
            });

            return retorno;
        }

        public IList<ArrayList> ObtenhaRegistroPisCofins1220(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            var retorno = new List<ArrayList>();

            retorno.Add(new ArrayList()
            {
                "1220",
                 "", //Tipo do Crédito
                 "", //Valor total devidamente utilizado em DACON vinculado a contribuição Cumulativa
                 "", //Valor total devidamente utilizado em DACON vinculado a contribuição Não Cumulativa
                 "", //Valor total devidamente utilizado em DACON a título de crédito passivek de restituição 
                 ""  //valor total devidamente utilizado em DACON a título de crédito para pagamento não vinculado a contribuição
            });

            return retorno;
        }

        public IList<ArrayList> ObtenhaRegistroPisCofins1300(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            var retorno = new List<ArrayList>();

            retorno.Add(new ArrayList()
            {
                "1300",
                "", //Ano do mês (AAAA)
                "", //Mes
                "", //Saldo de credito anterior Cofins
                "", //Creditos gerados no mês Cofins
                "", //Outros creditos Cofins
                "", //Saldo de Cofins acumulado a compensar ou recuperar do periodo N-1
                ""  //Credito Cofins Novo
            });

            return retorno;
        }

        public IList<ArrayList> ObtenhaRegistroPisCofins1500(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            var retorno = new List<ArrayList>();

            retorno.Add(new ArrayList()
            {
                "1500",
                "", //Tipo de operação 1 - Entrada, 2 - Saida
	"", //Campo 01 do Registro 1500(Distinguir Energia elétrica, e água, gás e comunicação)
	"", //Campo 02 do Registro 0150
	"", //CFOP da nota fiscal modelo 06/28/29/66/22/112/116/114/115/117/
	"", //Fonte REGISTRO 1500/C500/D400/D600
	"", //Fonte REGISTRO 1500/C500/D400/D600
	"", //Pai do Fato gerador
	"", //Modelo da NF
	"", //Campo 03 do registro C500
	"", //Campo 07 do registro C500
	"", //Campo 08 do registro C500
	"", //Campo 09 do registro C500
	"", //Campo 11 do registro C500
	"", //RELACAO COM A INTEGRACAO O CODIGO ESTÁ EQUIVOCADO REALAR A RELEAÇÃO A FORA A REGRA DA UTILIZAÇÃO CONFORME QUESTIONADO NA FASCAL
	"", //Campo 12 do registro C500
	"", //Campo 13 do registro C500
	""  //Campo 13 do registro C500
        });

            return retorno;
        }

        public IList<ArrayList> ObtenhaRegistroPisCofins1501(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            var retorno = new List<ArrayList>();

            retorno.Add(new ArrayList()
            {
                "1501",
                "", //Campo 01 do FATO GERADOR 
	"", //Campo 02 do Registro do FATO GERADOR 
	"", //Cfop 06/28/29/66/22/112/116/114/115/117/
	"",
	"", //Fonte REGISTRO 1500/C500/D400/D600
	"", //Fonte REGISTRO 1500/C500/D400/D600
	"", //FATO GERADOR
	"", //Modelo da NF
	"", //Campo 03 do registro C505 OU MODELO DO FG
	"", //Campo 04 do registro C505 OU SERIE DO FG
	"", //Campo 06 do registro C505
	"", //Campo 07 do registro C505
	"", //Campo 10 do registro C505
	"", //Campo 09 do registro C505
	"", //RELACAO COM A INTEGRACAO O CODIGO ESTÁ EQUIVOCADO REALAR A RELEAÇÃO A FORA A REGRA DA UTILIZAÇÃO CONFORME QUESTIONADO NA FASCAL
	"", //Campo 10 do registro C505
	"", //Campo 11 do registro C505
	"", //Campo 11 do registro C505
	"",
	"",
	""
        });

            return retorno;
        }

        public IList<ArrayList> ObtenhaRegistroPisCofins1502(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            var retorno = new List<ArrayList>();

            retorno.Add(new ArrayList()
            {
                "1502",
                "", //Campo 02 do registro 1501
                "", //Código do Produto  sendo a analítica do fw_AutomatiocNode
	"" // Valor do Serviço de comunicação 
        });

            return retorno;
        }


        public IList<ArrayList> ObtenhaRegistroPisCofins1600(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            //Financeiro 55(Contas a Receber)
            var retorno = new List<ArrayList>();

            retorno.Add(new ArrayList()
            {
                "1600",
                "", //Ano do mês (AAAA)
                "", //Mês (AAMM)
                "", //CNPJ Operadora de Cartão
                "", //Total de Débitos Cartão de Débito
                "", //RETENÇÃO PARA O PIS - RETENÇÃO DE 0,65 POR CENTO PARA O PIS
	"", //DÉBITO APÓS RETENÇÃO PARA O PIS
	"", //Créditos Cartão de Débito do Mês
	"", //RETENÇÃO PARA O COFINS - RETENÇÃO DE 3,0 POR CENTO PARA O COFINS
				"", //Crédito após retenção para o Cofins
	""
        });

            return retorno;
        }

        public IList<ArrayList> ObtenhaRegistroPisCofins1610(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            var retorno = new List<ArrayList>();

            retorno.Add(new ArrayList()
            {
                "1610",
                "", //Número do Registro
                "", //Referência Documento(SERIE DA FATURA)
                "", //Cartões Bandeira Tipo 01 -American Express
                "", //Cartões Bandeira Tipo 02 – Outro
                "", //Cartões Bandeira Tipo 03 – Sorocred
                "", //Cartões Bandeira Tipo 04 – Visa
                "", //Cartões Bandeira Tipo 05 – MasterCard
                "", //Cartões Bandeira Tipo 06 – Diners
                "", //Cartões Bandeira Tipo 07 – Elo
                ""  //Cartões Bandeira Tipo 99 – Não se aplica
        });

            return retorno;
        }

        public IList<ArrayList> ObtenhaRegistroPisCofins1620(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            var retorno = new List<ArrayList>();

            retorno.Add(new ArrayList()
            {
                "1620",
                "", //PIS
                "", //COFINS
	"", //Bandeira
				""  //Código do ajuste...
        });

            return retorno;
        }


        public IList<ArrayList> ObtenhaRegistroPisCofins1700(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            var retorno = new List<ArrayList>();

            retorno.Add(new ArrayList()
            {
                "1700",
                "", //Tipo de operação 1 - Entrada; 2 - Saida
	"", //Campo 01 do Registro 1700
	"", //Campo 02 do Registro 0205
	"", //Campo 03 do Registro 0205
	"", //Valor total da despesas acessorias
	"", //Saldo Devedor acumulado a compensar ou recuperar do periodo N-1
				""  //Saldo Devedor após compensação  Pis
        });

            return retorno;
        }

        public IList<ArrayList> ObtenhaRegistroPisCofins1800(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            var retorno = new List<ArrayList>();

            retorno.Add(new ArrayList()
             {  
                 "1800",
                 "", //Tipo de operação 1 - Entrada; 2 - Saida
	"", //Campo 01 do Registro 1800
	"", //Campo 02 do Registro 0150
	"", //Campo 03 do Registro 0150
	"", //Valor Total do ressarcimento
	"", //Valor dos Itens sujeitos a tributação 
		"", //Valor Total do Desconto contido na NF que se refere ao PIS
	"" //Não ir vazio.. campo 32 na documentação..
             });

            return retorno;
        }

        public IList<ArrayList> ObtenhaRegistroPisCofins1809(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            var retorno = new List<ArrayList>();
             retorno.Add(new ArrayList()
            {  "1809",
                "", //Tipo de operação 1 - Entrada; 2 - Saida
	"" //Campo 01 do Registro 1809
	});

            return retorno;
        }

        public IList<ArrayList> ObtenhaRegistroPisCofins1900(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            var retorno = new List<ArrayList>();

            retorno.Add(new ArrayList()
            {
                "1900",
                "", //Indicador do tipo de classificação
	"", //descrição da classificação
	"", //CNPJ para Bandeira
	"", //Bandeira
	"", //CSTPIS
	"", //BC COFINS
	"", //Aliq PIS
	"", //Valor PIS
	"", //Aliq COFINS
	"", //Valor COFINS
				"", //Código do Ajuste...(O CÓDIGO DE APURAÇÃO É ÚNICO O PIS E O COFINS NÃO PRECISAM INFORMAR. É COMO OBRIGATÓRIO...)
	""
        });

            return retorno;
        }

        public IList<ArrayList> ObtenhaRegistroPisCofins1990(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            var retorno = new List<ArrayList>();

            retorno.Add(new ArrayList()
            {
                "1990",
                 (1 + documento.ObtenhaBloco("1").NumeroLinhas)
            });

            return retorno;
        }

    }
}
