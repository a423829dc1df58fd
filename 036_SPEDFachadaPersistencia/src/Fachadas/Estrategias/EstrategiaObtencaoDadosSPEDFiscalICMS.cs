/*
 * Routes each SPED Fiscal ICMS register request to the matching fetch method of an
 * IServicoDeObtencaoDadosSPEDICMS service, then hands the fetched rows and the parent datum to the
 * GerenteComposicaoEstruturaHierarquica singleton. CarregueRegistro is the entry point. It records
 * the register identifier in static state, makes sure the service exists, lets VericarExcecoes
 * rewrite or blank the identifier when a parent is given, and switches on the result; some cases
 * also check values held in Contexto. Each instance creates its service once, through
 * FabricaDeConceitosSPED followed by PrepareContexto. The seen-identifier list and the counter are
 * static, so every instance shares them until register 9999 resets them.
 */
namespace SPED.FachadaPersistencia.Fachadas.Estrategias
{
    using BRIREVAN.Ajudantes.PreparadorDeDocumento;
    using BRIREVAN.InterfacesNegocio;
    using BRIREVAN.Uteis;
    using SPED.PrototipoCriador.Criadores.DominioProblema;
    using SPED.PrototipoCriador.Interfaces.Fachada;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;
    using BRIREVAN.Ajudantes.Estrategias;
    using SPED.PrototipoCriador.Uteis.Enumeradores;

    /// <summary>
    /// Classe EstrategiaObtencaoDadosSPEDFiscalICMS
    /// </summary>
    public class EstrategiaObtencaoDadosSPEDFiscalICMS : EstrategiaAbstrataObtencaoDados
    {
        /// <summary>
        /// Variavel _servico
        /// </summary>
        private IServicoDeObtencaoDadosSPEDICMS _servico = null;

        /// <summary>
        /// Indica se o serviço ainda deve ser iniciado
        /// </summary>
        private bool iniciarServico = true;

        /// <summary>
        /// Construtor EstrategiaObtencaoDadosSPEDFiscalICMS
        /// </summary>
        public EstrategiaObtencaoDadosSPEDFiscalICMS()
            : base()
        {
            // Starts the service right away, so _servico is set before any CarregueRegistro call.
            // If the factory or PrepareContexto throws, the exception escapes and no instance is
            // created.
            this.IniciaServico();
        }

        /// <summary>
        /// Indica o numero de resgistros que serão processados
        /// </summary>
        private static long _numeroResgistrosProcessar = 100;
        /// <summary>
        /// Numero de registros a ser processado
        /// </summary>
        public static long NumeroResgistrosProcessar
        {
            // Backed by a static field, so a value set here applies to every instance and to later
            // runs in the same process. It starts at 100.
            get { return EstrategiaObtencaoDadosSPEDFiscalICMS._numeroResgistrosProcessar; }
            set { EstrategiaObtencaoDadosSPEDFiscalICMS._numeroResgistrosProcessar = value; }
        }

        /// <summary>
        /// Lista de identificadores anteriores
        /// </summary>
        private static IList<string> _idtAnt = new List<string>();

        /// <summary>
        /// Contador de registros já processados
        /// </summary>
        private static long _contadorRegistrosProcessados = 0;
        /// <summary>
        /// Counts distinct register identifiers seen by CarregueRegistro since the last 9999
        /// register. Repeats do not add: the sequence 0000, 0001, 0000 leaves it at 2. It is
        /// static, so all instances share one count.
        /// </summary>
        public static long ContadorRegistrosProcessados
        {
            get { return EstrategiaObtencaoDadosSPEDFiscalICMS._contadorRegistrosProcessados; }
            // The public setter lets outside code preset or clear the count. CarregueRegistro
            // itself sets it back to 0 only after handling register 9999.
            set { EstrategiaObtencaoDadosSPEDFiscalICMS._contadorRegistrosProcessados = value; }
        }

        /// <summary>
        /// Idempotent per instance. The first call builds and prepares the service; after that the
        /// flag makes every call return without touching _servico. Both the constructor and
        /// CarregueRegistro call it.
        /// </summary>
        public void IniciaServico()
        {
            if (this.iniciarServico)
            {
                // The generic argument selects which service contract the factory builds. Every
                // Obtenha wrapper below dereferences _servico directly, so this assignment must
                // produce a service before any register is loaded.
                this._servico = FabricaDeConceitosSPED.CrieServicoObtecaoDadosSPED<IServicoDeObtencaoDadosSPEDICMS>();
                // PrepareContexto runs before the flag is cleared. If it throws, iniciarServico
                // stays true, and a later IniciaServico call builds a fresh service instead of
                // reusing one that was never prepared.
                this._servico.PrepareContexto();
                this.iniciarServico = false;
            }
        }

        /// <summary>
        /// Decides which identifier CarregueRegistro should dispatch for a child record, given its
        /// parent. It returns the identifier unchanged, or an empty string to suppress it. Only a
        /// parent whose reference identifier is C100 can change the result, and the checks run in a
        /// fixed order where earlier rules return before later ones.
        /// </summary>
        private string VericarExcecoes(IDadosInformacaoDigital dadoPai, string identificadorReg)
        {
            string ident = identificadorReg;

            // C101 and C195 return before any parent is inspected, so no status, model or emitter
            // value on a C100 parent can suppress them.
            switch (ident)
            {
                case "C101":
                    return ident;
                case "C195":
                    return ident;
            }

            
            // The remaining rules apply only under a C100 parent. With any other parent identifier
            // the input comes back as given. CarregueRegistro calls this only with a non-null
            // parent, but the null test keeps the method usable on its own.
            if (dadoPai != null && dadoPai.Referencia.Identificador.Equals("C100"))
            {
                // COD_SIT "08" is tested first and returns at once. Under such a parent only C190
                // is kept; even C110 and C113 are blanked, because their pass-through check comes
                // later.
                if (dadoPai.Valor.ObtenhaValor((int)EAtributosRegistroC100.C100_COD_SIT) == "08")
                {
                    ident = ident.Equals("C190") ? ident : "";
                    return ident;
                }
                // C110 and C113 skip the model/emitter rule and the status rule below, but not the
                // "08" rule above.
                if (ident.Equals("C110") || ident.Equals("C113"))
                    return ident;

                // When COD_MOD is "55" and IND_EMIT is "0", every child except C190 is blanked
                // here. C190 is not returned yet; it still goes on to the status rule.
                if (dadoPai.Valor.ObtenhaValor((int)EAtributosRegistroC100.C100_COD_MOD).Equals("55")
                    && dadoPai.Valor.ObtenhaValor((int)EAtributosRegistroC100.C100_IND_EMIT).Equals("0")
                   )
                {
                    ident = ident.Equals("C190") ? ident : "";
                }

                // COD_SIT values 02, 03, 04 and 05 blank whatever is left, C190 included. For
                // example, take a C100 parent with COD_MOD "55", IND_EMIT "0", COD_SIT "02" and
                // child C190: it passes the emitter rule, is blanked here, and CarregueRegistro
                // returns null for it. With COD_SIT "00" the child C190 survives and C170 does
                // not.
                ident = (new string[]{"02", "03", "04", "05"}.Contains(dadoPai.Valor.ObtenhaValor(
                        (int)EAtributosRegistroC100.C100_COD_SIT))) ? "" : ident;

            }

            // An empty string matches no case in CarregueRegistro's switch. It therefore lands on
            // default, and the child is dropped with a null result.
            return ident;
        }

        /// <summary>
        /// Returns true only for identifier 0205, compared after upper-casing, and false for every
        /// other identifier. The argument must not be null, since ToUpper is called on it directly.
        /// </summary>
        public bool VericarExcecoesBloco(string identificadorReg)
        {
            string ident = identificadorReg;

            switch (ident.ToUpper())
            {
                case "0205":
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Loads one register. It records the identifier in the shared static list and counter,
        /// ensures the service is started, and applies VericarExcecoes when a parent is given. It
        /// then fetches rows through the wrapper matching the (possibly rewritten) identifier, some
        /// cases being gated by Contexto values. An unmatched or blanked identifier returns null
        /// without reaching the composition manager. Every matched case, including one whose gate
        /// fails and leaves no rows, returns whatever AdicioneInformacao makes of the rows and the
        /// parent.
        /// </summary>
        public override IList<IDadosInformacaoDigital> CarregueRegistro(IDocumento documento, IBloco bloco,
            IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            // Keeps the raw identifier for counting; the value is overwritten below by the
            // exception rules before dispatch.
            string identificadorReg = registro.Identificador;

            // Counting happens before VericarExcecoes runs, so a child that is later suppressed
            // still adds 1 the first time its identifier appears. The Contains check keeps the
            // list free of duplicates, and because the list is static the check spans all
            // instances.
            if (!_idtAnt.Contains(identificadorReg))
            {
                _idtAnt.Add(identificadorReg);
                _contadorRegistrosProcessados++;
            }

            // Performs the same guarded start as the constructor. For an instance whose
            // constructor completed, the flag is already cleared and this returns at once.
            this.IniciaServico();

            // Stays null for any matched case that does not assign it, for example when a Contexto
            // gate fails. That null is still passed to AdicioneInformacao.
            IList<ArrayList> arLis = null;
            IList<ArrayList> arLinExcecao = null;      

            // The exception rules run only when a parent exists. Top-level registers keep their
            // own identifier, so even C170 with no parent dispatches normally.
            identificadorReg =
                dadoPai != null ? this.VericarExcecoes(dadoPai, identificadorReg) : identificadorReg;

            // A C# string switch matches exactly and case-sensitively, so "c100" or an identifier
            // with spaces falls to default and returns null.
            switch (identificadorReg)
            {
                // The block 0 cases that assign rows call their wrapper with no further condition.
                // The order of cases does not affect which one matches.
                case ("0000"):
                    arLis = this.ObtenhaRegistro0000(documento, bloco, registro, dadoPai);
                    break;
                case ("0001"):
                    arLis = this.ObtenhaRegistro0001(documento, bloco, registro, dadoPai);
                    break;

                case ("0005"):
                    arLis = this.ObtenhaRegistro0005(documento, bloco, registro, dadoPai);
                    break;
                case ("0015"):
                    arLis = this.ObtenhaRegistro0015(documento, bloco, registro, dadoPai);
                    break;
                case ("0100"):
                    arLis = this.ObtenhaRegistro0100(documento, bloco, registro, dadoPai);
                    break;
                case ("0150"):
                    arLis = this.ObtenhaRegistro0150(documento, bloco, registro, dadoPai);
                    break;

                case ("0175"):
                    arLis = this.ObtenhaRegistro0175(documento, bloco, registro, dadoPai);
                    break;
                case ("0190"):
                    arLis = this.ObtenhaRegistro0190(documento, bloco, registro, dadoPai);
                    break;
                case ("0200"):
                    arLis = this.ObtenhaRegistro0200(documento, bloco, registro, dadoPai);
                    break;
                // 0205 is the identifier VericarExcecoesBloco flags. CarregueRegistro itself does
                // not consult that method and dispatches 0205 like its neighbours.
                case ("0205"):
                    arLis = this.ObtenhaRegistro0205(documento, bloco, registro, dadoPai);
                    break;
                case ("0206"):
                    break;

                case ("0210"):
                    break;
                case ("0220"):
                    arLis = this.ObtenhaRegistro0220(documento, bloco, registro, dadoPai);
                    break;
                case ("0221"):
                    arLis = this.ObtenhaRegistro0221(documento, bloco, registro, dadoPai);
                    break;

                case ("0300"):
                    arLis = this.ObtenhaRegistro0300(documento, bloco, registro, dadoPai);
                    break;
                case ("0305"):
                    arLis = this.ObtenhaRegistro0305(documento, bloco, registro, dadoPai);
                    break;
                case ("0400"):
                    arLis = this.ObtenhaRegistro0400(documento, bloco, registro, dadoPai);
                    break;
                case ("0500"):
                    arLis = this.ObtenhaRegistro0500(documento, bloco, registro, dadoPai);
                    break;
                case ("0450"):
                    arLis = this.ObtenhaRegistro0450(documento, bloco, registro, dadoPai);
                    break;

                case ("0460"):
                    arLis = this.ObtenhaRegistro0460(documento, bloco, registro, dadoPai);
                    break;
                case ("0600"):
                    arLis = this.ObtenhaRegistro0600(documento, bloco, registro, dadoPai);
                    break;
                case ("0002"):
                    arLis = this.ObtenhaRegistro0002(documento, bloco, registro, dadoPai);
                    break;
                case ("0990"):
                    arLis = this.ObtenhaRegistro0990(documento, bloco, registro, dadoPai);
                    break;

                #region BLOCO B
                // Block B cases forward unconditionally. No parent or context value is checked for
                // them here.
                case ("B001"):
                    arLis = this.ObtenhaRegistroB001(documento, bloco, registro, dadoPai);
                    break;
                case ("B020"):
                    arLis = this.ObtenhaRegistroB020(documento, bloco, registro, dadoPai);
                    break;
                case ("B025"):
                    arLis = this.ObtenhaRegistroB025(documento, bloco, registro, dadoPai);
                    break;
                case ("B420"):
                    arLis = this.ObtenhaRegistroB420(documento, bloco, registro, dadoPai);
                    break;
                case ("B440"):
                    arLis = this.ObtenhaRegistroB440(documento, bloco, registro, dadoPai);
                    break;
                case ("B460"):
                    arLis = this.ObtenhaRegistroB460(documento, bloco, registro, dadoPai);
                    break;
                case ("B470"):
                    arLis = this.ObtenhaRegistroB470(documento, bloco, registro, dadoPai);
                    break;
                case ("B990"):
                    arLis = this.ObtenhaRegistroB990(documento, bloco, registro, dadoPai);
                    break;
                #endregion

                #region BLOCO C

                // Block C is where VericarExcecoes matters. Children of a C100 parent arrive here
                // already kept or blanked by its status, model and emitter rules.
                case ("C001"):
                    arLis = this.ObtenhaRegistroC001(documento, bloco, registro, dadoPai);
                    break;
                case ("C100"):
                    arLis = this.ObtenhaRegistroC100(documento, bloco, registro, dadoPai);
                    break;
                // C101 reaches this case under any C100 parent, because VericarExcecoes returns it
                // before looking at the parent.
                case ("C101"):
                    arLis = this.ObtenhaRegistroC101(documento, bloco, registro, dadoPai);
                    break;
                // C110 and C113 reach their cases under a C100 parent unless that parent's COD_SIT
                // is "08".
                case ("C110"):
                    arLis = this.ObtenhaRegistroC110(documento, bloco, registro, dadoPai);
                    break;
                case ("C113"):
                    arLis = this.ObtenhaRegistroC113(documento, bloco, registro, dadoPai);
                    break;
                case ("C114"):
                    arLis = this.ObtenhaRegistroC114(documento, bloco, registro, dadoPai);
                    break;
                case ("C120"):
                    arLis = this.ObtenhaRegistroC120(documento, bloco, registro, dadoPai);
                    break;
                case ("C140"):
                    arLis = this.ObtenhaRegistroC140(documento, bloco, registro, dadoPai);
                    break;
                case ("C141"):
                    arLis = this.ObtenhaRegistroC141(documento, bloco, registro, dadoPai);
                    break;
                case ("C160"):
                    arLis = this.ObtenhaRegistroC160(documento, bloco, registro, dadoPai);
                    break;
                case ("C170"):
                    arLis = this.ObtenhaRegistroC170(documento, bloco, registro, dadoPai);
                    break;
                case ("C175"):
                    arLis = this.ObtenhaRegistroC175(documento, bloco, registro, dadoPai);
                    break;
                // C190 is the child most often kept. It survives COD_SIT "08" and the model
                // 55/emitter 0 rule, and is dropped only for COD_SIT 02 to 05.
                case ("C190"):
                    arLis = this.ObtenhaRegistroC190(documento, bloco, registro, dadoPai);
                    break;
                case ("C191"):
                    arLis = this.ObtenhaRegistroC191(documento, bloco, registro, dadoPai);
                    break;
                // Like C101, C195 is passed through by VericarExcecoes before any parent check.
                case ("C195"):
                    arLis = this.ObtenhaRegistroC195(documento, bloco, registro, dadoPai);
                    break;
                case ("C197"):
                    arLis = this.ObtenhaRegistroC197(documento, bloco, registro, dadoPai);
                    break;

                case ("C400"):
                    arLis = this.ObtenhaRegistroC400(documento, bloco, registro, dadoPai);
                    break;

                case ("C405"):
                    arLis = this.ObtenhaRegistroC405(documento, bloco, registro, dadoPai);
                    break;

                case ("C410"):
                    arLis = this.ObtenhaRegistroC410(documento, bloco, registro, dadoPai);
                    break;
                case ("C420"):
                    arLis = this.ObtenhaRegistroC420(documento, bloco, registro, dadoPai);
                    break;

                // C425 rows are fetched only when the PERFIL context value equals "B". For any
                // other profile arLis stays null but the call still goes to AdicioneInformacao.
                case ("C425"):
                    if (Contexto.Get(EIdentificadoresContexto.PERFIL).Equals("B"))
                        arLis = this.ObtenhaRegistroC425(documento, bloco, registro, dadoPai);
                    break;

                // C460 rows are fetched only for PERFIL "A". A profile "B" run therefore gets C425
                // rows and no C460 rows, and any other profile gets neither.
                case ("C460"):
                    if (Contexto.Get(EIdentificadoresContexto.PERFIL).Equals("A"))
                        arLis = this.ObtenhaRegistroC460(documento, bloco, registro, dadoPai);
                    break;

                // C470 needs profile "A", a parent, and a parent COD_SIT (read with the C460
                // attribute index) other than "02". Example: under profile "A" with a parent whose
                // COD_SIT is "02", no rows are fetched; with "00" they are. A missing parent also
                // leaves arLis null, because the null test stops evaluation before the COD_SIT
                // read.
                case ("C470"):
                    if (Contexto.Get(EIdentificadoresContexto.PERFIL).Equals("A")
                                && dadoPai != null && 
                                !dadoPai.Valor.ObtenhaValor((int)EAtributosRegistroC460.C460_COD_SIT).Equals("02"))
                        arLis = this.ObtenhaRegistroC470(documento, bloco, registro, dadoPai);
                    break;
                // C490 carries no profile condition, unlike C425, C460 and C470 above.
                case ("C490"):
                    arLis = this.ObtenhaRegistroC490(documento, bloco, registro, dadoPai);
                    break;

                // C500 and C590 forward without conditions. VericarExcecoes only inspects C100
                // parents, so a C500 parent never blanks them.
                case ("C500"):
                    arLis = this.ObtenhaRegistroC500(documento, bloco, registro, dadoPai);
                    break;

                case ("C590"):
                    arLis = this.ObtenhaRegistroC590(documento, bloco, registro, dadoPai);
                    break;

                case ("C990"):
                    arLis = this.ObtenhaRegistroC990(documento, bloco, registro, dadoPai);
                    break;

                #endregion

                #region BLOCO D

                // Block D cases forward unconditionally; the exception rules ignore parents that
                // are not C100.
                case ("D001"):
                    arLis = this.ObtenhaRegistroD001(documento, bloco, registro, dadoPai);
                    break;
                case ("D100"):
                    arLis = this.ObtenhaRegistroD100(documento, bloco, registro, dadoPai);
                    break;
                case ("D101"):
                    arLis = this.ObtenhaRegistroD101(documento, bloco, registro, dadoPai);
                    break;
                case ("D190"):
                    arLis = this.ObtenhaRegistroD190(documento, bloco, registro, dadoPai);
                    break;

                case ("D500"):
                    arLis = this.ObtenhaRegistroD500(documento, bloco, registro, dadoPai);
                    break;
                case ("D590"):
                    arLis = this.ObtenhaRegistroD590(documento, bloco, registro, dadoPai);
                    break;

                case ("D990"):
                    arLis = this.ObtenhaRegistroD990(documento, bloco, registro, dadoPai);
                    break;

                #endregion

                #region BLOCO E

                // Block E cases forward with no context or parent checks.
                case ("E001"):
                    arLis = this.ObtenhaRegistroE001(documento, bloco, registro, dadoPai);
                    break;
                case ("E100"):
                    arLis = this.ObtenhaRegistroE100(documento, bloco, registro, dadoPai);
                    break;
                case ("E110"):
                    arLis = this.ObtenhaRegistroE110(documento, bloco, registro, dadoPai);
                    break;
                case ("E115"):
                    arLis = this.ObtenhaRegistroE115(documento, bloco, registro, dadoPai);
                    break;
                case ("E116"):
                    arLis = this.ObtenhaRegistroE116(documento, bloco, registro, dadoPai);
                    break;

                case ("E200"):
                    arLis = this.ObtenhaRegistroE200(documento, bloco, registro, dadoPai);
                    break;
                case ("E210"):
                    arLis = this.ObtenhaRegistroE210(documento, bloco, registro, dadoPai);
                    break;
                case ("E250"):
                    arLis = this.ObtenhaRegistroE250(documento, bloco, registro, dadoPai);
                    break;

                case ("E300"):
                    arLis = this.ObtenhaRegistroE300(documento, bloco, registro, dadoPai);
                    break;
                case ("E310"):
                    arLis = this.ObtenhaRegistroE310(documento, bloco, registro, dadoPai);
                    break;
                case ("E316"):
                    arLis = this.ObtenhaRegistroE316(documento, bloco, registro, dadoPai);
                    break;

                case ("E500"):
                    arLis = this.ObtenhaRegistroE500(documento, bloco, registro, dadoPai);
                    break;
                case ("E510"):
                    arLis = this.ObtenhaRegistroE510(documento, bloco, registro, dadoPai);
                    break;

                case ("E520"):
                    arLis = this.ObtenhaRegistroE520(documento, bloco, registro, dadoPai);
                    break;
                case ("E990"):
                    arLis = this.ObtenhaRegistroE990(documento, bloco, registro, dadoPai);
                    break;

                #endregion

                #region BLOCO G
                // Block G cases forward unconditionally.
                case ("G001"):
                    arLis = this.ObtenhaRegistroG001(documento, bloco, registro, dadoPai);
                    break;
                case ("G110"):
                    arLis = this.ObtenhaRegistroG110(documento, bloco, registro, dadoPai);
                    break;
                case ("G125"):
                    arLis = this.ObtenhaRegistroG125(documento, bloco, registro, dadoPai);
                    break;
                case ("G130"):
                    arLis = this.ObtenhaRegistroG130(documento, bloco, registro, dadoPai);
                    break;
                case ("G140"):
                    arLis = this.ObtenhaRegistroG140(documento, bloco, registro, dadoPai);
                    break;
                case ("G990"):
                    arLis = this.ObtenhaRegistroG990(documento, bloco, registro, dadoPai);
                    break;
                #endregion

                #region BLOCO H

                // H001 and H990 are fetched on every run; only H005 and H010 below depend on
                // context.
                case ("H001"):
                    arLis = this.ObtenhaRegistroH001(documento, bloco, registro, dadoPai);
                    break;
                // H005 rows are fetched when DATA_INICIAL falls in February, whatever the
                // inventory flag. In any other month they are fetched only when GERAR_INVENTARIO
                // equals "1". The date is the context value's string form parsed by
                // Convert.ToDateTime, which uses the current culture and throws FormatException if
                // the text is not a date.
                case ("H005"):
                    if (Convert.ToDateTime(Contexto.Get(EIdentificadoresContexto.DATA_INICIAL).ToString()).Month == 2)
                    {
                        arLis = this.ObtenhaRegistroH005(documento, bloco, registro, dadoPai);
                    }
                    else
                    {
                        if (Contexto.Get(EIdentificadoresContexto.GERAR_INVENTARIO).Equals("1"))
                                arLis = this.ObtenhaRegistroH005(documento, bloco, registro, dadoPai);
                    }
                         
                    break;
                // Uses the same two conditions as H005. For an unchanged Contexto, H005 and H010
                // are therefore either both fetched or both left empty: a March start date with
                // flag "0" leaves both null, and a February start fetches both.
                case ("H010"):
                    if (Convert.ToDateTime(Contexto.Get(EIdentificadoresContexto.DATA_INICIAL).ToString()).Month == 2)
                    {
                        arLis = this.ObtenhaRegistroH010(documento, bloco, registro, dadoPai);
                    }
                    else
                    {
                        if (Contexto.Get(EIdentificadoresContexto.GERAR_INVENTARIO).Equals("1"))
                            arLis = this.ObtenhaRegistroH010(documento, bloco, registro, dadoPai);
                    }
                     
                    break;
                case ("H990"):
                    arLis = this.ObtenhaRegistroH990(documento, bloco, registro, dadoPai);
                    break;

                #endregion

                #region Bloco K

                // Block K cases forward unconditionally.
                case ("K001"):
                    arLis = this.ObtenhaRegistroK001(documento, bloco, registro, dadoPai);
                    break;
                case ("K010"):
                    arLis = this.ObtenhaRegistroK010(documento, bloco, registro, dadoPai);
                    break;
                case ("K100"):
                    arLis = this.ObtenhaRegistroK100(documento, bloco, registro, dadoPai);
                    break;

                case ("K200"):
                    arLis = this.ObtenhaRegistroK200(documento, bloco, registro, dadoPai);
                    break;
                case ("K220"):
                    arLis = this.ObtenhaRegistroK220(documento, bloco, registro, dadoPai);
                    break;
                case ("K230"):
                    arLis = this.ObtenhaRegistroK230(documento, bloco, registro, dadoPai);
                    break;
                case ("K235"):
                    arLis = this.ObtenhaRegistroK235(documento, bloco, registro, dadoPai);
                    break;
                case ("K250"):
                    arLis = this.ObtenhaRegistroK250(documento, bloco, registro, dadoPai);
                    break;
                case ("K255"):
                    arLis = this.ObtenhaRegistroK255(documento, bloco, registro, dadoPai);
                    break;

                case ("K990"):
                    arLis = this.ObtenhaRegistroK990(documento, bloco, registro, dadoPai);
                    break;
                #endregion

                #region BLOCO 1

                // Block 1 cases forward directly, except 1010, which is date-gated.
                case ("1001"):
                    arLis = this.ObtenhaRegistro1001(documento, bloco, registro, dadoPai);
                    break;
                // 1010 rows are fetched only when DATA_INICIAL is on or after the date literal in
                // the condition. An earlier start leaves arLis null. Both sides go through
                // Convert.ToDateTime, so an unparsable context value throws here.
                case ("1010"):
                    if (Convert.ToDateTime(Contexto.Get(EIdentificadoresContexto.DATA_INICIAL).ToString()) >= Convert.ToDateTime("2012-07-01"))
                    {
                        arLis = this.ObtenhaRegistro1010(documento, bloco, registro, dadoPai);
                    }
                    break;

                case ("1200"):
                    arLis = this.ObtenhaRegistro1200(documento, bloco, registro, dadoPai);
                    break;
                case ("1210"):
                    arLis = this.ObtenhaRegistro1210(documento, bloco, registro, dadoPai);
                    break;

                case ("1990"):
                    arLis = this.ObtenhaRegistro1990(documento, bloco, registro, dadoPai);
                    break;

                // The 9001, 9900 and 9990 cases forward directly with no condition.
                case ("9001"):
                    arLis = this.ObtenhaRegistro9001(documento, bloco, registro, dadoPai);
                    break;
                case ("9900"):
                    arLis = this.ObtenhaRegistro9900(documento, bloco, registro, dadoPai);
                    break;
                case ("9990"):
                    arLis = this.ObtenhaRegistro9990(documento, bloco, registro, dadoPai);
                    break;
                // After 9999 is fetched, the shared counter is zeroed and the identifier list is
                // replaced with an empty one, so the next run counts from scratch. This happens
                // only when 9999 is dispatched and its fetch returns normally. If a run stops
                // earlier, its identifiers and count carry into the next run.
                case ("9999"):
                    arLis = this.ObtenhaRegistro9999(documento, bloco, registro, dadoPai);
                    ContadorRegistrosProcessados = 0;
                    _idtAnt = new List<string>();
                    break;
                #endregion

                // Returns null directly, skipping AdicioneInformacao. This covers identifiers with
                // no case and those blanked to an empty string by VericarExcecoes.
                default:
                    return null;

            }

            // The fetched rows, or null, are passed with the parent to the composition manager
            // singleton, and its returned list is the method's result as-is.
            return
                GerenteComposicaoEstruturaHierarquica.Instancia.AdicioneInformacao(arLis, dadoPai);
        }

        /// <summary>
        /// Each Obtenha wrapper below passes its four arguments unchanged to the same-named
        /// _servico method and returns that list as-is. None adds checks or transforms the data, so
        /// any row logic lives in the service.
        /// </summary>
        private IList<ArrayList> ObtenhaRegistro0000(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistro0000(documento, bloco, registro, dadoPai);
        }
        private IList<ArrayList> ObtenhaRegistro0001(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistro0001(documento, bloco, registro, dadoPai);
        }
        private IList<ArrayList> ObtenhaRegistro0005(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistro0005(documento, bloco, registro, dadoPai);
        }
        private IList<ArrayList> ObtenhaRegistro0015(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistro0015(documento, bloco, registro, dadoPai);
        }
        /// <summary>
        /// Reached only through the 0100 case, which has no condition.
        /// </summary>
        private IList<ArrayList> ObtenhaRegistro0100(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistro0100(documento, bloco, registro, dadoPai);
        }
        private IList<ArrayList> ObtenhaRegistro0150(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistro0150(documento, bloco, registro, dadoPai);
        }
        private IList<ArrayList> ObtenhaRegistro0175(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistro0175(documento, bloco, registro, dadoPai);
        }
        private IList<ArrayList> ObtenhaRegistro0190(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistro0190(documento, bloco, registro, dadoPai);
        }
        /// <summary>
        /// Reached only through the 0200 case, which has no condition.
        /// </summary>
        private IList<ArrayList> ObtenhaRegistro0200(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistro0200(documento, bloco, registro, dadoPai);
        }
        private List<ArrayList> ObtenhaRegistro0210(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistro0210(documento, bloco, registro, dadoPai);
        }
        /// <summary>
        /// Fetches 0205 rows for the unconditional 0205 case; the result goes on to
        /// AdicioneInformacao like any other register's rows.
        /// </summary>
        private IList<ArrayList> ObtenhaRegistro0205(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistro0205(documento, bloco, registro, dadoPai);
        }
        private IList<ArrayList> ObtenhaRegistro0206(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistro0206(documento, bloco, registro, dadoPai);
        }
        /// <summary>
        /// The 0220 and 0221 wrappers are reached through their own unconditional cases.
        /// </summary>
        private IList<ArrayList> ObtenhaRegistro0220(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistro0220(documento, bloco, registro, dadoPai);
        }
        private IList<ArrayList> ObtenhaRegistro0221(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistro0221(documento, bloco, registro, dadoPai);
        }
        private IList<ArrayList> ObtenhaRegistro0300(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistro0300(documento, bloco, registro, dadoPai);
        }
        private IList<ArrayList> ObtenhaRegistro0305(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistro0305(documento, bloco, registro, dadoPai);
        }
        /// <summary>
        /// Called for 0400; 0450 and 0460 use the wrappers that follow, each from its own case.
        /// </summary>
        private IList<ArrayList> ObtenhaRegistro0400(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistro0400(documento, bloco, registro, dadoPai);
        }
        private IList<ArrayList> ObtenhaRegistro0450(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistro0450(documento, bloco, registro, dadoPai);
        }
        private IList<ArrayList> ObtenhaRegistro0460(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistro0460(documento, bloco, registro, dadoPai);
        }
        private IList<ArrayList> ObtenhaRegistro0500(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistro0500(documento, bloco, registro, dadoPai);
        }
        private IList<ArrayList> ObtenhaRegistro0600(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistro0600(documento, bloco, registro, dadoPai);
        }
        /// <summary>
        /// Called from the 0002 case, which comes after 0600 in the switch; that position does not
        /// change when it matches.
        /// </summary>
        private IList<ArrayList> ObtenhaRegistro0002(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistro0002(documento, bloco, registro, dadoPai);
        }
        /// <summary>
        /// Called from the 0990 case, which forwards with no condition.
        /// </summary>
        private IList<ArrayList> ObtenhaRegistro0990(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistro0990(documento, bloco, registro, dadoPai);
        }
        /// <summary>
        /// First of the block B wrappers, each reached from its own unconditional case.
        /// </summary>
        private IList<ArrayList> ObtenhaRegistroB001(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistroB001(documento, bloco, registro, dadoPai);
        }
        private IList<ArrayList> ObtenhaRegistroB020(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistroB020(documento, bloco, registro, dadoPai);
        }
        private IList<ArrayList> ObtenhaRegistroB025(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistroB025(documento, bloco, registro, dadoPai);
        }
        private IList<ArrayList> ObtenhaRegistroB420(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistroB420(documento, bloco, registro, dadoPai);
        }
        private IList<ArrayList> ObtenhaRegistroB440(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistroB440(documento, bloco, registro, dadoPai);
        }
        private IList<ArrayList> ObtenhaRegistroB460(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistroB460(documento, bloco, registro, dadoPai);
        }
        private IList<ArrayList> ObtenhaRegistroB470(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistroB470(documento, bloco, registro, dadoPai);
        }
        /// <summary>
        /// Called from the B990 case, which forwards directly.
        /// </summary>
        private IList<ArrayList> ObtenhaRegistroB990(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistroB990(documento, bloco, registro, dadoPai);
        }
        private IList<ArrayList> ObtenhaRegistroC001(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistroC001(documento, bloco, registro, dadoPai);
        }
        /// <summary>
        /// When a child is loaded under a parent whose reference identifier is C100,
        /// VericarExcecoes reads that parent's COD_SIT, COD_MOD and IND_EMIT values. Those values
        /// decide whether the child reaches its wrapper.
        /// </summary>
        private IList<ArrayList> ObtenhaRegistroC100(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistroC100(documento, bloco, registro, dadoPai);
        }
        /// <summary>
        /// Reached under any C100 parent, since C101 is exempt from every suppression rule.
        /// </summary>
        private IList<ArrayList> ObtenhaRegistroC101(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistroC101(documento, bloco, registro, dadoPai);
        }
        /// <summary>
        /// Reached under a C100 parent unless its COD_SIT is "08".
        /// </summary>
        private IList<ArrayList> ObtenhaRegistroC110(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistroC110(documento, bloco, registro, dadoPai);
        }
        /// <summary>
        /// Same reachability as C110: blocked only by parent COD_SIT "08".
        /// </summary>
        private IList<ArrayList> ObtenhaRegistroC113(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistroC113(documento, bloco, registro, dadoPai);
        }
        /// <summary>
        /// Under a C100 parent, C114 is reached only if COD_SIT is not "08" or 02 to 05, and the
        /// parent is not model "55" with emitter "0".
        /// </summary>
        private IList<ArrayList> ObtenhaRegistroC114(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistroC114(documento, bloco, registro, dadoPai);
        }
        private IList<ArrayList> ObtenhaRegistroC120(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistroC120(documento, bloco, registro, dadoPai);
        }
        private IList<ArrayList> ObtenhaRegistroC140(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistroC140(documento, bloco, registro, dadoPai);
        }
        private IList<ArrayList> ObtenhaRegistroC141(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistroC141(documento, bloco, registro, dadoPai);
        }
        private IList<ArrayList> ObtenhaRegistroC160(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistroC160(documento, bloco, registro, dadoPai);
        }
        /// <summary>
        /// C170 follows the same suppression rules as C114. For example, a parent with COD_MOD "55"
        /// and IND_EMIT "0" blanks it, so this wrapper is not called for that parent.
        /// </summary>
        private IList<ArrayList> ObtenhaRegistroC170(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistroC170(documento, bloco, registro, dadoPai);
        }
        private IList<ArrayList> ObtenhaRegistroC175(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistroC175(documento, bloco, registro, dadoPai);
        }
        /// <summary>
        /// Reached under COD_SIT "08" and under model 55/emitter 0; not reached when COD_SIT is 02
        /// to 05.
        /// </summary>
        private IList<ArrayList> ObtenhaRegistroC190(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistroC190(documento, bloco, registro, dadoPai);
        }
        private IList<ArrayList> ObtenhaRegistroC191(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistroC191(documento, bloco, registro, dadoPai);
        }
        /// <summary>
        /// Reached under any C100 parent, because VericarExcecoes returns C195 before its parent
        /// checks.
        /// </summary>
        private IList<ArrayList> ObtenhaRegistroC195(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistroC195(documento, bloco, registro, dadoPai);
        }
        /// <summary>
        /// C197 has no exemption, so under a C100 parent it obeys the same rules as C170.
        /// </summary>
        private IList<ArrayList> ObtenhaRegistroC197(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistroC197(documento, bloco, registro, dadoPai);
        }
        private IList<ArrayList> ObtenhaRegistroC300(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistroC300(documento, bloco, registro, dadoPai);
        }
        private IList<ArrayList> ObtenhaRegistroC310(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistroC310(documento, bloco, registro, dadoPai);
        }
        private IList<ArrayList> ObtenhaRegistroC320(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistroC320(documento, bloco, registro, dadoPai);
        }
        private IList<ArrayList> ObtenhaRegistroC321(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistroC321(documento, bloco, registro, dadoPai);
        }
        private IList<ArrayList> ObtenhaRegistroC350(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistroC350(documento, bloco, registro, dadoPai);
        }
        private IList<ArrayList> ObtenhaRegistroC370(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistroC370(documento, bloco, registro, dadoPai);
        }
        private IList<ArrayList> ObtenhaRegistroC390(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistroC390(documento, bloco, registro, dadoPai);
        }
        /// <summary>
        /// Called from the unconditional C400 case.
        /// </summary>
        private IList<ArrayList> ObtenhaRegistroC400(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistroC400(documento, bloco, registro, dadoPai);
        }
        private IList<ArrayList> ObtenhaRegistroC405(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistroC405(documento, bloco, registro, dadoPai);
        }
        private IList<ArrayList> ObtenhaRegistroC410(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistroC410(documento, bloco, registro, dadoPai);
        }
        /// <summary>
        /// Called from the unconditional C420 case.
        /// </summary>
        private IList<ArrayList> ObtenhaRegistroC420(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistroC420(documento, bloco, registro, dadoPai);
        }
        /// <summary>
        /// Only called when PERFIL is "B".
        /// </summary>
        private IList<ArrayList> ObtenhaRegistroC425(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistroC425(documento, bloco, registro, dadoPai);
        }
        /// <summary>
        /// Only called when PERFIL is "A".
        /// </summary>
        private IList<ArrayList> ObtenhaRegistroC460(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistroC460(documento, bloco, registro, dadoPai);
        }
        /// <summary>
        /// Only called for PERFIL "A" with a parent whose COD_SIT is not "02".
        /// </summary>
        private IList<ArrayList> ObtenhaRegistroC470(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistroC470(documento, bloco, registro, dadoPai);
        }
        /// <summary>
        /// Called from the C490 case with no profile check.
        /// </summary>
        private IList<ArrayList> ObtenhaRegistroC490(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistroC490(documento, bloco, registro, dadoPai);
        }
        private IList<ArrayList> ObtenhaRegistroC500(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistroC500(documento, bloco, registro, dadoPai);
        }
        private IList<ArrayList> ObtenhaRegistroC590(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistroC590(documento, bloco, registro, dadoPai);
        }
        /// <summary>
        /// Called from the C990 case without conditions.
        /// </summary>
        private IList<ArrayList> ObtenhaRegistroC990(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistroC990(documento, bloco, registro, dadoPai);
        }
        private IList<ArrayList> ObtenhaRegistroD001(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistroD001(documento, bloco, registro, dadoPai);
        }
        /// <summary>
        /// The D100 and D101 wrappers are reached through their own unconditional cases.
        /// </summary>
        private IList<ArrayList> ObtenhaRegistroD100(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistroD100(documento, bloco, registro, dadoPai);
        }
        private IList<ArrayList> ObtenhaRegistroD101(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistroD101(documento, bloco, registro, dadoPai);
        }
        private IList<ArrayList> ObtenhaRegistroD190(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistroD190(documento, bloco, registro, dadoPai);
        }
        /// <summary>
        /// Called from the D500 case; D590 uses the next wrapper the same way.
        /// </summary>
        private IList<ArrayList> ObtenhaRegistroD500(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistroD500(documento, bloco, registro, dadoPai);
        }
        private IList<ArrayList> ObtenhaRegistroD590(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistroD590(documento, bloco, registro, dadoPai);
        }
        private IList<ArrayList> ObtenhaRegistroD990(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistroD990(documento, bloco, registro, dadoPai);
        }
        private IList<ArrayList> ObtenhaRegistroE001(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistroE001(documento, bloco, registro, dadoPai);
        }
        /// <summary>
        /// The E100 and E110 wrappers are reached through their own cases with no conditions.
        /// </summary>
        private IList<ArrayList> ObtenhaRegistroE100(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistroE100(documento, bloco, registro, dadoPai);
        }
        private IList<ArrayList> ObtenhaRegistroE110(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistroE110(documento, bloco, registro, dadoPai);
        }
        private IList<ArrayList> ObtenhaRegistroE111(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistroE111(documento, bloco, registro, dadoPai);
        }
        /// <summary>
        /// The E115 and E116 wrappers are reached from their cases directly.
        /// </summary>
        private IList<ArrayList> ObtenhaRegistroE115(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistroE115(documento, bloco, registro, dadoPai);
        }
        private IList<ArrayList> ObtenhaRegistroE116(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistroE116(documento, bloco, registro, dadoPai);
        }
        /// <summary>
        /// The E200 to E250 wrappers are reached from their unconditional cases.
        /// </summary>
        private IList<ArrayList> ObtenhaRegistroE200(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistroE200(documento, bloco, registro, dadoPai);
        }
        private IList<ArrayList> ObtenhaRegistroE210(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistroE210(documento, bloco, registro, dadoPai);
        }
        private IList<ArrayList> ObtenhaRegistroE250(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistroE250(documento, bloco, registro, dadoPai);
        }
        /// <summary>
        /// Called from the E300 case; E310 and E316 follow through their own cases.
        /// </summary>
        private IList<ArrayList> ObtenhaRegistroE300(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistroE300(documento, bloco, registro, dadoPai);
        }
        private IList<ArrayList> ObtenhaRegistroE310(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistroE310(documento, bloco, registro, dadoPai);
        }
        private IList<ArrayList> ObtenhaRegistroE311(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistroE311(documento, bloco, registro, dadoPai);
        }
        private IList<ArrayList> ObtenhaRegistroE312(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistroE312(documento, bloco, registro, dadoPai);
        }
        private IList<ArrayList> ObtenhaRegistroE313(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistroE313(documento, bloco, registro, dadoPai);
        }
        private IList<ArrayList> ObtenhaRegistroE316(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistroE316(documento, bloco, registro, dadoPai);
        }
        /// <summary>
        /// The E500, E510 and E520 wrappers are reached from their cases directly.
        /// </summary>
        private IList<ArrayList> ObtenhaRegistroE500(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistroE500(documento, bloco, registro, dadoPai);
        }
        private IList<ArrayList> ObtenhaRegistroE510(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistroE510(documento, bloco, registro, dadoPai);
        }
        private IList<ArrayList> ObtenhaRegistroE520(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistroE520(documento, bloco, registro, dadoPai);
        }
        private IList<ArrayList> ObtenhaRegistroE990(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistroE990(documento, bloco, registro, dadoPai);
        }
        /// <summary>
        /// First of the block G wrappers, each reached from its own unconditional case.
        /// </summary>
        private IList<ArrayList> ObtenhaRegistroG001(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistroG001(documento, bloco, registro, dadoPai);
        }
        private IList<ArrayList> ObtenhaRegistroG110(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistroG110(documento, bloco, registro, dadoPai);
        }
        private IList<ArrayList> ObtenhaRegistroG125(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistroG125(documento, bloco, registro, dadoPai);
        }
        private IList<ArrayList> ObtenhaRegistroG130(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistroG130(documento, bloco, registro, dadoPai);
        }
        private IList<ArrayList> ObtenhaRegistroG140(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistroG140(documento, bloco, registro, dadoPai);
        }
        private IList<ArrayList> ObtenhaRegistroG990(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistroG990(documento, bloco, registro, dadoPai);
        }
        private IList<ArrayList> ObtenhaRegistroH001(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistroH001(documento, bloco, registro, dadoPai);
        }
        /// <summary>
        /// Only called when DATA_INICIAL is in February or GERAR_INVENTARIO is "1".
        /// </summary>
        private IList<ArrayList> ObtenhaRegistroH005(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistroH005(documento, bloco, registro, dadoPai);
        }
        /// <summary>
        /// Shares the H005 gate, so it runs exactly when H005 would under the same Contexto.
        /// </summary>
        private IList<ArrayList> ObtenhaRegistroH010(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistroH010(documento, bloco, registro, dadoPai);
        }
        private IList<ArrayList> ObtenhaRegistroH990(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistroH990(documento, bloco, registro, dadoPai);
        }
        /// <summary>
        /// First of the block K wrappers, each reached from its own unconditional case.
        /// </summary>
        private IList<ArrayList> ObtenhaRegistroK001(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistroK001(documento, bloco, registro, dadoPai);
        }
        private IList<ArrayList> ObtenhaRegistroK010(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistroK010(documento, bloco, registro, dadoPai);
        }
        private IList<ArrayList> ObtenhaRegistroK100(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistroK100(documento, bloco, registro, dadoPai);
        }
        private IList<ArrayList> ObtenhaRegistroK200(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistroK200(documento, bloco, registro, dadoPai);
        }
        private IList<ArrayList> ObtenhaRegistroK220(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistroK220(documento, bloco, registro, dadoPai);
        }
        private IList<ArrayList> ObtenhaRegistroK230(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistroK230(documento, bloco, registro, dadoPai);
        }
        private IList<ArrayList> ObtenhaRegistroK235(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistroK235(documento, bloco, registro, dadoPai);
        }
        private IList<ArrayList> ObtenhaRegistroK250(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistroK250(documento, bloco, registro, dadoPai);
        }
        private IList<ArrayList> ObtenhaRegistroK255(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistroK255(documento, bloco, registro, dadoPai);
        }
        private IList<ArrayList> ObtenhaRegistroK990(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistroK990(documento, bloco, registro, dadoPai);
        }
        private IList<ArrayList> ObtenhaRegistro1001(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistro1001(documento, bloco, registro, dadoPai);
        }
        /// <summary>
        /// Only called when DATA_INICIAL is on or after the date literal in the 1010 case.
        /// </summary>
        private IList<ArrayList> ObtenhaRegistro1010(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistro1010(documento, bloco, registro, dadoPai);
        }
        /// <summary>
        /// Called from the 1200 case; 1210 uses the next wrapper the same way.
        /// </summary>
        private IList<ArrayList> ObtenhaRegistro1200(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistro1200(documento, bloco, registro, dadoPai);
        }
        private IList<ArrayList> ObtenhaRegistro1210(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistro1210(documento, bloco, registro, dadoPai);
        }
        private IList<ArrayList> ObtenhaRegistro1990(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistro1990(documento, bloco, registro, dadoPai);
        }
        /// <summary>
        /// Called from the 9001 case, which forwards directly.
        /// </summary>
        private IList<ArrayList> ObtenhaRegistro9001(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistro9001(documento, bloco, registro, dadoPai);
        }
        private IList<ArrayList> ObtenhaRegistro9900(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistro9900(documento, bloco, registro, dadoPai);
        }
        private IList<ArrayList> ObtenhaRegistro9990(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistro9990(documento, bloco, registro, dadoPai);
        }
        /// <summary>
        /// Runs before the static reset in the 9999 case. If this call throws, the counter and the
        /// identifier list keep their values.
        /// </summary>
        private IList<ArrayList> ObtenhaRegistro9999(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistro9999(documento, bloco, registro, dadoPai);
        }
    }
}
