/*
 * Shared base for the ICMS and PIS/COFINS SPED controllers. It reads the screen's fields into an
 * ISPED object, loads the chosen company and generates the text file. The expected order is
 * SetEmpresa, then PreenchaDominioSped, then GerarArquivoSPEDFiscal, because the second reads
 * _empresa.Codigo and the third parses the dates that the second stores. GerarArquivoSPEDFiscal
 * copies the _sped values into the shared Contexto, fills documentoSPED (which the subclasses
 * create) and writes the file to the configured folder.
 */
namespace SPED.Controle.Controladores
{
    using System;
    using System.Collections.Generic;
    using DradaRix.PrototipoCriador.Interfaces.DominioProblema;
    using DradaRix.PrototipoCriador.Interfaces.Fachada;
    using DradaRix.PrototipoCriador.Criadores.Fachada;
    using JalteTia.Apresentacao.Interfaces;
    using BRIREVAN;
    using BRIREVAN.Uteis;
    using SPED.PrototipoCriador.Criadores.DominioProblema;
    using SPED.Controle.Interfaces.Controladores;
    using JalteTia.Apresentacao;
    using SPED.PrototipoCriador.Uteis.Enumeradores;
    using System.Windows.Forms;
    using SPED.Controle.Interfaces.CIH;
    using SPED.PrototipoCriador.Interfaces.DominioProblema;
    using SPED.PrototipoCriador.Interfaces.Fachada;
    using SPED.PrototipoCriador.Criadores.Fachada;
    using JalteTia.Enumeradores;

    public abstract class ControladorSPED : ControladorAbstratoApresentacao
    {
        /// <summary>
        /// Set by SetEmpresa; it stays null until then.
        /// </summary>
        protected IEmpresa _empresa;
        protected IEmpresaExtendida _empresaExtendida;
        /// <summary>
        /// Created by each subclass constructor and null until then; the progress methods treat
        /// null as zero.
        /// </summary>
        protected IDocumentoSPED documentoSPED;
        protected ITelaSped _telaSped;
        protected ISPED _sped;

        /// <summary>
        /// Construtor
        /// </summary>
        public ControladorSPED(ITela tela)
            : this(tela, true)
        {
            // Only this constructor sets _telaSped and _sped, and the cast throws if the screen
            // does not implement ITelaSped.
            this._telaSped = (ITelaSped)tela;
            this._sped = CriadorConceitosDominioProblema.CrieSped();
        }

        public ControladorSPED(ITela tela, bool EhControladorPadrao)            
            : base(tela, EhControladorPadrao)
        {
            // Garante o carregamento correto do contexto modular.
            JalteTia.Integracao.Contexto.GerenteContexto.Instancia.ContextualizeModulo(this.GetType());
        }

        public void PreenchaDominioSped(ETipoDocumento tipoSped)
        {
            // ICMS gives "SF"; every other document type gives "SP".
            this._sped.SpedFinal = tipoSped == ETipoDocumento.ICMS ? "SF" : "SP";
            this._sped.Descricao = this.ObtenhaComponente("cbxEmpresas").Valor;
            this._sped.DataInicial = this.ObtenhaComponente("txtDataInicial").Valor;
            this._sped.Codigo = this._empresa.Codigo;
            this._sped.DataTermino = this.ObtenhaComponente("txtDataFinal").Valor;
            this._sped.RemessaOriginal = this.ObtenhaComponente("optRemessaOriginal").Marcado;
            this._sped.RemessaSubstituto = this.ObtenhaComponente("optRemessaSubstituto").Marcado;
            // The "as" casts leave RamoAtividade or RegimeIncidencia null when the combo holds no
            // object of the expected enum type.
            this._sped.RamoAtividade = this.ObtenhaComponente("cbxRamoAtividade").ValorObjeto as
                ERamoAtividade;
            this._sped.RegimeIncidencia = this.ObtenhaComponente("cbxRegimeTributario").ValorObjeto as
                 ERegimeIncidencia;
            // The inventory and accounting flags are read only for ICMS, and the receipt number
            // only for PIS/COFINS. In the other case the _sped object keeps whatever those fields
            // held before.
            if (tipoSped == ETipoDocumento.ICMS)
            {
                this._sped.GeraInventario = this.ObtenhaComponente("chkGerarInventario").Marcado;
                this._sped.GeraContabil = this.ObtenhaComponente("chkGerarArquivoContabilidade").Marcado;
            }
            if (tipoSped == ETipoDocumento.PISCOFINS)
            {
                this._sped.Recibo = this.ObtenhaComponente("txtNumeroRecibo").Valor;
            }
            this._sped.PerfilA = this.ObtenhaComponente("optPerfilA").Marcado;
            this._sped.PerfilB = this.ObtenhaComponente("optPerfilB").Marcado;
            this._sped.PerfilC = this.ObtenhaComponente("optPerfilC").Marcado;
            // The CFOP list and the record-grouping settings come from application parameters, not
            // from the screen, so only configuration changes them.
            this._sped.CfopsNotasEntradasCreditosReal = JalteTia.Integracao.Contexto.GerenteContexto.Instancia.
                ObtenhaContextoAplicacao().ObtenhaValorParametro<string>("CfopsNotasEntradaCredito", "cfops");
            this._sped.Registro01750190Diversos = JalteTia.Integracao.Contexto.GerenteContexto.Instancia.
                ObtenhaContextoAplicacao().ObtenhaValorParametro<string>("SpedAgrupamentoModelosDocumentosFiscais", "Registro01750190Diversos");
            this._sped.AgrupamentoPadraoVariosRegistros = JalteTia.Integracao.Contexto.GerenteContexto.Instancia.
                ObtenhaContextoAplicacao().ObtenhaValorParametro<string>("SpedAgrupamentoModelosDocumentosFiscais", "AgrupamentoPadraoVariosRegistros");
            this._sped.Registro01750190NotasEntradasParametro1 = JalteTia.Integracao.Contexto.GerenteContexto.Instancia.
                ObtenhaContextoAplicacao().ObtenhaValorParametro<string>("SpedAgrupamentoModelosDocumentosFiscais", "Registro01750190NotasEntradasParametro1");
            this._sped.Registro01750190NotasEntradasParametro2 = JalteTia.Integracao.Contexto.GerenteContexto.Instancia.
                ObtenhaContextoAplicacao().ObtenhaValorParametro<string>("SpedAgrupamentoModelosDocumentosFiscais", "Registro01750190NotasEntradasParametro2");
            this._sped.Registro0450NotasEntradasParametro1 = JalteTia.Integracao.Contexto.GerenteContexto.Instancia.
                ObtenhaContextoAplicacao().ObtenhaValorParametro<string>("SpedAgrupamentoModelosDocumentosFiscais", "Registro0450NotasEntradasParametro1");
            this._sped.Registro0450NotasSaidasParametro1 = JalteTia.Integracao.Contexto.GerenteContexto.Instancia.
                ObtenhaContextoAplicacao().ObtenhaValorParametro<string>("SpedAgrupamentoModelosDocumentosFiscais", "Registro0450NotasSaidasParametro1");
            this._sped.Registro0200NotasSaidasParametro1 = JalteTia.Integracao.Contexto.GerenteContexto.Instancia.
                ObtenhaContextoAplicacao().ObtenhaValorParametro<string>("SpedAgrupamentoModelosDocumentosFiscais", "Registro0200NotasSaidasParametro1");
            // Always true, which GerarArquivoSPEDFiscal turns into version "2".
            this._sped.Versao12 = true;
        }

        public IList<ERegimeIncidencia> ObtenhaRegimesTributarios()
        {
            // Lists every ERegimeIncidencia value, with no filtering by company.
            return EnumeradorAbstrato<ERegimeIncidencia>.ObtenhaTodos();
        }

        protected void GerarArquivoSPEDFiscal(ETipoDocumento tipoSped)
        {
            // The context is cleared first so that keys from an earlier generation cannot carry
            // over into this one.
            Contexto.Limpar();
            // DateTime.Parse uses the current culture, so the text dates must match it;
            // PreenchaDataInicial writes them as dd/MM/yyyy.
            Contexto.Add(EIdentificadoresContexto.DATA_INICIAL, DateTime.Parse(_sped.DataInicial));
            Contexto.Add(EIdentificadoresContexto.DATA_FINAL, DateTime.Parse(_sped.DataTermino));
            // An original remittance is coded "0", and anything else "1".
            Contexto.Add(EIdentificadoresContexto.TIPO_REMESSA, this._sped.RemessaOriginal ? "0" : "1");
            // Profile A wins over B, and C is the fallback. With A and B both false the code is
            // "C", even if optPerfilC was not marked.
            Contexto.Add(EIdentificadoresContexto.PERFIL,
                         this._sped.PerfilA ? "A" : this._sped.PerfilB ? "B" : "C");
            Contexto.Add(EIdentificadoresContexto.RAMO_ATIVIDADE, this._sped.RamoAtividade);
            Contexto.Add(EIdentificadoresContexto.EMPRESA, this._empresa);
            Contexto.Add(EIdentificadoresContexto.CNX_MATRIZ, this._telaSped._identificador);
            Contexto.Add(EIdentificadoresContexto.RECIBO, this._sped.Recibo);
            // The code is "00" when NaturezaOutros is set, else "01" for a cooperative, else "02".
            // The ICMS subclass sets only NaturezaOutros, so it always sends "00".
            Contexto.Add(EIdentificadoresContexto.NATUREZA,
                         this._sped.NaturezaOutros ? "00" : this._sped.NaturezaCooperativa ? "01" : "02");
            Contexto.Add(EIdentificadoresContexto.TIPO_SPED, tipoSped);
            Contexto.Add(EIdentificadoresContexto.REGIME, this._sped.RegimeIncidencia);
            Contexto.Add(EIdentificadoresContexto.VERSAO, this._sped.Versao12 ? "2" : "1");
            // These flags are the integers 1 or 0, unlike the string codes above.
            Contexto.Add(EIdentificadoresContexto.GERAR_INVENTARIO, this._sped.GeraInventario ? 1 : 0);
            Contexto.Add(EIdentificadoresContexto.GERAR_CONTABILIDADE, this._sped.GeraContabil ? 1 : 0);
            Contexto.Add(EIdentificadoresContexto.OBJETO_SPED, this._sped);
            // Branch connections are added only for PIS/COFINS.
            if (tipoSped == ETipoDocumento.PISCOFINS)
                Contexto.Add(EIdentificadoresContexto.CNX_FILIAIS, this._telaSped._identificadorFilial);
            // The document is cleared and refilled only after the context is complete.
            documentoSPED.Limpar();
            documentoSPED.Preencher();
            string caminhoArquivo;
            // Both paths join the configured folder to the file name with no separator, so the
            // configured path must end in one. The name holds both dates as dd-MM-yyyy and the
            // main connection identifier.
            if (tipoSped == ETipoDocumento.ICMS)
            {
                caminhoArquivo = JalteTia.Integracao.Contexto.GerenteContexto.Instancia.
                    ObtenhaContextoAplicacao().ObtenhaValorParametro<string>("LocalizacaoSPED", "caminho") 
                    + string.Format("SPEDFiscal_{0}_{1}_{2}.txt",
                DateTime.Parse(_sped.DataInicial).ToString("dd-MM-yyyy"),
                DateTime.Parse(_sped.DataTermino).ToString("dd-MM-yyyy"),
                this._telaSped._identificador);
            }
            else
            {
                caminhoArquivo = JalteTia.Integracao.Contexto.GerenteContexto.Instancia.
                    ObtenhaContextoAplicacao().ObtenhaValorParametro<string>("LocalizacaoSPED", "caminho")
                    + string.Format("SPEDFiscalPisCofins_{0}_{1}_{2}.txt",
                DateTime.Parse(_sped.DataInicial).ToString("dd-MM-yyyy"),
                DateTime.Parse(_sped.DataTermino).ToString("dd-MM-yyyy"),
                this._telaSped._identificador);
            }
            documentoSPED.GerarAquivoDoDocumento(caminhoArquivo);

            //Le o arquivo para forçar fechar o arquivo gerado para impedir de interromper outros processos de leitura do mesmo.
            System.IO.StreamReader sr = new System.IO.StreamReader(caminhoArquivo);
            string inputLine = sr.ReadToEnd();
            sr.Close();
        }

        public string ObtenhaPerfilSelecionado()
        {
            // The options are checked in the order A, B, C, so the first marked one wins.
            if (this.ObtenhaComponente("optPerfilA").Marcado)
                return "A";
            else if (this.ObtenhaComponente("optPerfilB").Marcado)
                return "B";
            else if (this.ObtenhaComponente("optPerfilC").Marcado)
                return "C";
            // An empty string means no profile option is marked.
            return "";
        }

        public void PreenchaDataInicial()
        {
            JalteTia.Apresentacao.Interfaces.ISBControle Dt1 = this.ObtenhaComponente("txtDataInicial");
            string DtIniFixa = "01/";
            // AddMonths(-1) also moves the year, so in January the period falls in December of the
            // year before.
            Dt1.Valor = DtIniFixa + DateTime.Now.AddMonths(-1).ToString("MM/yyyy");

            int mes = DateTime.Now.AddMonths(-1).Month;
            int ano = DateTime.Now.AddMonths(-1).Year;
            // DaysInMonth gives the last day of that month, padded to two digits: for example 28
            // or 29 for February and 31 for December.
            string dia = DateTime.DaysInMonth(ano, mes).ToString("00");

            this.ObtenhaComponente("txtDataFinal").Valor = dia + "/" + mes.ToString("00") + "/" + ano.ToString();
        }

        public void SetEmpresa(long codigo)
        {
            IFachadaEmpresa fachadaEmpresa = CriadorFachadaEmpresa.CrieFachadaEmpresa();
            // The basic and extended company records are both fetched by the same code.
            this._empresa = fachadaEmpresa.Consultar(codigo);

            IFachadaEmpresaExtendida fachadaExtendida = CriadorFachadaEmpresaExtendida.CrieFachadaResponsavelTecnico();
            this._empresaExtendida = CriadorConceitosDominioProblema.CrieEmpresaExtendida();
            this._empresaExtendida = fachadaExtendida.ObtenhaEmpresaExtendida(codigo);

            // The regime combo is preset from the company's stored incidence type, so
            // PreenchaDominioSped reads that value back unless the user changes it.
            this.ObtenhaComponente("cbxRegimeTributario").ValorObjeto = this._empresaExtendida.TipoIncidencia;
        }

        public long RegistrosProcessados()
        {
            // Both counters return 0 when no document exists yet.
            return this.documentoSPED != null ? this.documentoSPED.RegistrosProcessados : 0;
        }

        public long NumeroRegistrosProcessar()
        {
            return this.documentoSPED != null ? this.documentoSPED.NumeroRegistrosProcessar : 0;
        }

        public IList<JalteTia.Persistencia.Entidades.IdentificadorDadosConexao> ObtenhaConexoes()
        {
            // The list comes straight from the application context, not from this controller.
            return JalteTia.Integracao.Contexto.GerenteContexto.Instancia.ObtenhaContextoAplicacao().ListaIdentificadores;
        }

        public bool AlterarConexaoAtiva(object identificador)
        {
            // The new main connection applies to every module, with this controller's module
            // context passed in.
            JalteTia.Integracao.Contexto.GerenteContexto.Instancia.DefinaConexaoPrincipalTodosModulos(
                JalteTia.Integracao.Contexto.GerenteContexto.Instancia.ContextualizeModulo(this.GetType()),
                identificador as JalteTia.Persistencia.Entidades.IdentificadorDadosConexao);
            // identificador must be an IdentificadorDadosConexao; the result is its Ativa flag,
            // read after the switch.
            JalteTia.Persistencia.Entidades.IdentificadorDadosConexao id = (JalteTia.Persistencia.Entidades.IdentificadorDadosConexao)identificador;
            return id.Ativa;
        }

        public IList<IEmpresaExtendida> ObtenhaEmpresasCadastradas()
        {
            IFachadaEmpresaExtendida fachada = CriadorFachadaEmpresaExtendida.CrieFachadaResponsavelTecnico();
            // Returns null instead of a list if the facade creator returns null.
            return fachada != null ? fachada.ObtenhaEmpresas() : null;
        }
    }
}
