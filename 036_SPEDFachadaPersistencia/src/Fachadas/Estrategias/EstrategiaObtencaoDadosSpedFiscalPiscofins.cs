/*
 * Turns requests for individual records into rows fetched from a data service chosen by tax
 * regime, then hands those rows to the shared hierarchy composer. At construction the class reads
 * the regime from the global context, creates either the Real or the Presumido service through the
 * factory, and prepares that service's context once. CarregueRegistro first counts each distinct
 * identifier in static state. It then lets a C100 parent's COD_SIT value blank out or keep the
 * identifier, and switches on the result to a private wrapper that forwards its four arguments to
 * the service. The static identifier list and counter start over after a 9999 record is handled.
 */
using System;
using BRIREVAN.InterfacesNegocio;
using PreparadorDeDocumento = BRIREVAN.Ajudantes.PreparadorDeDocumento;
using SPED.PrototipoCriador.Criadores.DominioProblema;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using SPED.PrototipoCriador.Uteis.Enumeradores;
using SPED.PrototipoCriador.Interfaces.Fachada;
using BRIREVAN.Uteis;
using BRIREVAN.Ajudantes.Estrategias;

namespace SPED.FachadaPersistencia.Fachadas.Estrategias
{
    /// <summary>
    /// Strategy used by the document preparation layer to load records. All service access goes
    /// through the single _servico instance, so every record loaded by one strategy object uses the
    /// regime that was in the context when that object was built.
    /// </summary>
    public class EstrategiaObtencaoDadosSpedFiscalPiscofins : EstrategiaAbstrataObtencaoDados
    {
        /// <summary>
        /// Set once by IniciaServico to either the Presumido or the Real implementation, both used
        /// through the common IServicoDeObtencaoDadosSPEDPISCOFINS contract; every private wrapper
        /// below dereferences it without a null check.
        /// </summary>
        private IServicoDeObtencaoDadosSPEDPISCOFINS _servico;
        /// <summary>
        /// Static, so one value is shared by every instance of the strategy; it starts at 100 and
        /// is changed only through the NumeroResgistrosProcessar property.
        /// </summary>
        private static long _numeroResgistrosProcessar = 100;
        /// <summary>
        /// Per-instance guard that makes IniciaServico do its work once; it is cleared only after
        /// PrepareContexto has returned.
        /// </summary>
        private bool iniciarServico = true;
        /// <summary>
        /// Static list of the distinct record identifiers seen since the last 9999 record, shared
        /// across instances; CarregueRegistro appends to it and replaces it with a new empty list
        /// on 9999.
        /// </summary>
        private static IList<string> _idtAnt = new List<string>();
        /// <summary>
        /// Static count of distinct identifiers, kept in step with _idtAnt: it grows by one exactly
        /// when a new identifier is appended, and drops to zero on 9999.
        /// </summary>
        private static long _contadorRegistrosProcessados = 0;

        /// <summary>
        /// Instancia a estrategia de obtencao de dados
        /// </summary>
        public EstrategiaObtencaoDadosSpedFiscalPiscofins()
        {
            // The regime must already be in the global context here, because IniciaServico reads
            // it and calls Equals on the returned value.
            IniciaServico();
        }
        /// <summary>
        /// Numero de registros a serem processados
        /// </summary>        
        public static long NumeroResgistrosProcessar
        {
            // Plain read of the shared static field; a value set through one instance is visible
            // to all.
            get { return _numeroResgistrosProcessar; }
            set { _numeroResgistrosProcessar = value; }
        }

        /// <summary>
        /// Colocar um contador de registros processados
        /// </summary>
        public static long ContadorRegistrosProcessados
        {
            // Reads the shared static counter; for example, after records 0000, 0001, 0000 and
            // 0100 it holds 3, because the repeated 0000 is not counted again.
            get { return _contadorRegistrosProcessados; }
            set { _contadorRegistrosProcessados = value; }
        }

        /// <summary>
        /// Creates and prepares the data service on the first call only; the constructor already
        /// calls it, so later calls from CarregueRegistro do nothing unless the guard flag is still
        /// set.
        /// </summary>
        public void IniciaServico()
        {
            if (iniciarServico)
            {
                // Criacao do servico de obtencao de dados
                if (!BRIREVAN.Uteis.Contexto.Get(EIdentificadoresContexto.REGIME).Equals(ERegimeIncidencia.REGIME_LUCRO_REAL))
                    _servico = FabricaDeConceitosSPED.CrieServicoObtecaoDadosSPED<IServicoDeObtencaoDadosSPEDPISCOFINS_Presumido>();
                else
                    _servico = FabricaDeConceitosSPED.CrieServicoObtecaoDadosSPED<IServicoDeObtencaoDadosSPEDPISCOFINS_Real>();
                // Prepara o contexto
                _servico.PrepareContexto();
                // Cleared after preparation, so if creation or PrepareContexto throws, the flag
                // stays set and no half-built service is treated as ready.
                iniciarServico = false;
            }
        }

        /// <summary>
        /// This returns the identifier to use for a record, given its parent. Only a parent whose
        /// identifier is C100 changes anything. The decision reads the parent's value at position
        /// 6, C100_COD_SIT. An empty string in the result means the record is to be
        /// skipped.
        /// </summary>
        private string VericarExcecoes(IDadosInformacaoDigital dadoPai, string identificadorReg)
        {
            // Starts from the incoming identifier, so any parent other than a C100, and any C100
            // whose COD_SIT falls outside the values tested below, returns the identifier
            // unchanged.
            string newIdentificadorReg = identificadorReg;
            // Ordinal, case-sensitive comparison against the parent's own identifier; the null
            // check repeats the one in CarregueRegistro, so this method also accepts a null
            // parent.
            if (dadoPai != null && dadoPai.Referencia.Identificador.Equals("C100"))
            {

                // String equality on the raw field value, so "08" matches but "8" or "08 " do not.
                if (dadoPai.Valor.ObtenhaValor((int)EAtributosRegistroC100.C100_COD_SIT) == "08")
                {
                    // Under a C100 with COD_SIT "08", only C190 keeps its identifier; every other
                    // child becomes "", which CarregueRegistro sends to its default branch and
                    // returns null.
                    newIdentificadorReg = newIdentificadorReg.Equals("C190") ? newIdentificadorReg : "";
                    return newIdentificadorReg;

                }

                // For COD_SIT "02", "03", "04" or "05" every child is blanked, C190 included; for
                // example, a C170 under a C100 with "03" becomes "", while under "00" it stays
                // C170.
                newIdentificadorReg = new[] {"02","03","04","05" }.Contains(dadoPai.Valor.ObtenhaValor((int)EAtributosRegistroC100.C100_COD_SIT)) ? "" : newIdentificadorReg;
            }
            return newIdentificadorReg;
        }

        /// <summary>
        /// Returns true only for the exact identifier "0205", compared ordinally and
        /// case-sensitively; calling Equals means a null argument throws instead of returning
        /// false.
        /// </summary>
        public bool VericarExcecoesBloco(string identificadorReg)
        {
            // Works on a local copy, so the caller's string reference is never reassigned.
            string newIdentificadorReg = identificadorReg;
            if (newIdentificadorReg.Equals("0205"))
            {
               return true;            
            }

            return false;
        }

        /// <summary>
        /// Metodo que deve carregar o registro
        /// </summary>
        /// <param name="documento">O documento que poder ser util contendo propriedades</param>
        /// <param name="bloco">O bloco que poder ser util contendo propriedades</param>
        /// <param name="registro">O registro que contem as informacoes a serem montadas</param>
        /// <param name="dadoPai">O dado pai, se houver, que hierarquicamente esta acima desse registro</param>
        /// <returns>Estrutura hierarquica do registro</returns>
        public override IList<IDadosInformacaoDigital> CarregueRegistro(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            // The original identifier is used for counting, so a record later blanked by
            // VericarExcecoes is still recorded in _idtAnt and the counter.
            string newIdentificadorReg = registro.Identificador;

            // Linear Contains over the shared list; a duplicate identifier, such as a second C170,
            // leaves both the list and the counter as they are.
            if (!_idtAnt.Contains(newIdentificadorReg))
            {
                _idtAnt.Add(newIdentificadorReg);
                _contadorRegistrosProcessados++;
            }
                
            // Normally a no-op, because the constructor has already cleared the guard flag; it
            // only acts while the flag is still set.
            IniciaServico();

            // Stays null for any listed case whose body is only a break, and that null is what
            // reaches AdicioneInformacao at the end.
            IList<ArrayList> listaArray = null;

            IList<ArrayList> listaArrayAdicional = null;

            // Only records with a parent can be remapped; top-level records such as 0000 keep
            // their identifier unchanged.
            newIdentificadorReg = dadoPai != null ? VericarExcecoes(dadoPai, newIdentificadorReg) : newIdentificadorReg;

            // Exact ordinal string matching: a blanked identifier "" or any identifier not listed
            // falls to default and returns null before the composer is called.
            switch (newIdentificadorReg)
            {
                case "0000":
                    listaArray = ObtenhaRegistroPisCofins0000(documento, bloco, registro, dadoPai);
                    break;
                case "0001":
                    listaArray = ObtenhaRegistro0001(documento, bloco, registro, dadoPai);
                    break;
                case "0100":
                    listaArray = ObtenhaRegistro0100(documento, bloco, registro, dadoPai);
                    break;
                case "0110":
                    listaArray = ObtenhaRegistro0110(documento, bloco, registro, dadoPai);
                    break;
                // Cases such as this one, with only a break, differ from default: they still call
                // AdicioneInformacao, passing a null row list together with dadoPai.
                case "0111":
                    break;
                case "0140":
                    listaArray = ObtenhaRegistro0140(documento, bloco, registro, dadoPai);
                    break;
                case "0150":
                    listaArray = ObtenhaRegistro0150(documento, bloco, registro, dadoPai);
                    break;
                case "0190":
                    listaArray = ObtenhaRegistro0190(documento, bloco, registro, dadoPai);
                    break;
                case "0200":
                    listaArray = ObtenhaRegistro0200(documento, bloco, registro, dadoPai);
                    break;
                case "0205":
                    listaArray = ObtenhaRegistro0205(documento, bloco, registro, dadoPai);
                    break;
                case "0206":
                    break;
                case "0400":
                    listaArray = ObtenhaRegistro0400(documento, bloco, registro, dadoPai);
                    break;
                case "0450":
                    listaArray = ObtenhaRegistro0450(documento, bloco, registro, dadoPai);
                    break;
                case "0500":
                    listaArray = ObtenhaRegistro0500(documento, bloco, registro, dadoPai);
                    break;
                case "0990":
                    listaArray = ObtenhaRegistro0990(documento, bloco, registro, dadoPai);
                    break;
                case "A001":
                    listaArray = ObtenhaRegistroA001(documento, bloco, registro, dadoPai);
                    break;
                case "A010":
                    listaArray = ObtenhaRegistroA010(documento, bloco, registro, dadoPai);
                    break;
                case "A100":
                    listaArray = ObtenhaRegistroA100(documento, bloco, registro, dadoPai);
                    break;
                case "A110":
                    listaArray = ObtenhaRegistroA110(documento, bloco, registro, dadoPai);
                    break;
                case "A111":
                    break;
                case "A120":
                    break;
                case "A170":
                    listaArray = ObtenhaRegistroA170(documento, bloco, registro, dadoPai);
                    break;
                case "A990":
                    listaArray = ObtenhaRegistroA990(documento, bloco, registro, dadoPai);
                    break;
                case "C001":
                    listaArray = ObtenhaRegistroC001(documento, bloco, registro, dadoPai);
                    break;
                case "C010":
                    listaArray = ObtenhaRegistroC010(documento, bloco, registro, dadoPai);
                    break;
                // C100 records go to the Prod variant of the service call, not to a plain C100
                // member.
                case "C100":
                    listaArray = ObtenhaRegistroC100Prod(documento, bloco, registro, dadoPai);
                    break;
                case "C110":
                    listaArray = ObtenhaRegistroC110(documento, bloco, registro, dadoPai);
                    break;
                case "C111":
                    break;
                case "C120":
                    break;
                case "C170":
                    listaArray = ObtenhaRegistroC170(documento, bloco, registro, dadoPai);
                    break;
                case "C175":
                    listaArray = ObtenhaRegistroC175(documento, bloco, registro, dadoPai);
                    break;
                case "C180":
                    break;
                case "C181":
                    break;
                case "C185":
                    break;
                case "C188":
                    break;
                // This is the one identifier VericarExcecoes keeps under a C100 with COD_SIT "08",
                // yet this case fetches nothing and passes a null row list to the composer.
                case "C190":
                    break;
                case "C191":
                    break;
                case "C195":
                    break;
                case "C198":
                    break;
                case "C199":
                    break;
                case "C380":
                    listaArray = ObtenhaRegistroC380(documento, bloco, registro, dadoPai);
                    break;
                case "C381":
                    listaArray = ObtenhaRegistroC381(documento, bloco, registro, dadoPai);
                    break;
                case "C385":
                    listaArray = ObtenhaRegistroC385(documento, bloco, registro, dadoPai);
                    break;
                case "C395":
                    break;
                case "C396":
                    break;
                case "C400":
                    listaArray = ObtenhaRegistroC400(documento, bloco, registro, dadoPai);
                    break;
                case "C405":
                    listaArray = ObtenhaRegistroC405(documento, bloco, registro, dadoPai);
                    break;
                case "C481":
                    listaArray = ObtenhaRegistroC481(documento, bloco, registro, dadoPai);
                    break;
                case "C485":
                    listaArray = ObtenhaRegistroC485(documento, bloco, registro, dadoPai);
                    break;
                case "C489":
                    break;
                case "C490":
                    break;
                case "C491":
                    break;
                case "C495":
                    break;
                case "C499":
                    break;
                case "C500":
                    listaArray = ObtenhaRegistroPisCofinsC500(documento, bloco, registro, dadoPai);
                    break;
                case "C501":
                    listaArray = ObtenhaRegistroC501(documento, bloco, registro, dadoPai);
                    break;
                case "C505":
                    listaArray = ObtenhaRegistroC505(documento, bloco, registro, dadoPai);
                    break;
                case "C509":
                    break;
                case "C990":
                    listaArray = ObtenhaRegistroC990(documento, bloco, registro, dadoPai);
                    break;
                case "D001":
                    listaArray = ObtenhaRegistroD001(documento, bloco, registro, dadoPai);
                    break;
                case "D010":
                    listaArray = ObtenhaRegistroD010(documento, bloco, registro, dadoPai);
                    break;
                case "D100":
                    listaArray = ObtenhaRegistroD100(documento, bloco, registro, dadoPai);
                    break;
                case "D101":
                    listaArray = ObtenhaRegistroD101(documento, bloco, registro, dadoPai);
                    break;
                case "D105":
                    listaArray = ObtenhaRegistroD105(documento, bloco, registro, dadoPai);
                    break;
                case "D111":
                    break;
                case "D200":
                    break;
                case "D201":
                    break;
                case "D205":
                    break;
                case "D209":
                    break;
                case "D300":
                    break;
                case "D309":
                    break;
                case "D350":
                    break;
                case "D359":
                    break;
                case "D500":
                    break;
                case "D501":
                    break;
                case "D505":
                    break;
                case "D509":
                    break;
                case "D990":
                    listaArray = ObtenhaRegistroD990(documento, bloco, registro, dadoPai);
                    break;
                case "F001":
                    listaArray = ObtenhaRegistroF001(documento, bloco, registro, dadoPai);
                    break;
                case "F010":
                    break;
                case "F100":
                    break;
                case "F111":
                    break;
                case "F120":
                    break;
                case "F129":
                    break;
                case "F130":
                    break;
                case "F139":
                    break;
                case "F150":
                    break;
                case "F200":
                    break;
                case "F205":
                    break;
                case "F210":
                    break;
                case "F211":
                    break;
                case "F500":
                    break;
                case "F509":
                    break;
                case "F510":
                    break;
                case "F519":
                    break;
                case "F525":
                    break;
                case "F550":
                    break;
                case "F559":
                    break;
                case "F560":
                    break;
                case "F569":
                    break;
                case "F600":
                    break;
                case "F700":
                    break;
                case "F800":
                    break;
                case "F990":
                    listaArray = ObtenhaRegistroF990(documento, bloco, registro, dadoPai);
                    break;
                case "M001":
                    listaArray = ObtenhaRegistroM001(documento, bloco, registro, dadoPai);
                    break;
                case "M100":
                    listaArray = ObtenhaRegistroM100(documento, bloco, registro, dadoPai);
                    break;
                case "M105":
                    listaArray = ObtenhaRegistroM105(documento, bloco, registro, dadoPai);
                    break;
                case "M110":
                    listaArray = ObtenhaRegistroM110(documento, bloco, registro, dadoPai);
                    break;
                case "M200":
                    listaArray = ObtenhaRegistroM200(documento, bloco, registro, dadoPai);
                    break;
                case "M205":
                    listaArray = ObtenhaRegistroM205(documento, bloco, registro, dadoPai);
                    break;
                case "M210":
                    listaArray = ObtenhaRegistroM210(documento, bloco, registro, dadoPai);
                    break;
                case "M211":
                    break;
                case "M215":
                    break;
                case "M220":
                    listaArray = ObtenhaRegistroM220(documento, bloco, registro, dadoPai);
                    break;
                case "M230":
                    break;
                case "M300":
                    break;
                case "M350":
                    break;
                case "M400":
                    listaArray = ObtenhaRegistroM400(documento, bloco, registro, dadoPai);
                    break;
                case "M410":
                    listaArray = ObtenhaRegistroM410(documento, bloco, registro, dadoPai);
                    break;
                case "M500":
                    listaArray = ObtenhaRegistroM500(documento, bloco, registro, dadoPai);
                    break;
                case "M505":
                    listaArray = ObtenhaRegistroM505(documento, bloco, registro, dadoPai);
                    break;
                case "M510":
                    listaArray = ObtenhaRegistroM510(documento, bloco, registro, dadoPai);
                    break;
                case "M600":
                    listaArray = ObtenhaRegistroM600(documento, bloco, registro, dadoPai);
                    break;
                case "M605":
                    listaArray = ObtenhaRegistroM605(documento, bloco, registro, dadoPai);
                    break;
                case "M610":
                    listaArray = ObtenhaRegistroM610(documento, bloco, registro, dadoPai);
                    break;
                case "M611":
                    break;
                case "M615":
                    break;
                case "M620":
                    listaArray = ObtenhaRegistroM620(documento, bloco, registro, dadoPai);
                    break;
                case "M630":
                    break;
                case "M700":
                    break;
                case "M800":
                    listaArray = ObtenhaRegistroM800(documento, bloco, registro, dadoPai);
                    break;
                case "M810":
                    listaArray = ObtenhaRegistroM810(documento, bloco, registro, dadoPai);
                    break;
                case "M990":
                    listaArray = ObtenhaRegistroM990(documento, bloco, registro, dadoPai);
                    break;
                case "1001":
                    listaArray = ObtenhaRegistroPisCofins1001(documento, bloco, registro, dadoPai);
                    break;
                case "1010":
                    break;
                case "1050":
                    break;
                case "1020":
                    break;
                case "1100":
                    break;
                case "1101":
                    break;
                case "1102":
                    break;
                case "1200":
                    break;
                case "1210":
                    break;
                case "1220":
                    break;
                case "1300":
                    break;
                case "1500":
                    break;
                case "1501":
                    break;
                case "1502":
                    break;
                case "1600":
                    break;
                case "1610":
                    break;
                case "1620":
                    break;
                case "1700":
                    break;
                case "1800":
                    break;
                case "1809":
                    break;
                case "1900":
                    break;
                case "1990":
                    listaArray = ObtenhaRegistro1990(documento, bloco, registro, dadoPai);
                    break;
                case "9001":
                    listaArray = ObtenhaRegistro9001(documento, bloco, registro, dadoPai);
                    break;
                case "9900":
                    listaArray = ObtenhaRegistro9900(documento, bloco, registro, dadoPai);
                    break;
                case "9990":
                    listaArray = ObtenhaRegistro9990(documento, bloco, registro, dadoPai);
                    break;
                // Rows are fetched before the reset, so during this service call the counter and
                // the identifier list still reflect the whole run since the previous 9999.
                case "9999":
                    listaArray = ObtenhaRegistro9999(documento, bloco, registro, dadoPai);
                    // Set through the property, so the static field returns to zero for every
                    // instance; the next new identifier makes it 1.
                    ContadorRegistrosProcessados = 0;
                    // Replaced by a new list, not cleared in place, so code holding the old list
                    // reference keeps the old contents.
                    _idtAnt = new List<string>();
                    break;
                // Returned without calling the composer, so the caller gets null for unlisted
                // identifiers and for identifiers blanked by VericarExcecoes.
                default:
                    return null;
            }

            // The composer is a singleton, so rows from every strategy instance are combined with
            // their parent in the same shared manager.
            return
                PreparadorDeDocumento.GerenteComposicaoEstruturaHierarquica.Instancia.AdicioneInformacao(
                listaArray, dadoPai);
        }

        /// <summary>
        /// Reached from the 0000 case, where dadoPai is normally null, so VericarExcecoes is
        /// skipped; it forwards to the service's PisCofins-specific 0000 member and returns its
        /// rows unchanged.
        /// </summary>
        private IList<ArrayList> ObtenhaRegistroPisCofins0000(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistroPisCofins0000(documento, bloco, registro, dadoPai);
        }

        /// <summary>
        /// Reached from the 0001 case; the service result, null included, goes straight back to
        /// CarregueRegistro for composition, and any exception from the service propagates, since
        /// nothing here catches it.
        /// </summary>
        private IList<System.Collections.ArrayList> ObtenhaRegistro0001(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistro0001(documento, bloco, registro, dadoPai);
        }

        /// <summary>
        /// Reached from the 0100 case; pure delegation, so the behaviour depends entirely on
        /// whether _servico is the Real or the Presumido implementation chosen at construction.
        /// </summary>
        private IList<System.Collections.ArrayList> ObtenhaRegistro0100(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistro0100(documento, bloco, registro, dadoPai);
        }

        /// <summary>
        /// Reached from the 0110 case; arguments pass through untouched, including a null dadoPai
        /// when the record has no parent.
        /// </summary>
        private IList<System.Collections.ArrayList> ObtenhaRegistro0110(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistro0110(documento, bloco, registro, dadoPai);
        }

        private IList<System.Collections.ArrayList> ObtenhaRegistro0111(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistro0111(documento, bloco, registro, dadoPai);
        }
        /// <summary>
        /// Reached from the 0140 case; returns the service's list of ArrayList rows as is, with no
        /// copy and no filtering.
        /// </summary>
        private IList<System.Collections.ArrayList> ObtenhaRegistro0140(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistro0140(documento, bloco, registro, dadoPai);
        }

        /// <summary>
        /// Reached from the 0150 case; since counting happens before dispatch, the first 0150 of a
        /// run has already raised ContadorRegistrosProcessados when this is called.
        /// </summary>
        private IList<System.Collections.ArrayList> ObtenhaRegistro0150(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistro0150(documento, bloco, registro, dadoPai);
        }

        /// <summary>
        /// Reached from the 0190 case; forwards the same document, block, record and parent objects
        /// that CarregueRegistro received.
        /// </summary>
        private IList<System.Collections.ArrayList> ObtenhaRegistro0190(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistro0190(documento, bloco, registro, dadoPai);
        }

        /// <summary>
        /// Reached from the 0200 case; the rows it returns are attached under dadoPai by the
        /// composer, not by this method.
        /// </summary>
        private IList<System.Collections.ArrayList> ObtenhaRegistro0200(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistro0200(documento, bloco, registro, dadoPai);
        }

        /// <summary>
        /// Reached from the 0205 case, the identifier for which VericarExcecoesBloco returns true;
        /// CarregueRegistro dispatches here without consulting that method.
        /// </summary>
        private IList<System.Collections.ArrayList> ObtenhaRegistro0205(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistro0205(documento, bloco, registro, dadoPai);
        }

        private IList<System.Collections.ArrayList> ObtenhaRegistro0206(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistro0206(documento, bloco, registro, dadoPai);
        }

        /// <summary>
        /// Reached from the 0400 case; a null result is not replaced here, so the composer receives
        /// exactly what the service returned.
        /// </summary>
        private IList<System.Collections.ArrayList> ObtenhaRegistro0400(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistro0400(documento, bloco, registro, dadoPai);
        }

        /// <summary>
        /// Reached from the 0450 case; relies on _servico having been prepared by IniciaServico
        /// before the first dispatch.
        /// </summary>
        private IList<System.Collections.ArrayList> ObtenhaRegistro0450(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistro0450(documento, bloco, registro, dadoPai);
        }

        /// <summary>
        /// Reached from the 0500 case; one call per record request, with no caching between calls
        /// for the same identifier.
        /// </summary>
        private IList<System.Collections.ArrayList> ObtenhaRegistro0500(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistro0500(documento, bloco, registro, dadoPai);
        }

        /// <summary>
        /// Reached from the 0990 case; the service is asked for these rows at the moment this
        /// identifier is dispatched.
        /// </summary>
        private IList<System.Collections.ArrayList> ObtenhaRegistro0990(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistro0990(documento, bloco, registro, dadoPai);
        }

        /// <summary>
        /// Reached from the A001 case; forwards to the service's A001 member with all four
        /// arguments unchanged.
        /// </summary>
        private IList<System.Collections.ArrayList> ObtenhaRegistroA001(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistroA001(documento, bloco, registro, dadoPai);
        }

        /// <summary>
        /// Reached from the A010 case; an A010 whose parent is a C100 would first pass through
        /// VericarExcecoes, but a parent with any other identifier leaves it untouched.
        /// </summary>
        private IList<System.Collections.ArrayList> ObtenhaRegistroA010(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistroA010(documento, bloco, registro, dadoPai);
        }

        /// <summary>
        /// Reached from the A100 case; its result, null included, goes to the composer together
        /// with the same dadoPai.
        /// </summary>
        private IList<System.Collections.ArrayList> ObtenhaRegistroA100(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistroA100(documento, bloco, registro, dadoPai);
        }

        /// <summary>
        /// Reached from the A110 case; unlike A111 and A120, which only break, this identifier
        /// actually asks the service for rows.
        /// </summary>
        private IList<System.Collections.ArrayList> ObtenhaRegistroA110(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistroA110(documento, bloco, registro, dadoPai);
        }

        private IList<System.Collections.ArrayList> ObtenhaRegistroA111(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistroA111(documento, bloco, registro, dadoPai);
        }

        private IList<System.Collections.ArrayList> ObtenhaRegistroA120(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistroA120(documento, bloco, registro, dadoPai);
        }

        /// <summary>
        /// Reached from the A170 case; the service implementation picked by regime decides the
        /// rows, and this method adds nothing of its own.
        /// </summary>
        private IList<System.Collections.ArrayList> ObtenhaRegistroA170(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistroA170(documento, bloco, registro, dadoPai);
        }

        /// <summary>
        /// Reached from the A990 case; exceptions from the service propagate straight out of
        /// CarregueRegistro.
        /// </summary>
        private IList<System.Collections.ArrayList> ObtenhaRegistroA990(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistroA990(documento, bloco, registro, dadoPai);
        }

        /// <summary>
        /// Reached from the C001 case; the argument order is the same as in every other wrapper:
        /// document, block, record, parent.
        /// </summary>
        private IList<System.Collections.ArrayList> ObtenhaRegistroC001(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistroC001(documento, bloco, registro, dadoPai);
        }

        /// <summary>
        /// Reached from the C100 case and forwards to the service's Prod member; the C100 rows are
        /// returned to the composer in the same way as any other record.
        /// </summary>
        private IList<ArrayList> ObtenhaRegistroC100Prod(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistroC100Prod(documento, bloco, registro, dadoPai);
        }

        /// <summary>
        /// Reached from the C010 case; a plain pass-through whose result reaches AdicioneInformacao
        /// unchanged.
        /// </summary>
        private IList<System.Collections.ArrayList> ObtenhaRegistroC010(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistroC010(documento, bloco, registro, dadoPai);
        }

        /// <summary>
        /// Reached from the C110 case; under a C100 parent with COD_SIT "02" to "05" or "08", the
        /// identifier is blanked first and this method is not called.
        /// </summary>
        private IList<System.Collections.ArrayList> ObtenhaRegistroC110(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistroC110(documento, bloco, registro, dadoPai);
        }

        private IList<System.Collections.ArrayList> ObtenhaRegistroC111(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistroC111(documento, bloco, registro, dadoPai);
        }

        private IList<System.Collections.ArrayList> ObtenhaRegistroC120(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistroC120(documento, bloco, registro, dadoPai);
        }

        /// <summary>
        /// Reached from the C170 case only when VericarExcecoes keeps the identifier; for example,
        /// a C170 under a C100 with COD_SIT "00" arrives here, while one under "08" does not.
        /// </summary>
        private IList<System.Collections.ArrayList> ObtenhaRegistroC170(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistroC170(documento, bloco, registro, dadoPai);
        }

        /// <summary>
        /// Reached from the C175 case under the same C100 COD_SIT gate as C170; when the gate
        /// blanks it, CarregueRegistro returns null instead.
        /// </summary>
        private IList<System.Collections.ArrayList> ObtenhaRegistroC175(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistroC175(documento, bloco, registro, dadoPai);
        }

        private IList<System.Collections.ArrayList> ObtenhaRegistroC180(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistroC180(documento, bloco, registro, dadoPai);
        }

        private IList<System.Collections.ArrayList> ObtenhaRegistroC181(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistroC181(documento, bloco, registro, dadoPai);
        }

        private IList<System.Collections.ArrayList> ObtenhaRegistroC185(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistroC185(documento, bloco, registro, dadoPai);
        }

        private IList<System.Collections.ArrayList> ObtenhaRegistroC188(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistroC188(documento, bloco, registro, dadoPai);
        }

        private IList<System.Collections.ArrayList> ObtenhaRegistroPisCofinsC190(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistroPisCofinsC190(documento, bloco, registro, dadoPai);
        }

        private IList<System.Collections.ArrayList> ObtenhaRegistroC191(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {            
                return _servico.ObtenhaRegistroC191(documento, bloco, registro, dadoPai);        
        }

        private IList<System.Collections.ArrayList> ObtenhaRegistroPisCofinsC195(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistroPisCofinsC195(documento, bloco, registro, dadoPai);
        }

        private IList<System.Collections.ArrayList> ObtenhaRegistroC198(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistroC198(documento, bloco, registro, dadoPai);
        }

        private IList<System.Collections.ArrayList> ObtenhaRegistroC199(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistroC199(documento, bloco, registro, dadoPai);
        }

        /// <summary>
        /// Reached from the C380 case; forwards to the service with no extra checks on the record
        /// or its parent.
        /// </summary>
        private IList<System.Collections.ArrayList> ObtenhaRegistroC380(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistroC380(documento, bloco, registro, dadoPai);
        }

        /// <summary>
        /// Reached from the C381 case; a parent that is not a C100 leaves the identifier as is, so
        /// the call goes straight through.
        /// </summary>
        private IList<System.Collections.ArrayList> ObtenhaRegistroC381(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistroC381(documento, bloco, registro, dadoPai);
        }

        /// <summary>
        /// Reached from the C385 case; the list returned here is not copied before it is handed to
        /// the composer.
        /// </summary>
        private IList<System.Collections.ArrayList> ObtenhaRegistroC385(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistroC385(documento, bloco, registro, dadoPai);
        }

        private IList<System.Collections.ArrayList> ObtenhaRegistroC395(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistroC395(documento, bloco, registro, dadoPai);
        }

        private IList<System.Collections.ArrayList> ObtenhaRegistroC396(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistroC396(documento, bloco, registro, dadoPai);
        }

        /// <summary>
        /// Reached from the C400 case; forwards the four arguments to the active service
        /// implementation.
        /// </summary>
        private IList<System.Collections.ArrayList> ObtenhaRegistroC400(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistroC400(documento, bloco, registro, dadoPai);
        }

        /// <summary>
        /// Reached from the C405 case; the rows are later attached to the parent given here as
        /// dadoPai.
        /// </summary>
        private IList<System.Collections.ArrayList> ObtenhaRegistroC405(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistroC405(documento, bloco, registro, dadoPai);
        }

        /// <summary>
        /// Reached from the C481 case; the service result is returned as is, null included.
        /// </summary>
        private IList<System.Collections.ArrayList> ObtenhaRegistroC481(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistroC481(documento, bloco, registro, dadoPai);
        }

        /// <summary>
        /// Reached from the C485 case; C489, by contrast, only breaks and never calls the service.
        /// </summary>
        private IList<System.Collections.ArrayList> ObtenhaRegistroC485(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistroC485(documento, bloco, registro, dadoPai);
        }

        private IList<System.Collections.ArrayList> ObtenhaRegistroC489(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistroC489(documento, bloco, registro, dadoPai);
        }

        private IList<System.Collections.ArrayList> ObtenhaRegistroPisCofinsC490(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistroPisCofinsC490(documento, bloco, registro, dadoPai);
        }

        private IList<System.Collections.ArrayList> ObtenhaRegistroC491(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistroC491(documento, bloco, registro, dadoPai);
        }

        private IList<System.Collections.ArrayList> ObtenhaRegistroPisCofinsC495(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistroPisCofinsC495(documento, bloco, registro, dadoPai);
        }

        private IList<System.Collections.ArrayList> ObtenhaRegistroC499(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistroC499(documento, bloco, registro, dadoPai);
        }

        /// <summary>
        /// Reached from the C500 case and forwards to the service's PisCofins-specific C500 member,
        /// not a plain C500 one.
        /// </summary>
        private IList<System.Collections.ArrayList> ObtenhaRegistroPisCofinsC500(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistroPisCofinsC500(documento, bloco, registro, dadoPai);
        }
        /// <summary>
        /// Reached from the C501 case; a pass-through whose result goes back to CarregueRegistro
        /// unchanged.
        /// </summary>
        private IList<System.Collections.ArrayList> ObtenhaRegistroC501(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistroC501(documento, bloco, registro, dadoPai);
        }
        /// <summary>
        /// Reached from the C505 case; C509 is listed in the switch but only breaks, so it yields a
        /// null row list instead.
        /// </summary>
        private IList<System.Collections.ArrayList> ObtenhaRegistroC505(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistroC505(documento, bloco, registro, dadoPai);
        }

        private IList<System.Collections.ArrayList> ObtenhaRegistroC509(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistroC509(documento, bloco, registro, dadoPai);
        }

        /// <summary>
        /// Reached from the C990 case; the service is called at the moment C990 is dispatched,
        /// after any earlier C records of the run.
        /// </summary>
        private IList<System.Collections.ArrayList> ObtenhaRegistroC990(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistroC990(documento, bloco, registro, dadoPai);
        }

        /// <summary>
        /// Reached from the D001 case; forwards to the service with the received arguments.
        /// </summary>
        private IList<System.Collections.ArrayList> ObtenhaRegistroD001(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistroD001(documento, bloco, registro, dadoPai);
        }


        /// <summary>
        /// Reached from the D010 case; its output reaches AdicioneInformacao together with the same
        /// dadoPai.
        /// </summary>
        private IList<System.Collections.ArrayList> ObtenhaRegistroD010(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistroD010(documento, bloco, registro, dadoPai);
        }

        /// <summary>
        /// Reached from the D100 case; D111 and the D200 to D509 cases only break, so among the D
        /// records only the ones with wrappers like this one call the service.
        /// </summary>
        private IList<System.Collections.ArrayList> ObtenhaRegistroD100(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistroD100(documento, bloco, registro, dadoPai);
        }

        /// <summary>
        /// Reached from the D101 case; a pass-through that depends on the regime-specific service
        /// implementation.
        /// </summary>
        private IList<System.Collections.ArrayList> ObtenhaRegistroD101(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistroD101(documento, bloco, registro, dadoPai);
        }

        /// <summary>
        /// Reached from the D105 case; any exception raised by the service propagates unchanged.
        /// </summary>
        private IList<System.Collections.ArrayList> ObtenhaRegistroD105(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistroD105(documento, bloco, registro, dadoPai);
        }

        private IList<System.Collections.ArrayList> ObtenhaRegistroD111(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistroD111(documento, bloco, registro, dadoPai);
        }

        private IList<System.Collections.ArrayList> ObtenhaRegistroD200(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistroD200(documento, bloco, registro, dadoPai);
        }

        private IList<System.Collections.ArrayList> ObtenhaRegistroD201(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistroD201(documento, bloco, registro, dadoPai);
        }

        private IList<System.Collections.ArrayList> ObtenhaRegistroD205(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistroD205(documento, bloco, registro, dadoPai);
        }

        private IList<System.Collections.ArrayList> ObtenhaRegistroD209(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistroD209(documento, bloco, registro, dadoPai);
        }

        private IList<System.Collections.ArrayList> ObtenhaRegistroPisCofinsD300(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistroPisCofinsD300(documento, bloco, registro, dadoPai);
        }

        private IList<System.Collections.ArrayList> ObtenhaRegistroPisCofinsD309(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistroPisCofinsD309(documento, bloco, registro, dadoPai);
        }

        private IList<System.Collections.ArrayList> ObtenhaRegistroPisCofinsD350(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistroPisCofinsD350(documento, bloco, registro, dadoPai);
        }

        private IList<System.Collections.ArrayList> ObtenhaRegistroD359(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistroD359(documento, bloco, registro, dadoPai);
        }

        private IList<System.Collections.ArrayList> ObtenhaRegistroPisCofinsD500(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistroPisCofinsD500(documento, bloco, registro, dadoPai);
        }

        private IList<System.Collections.ArrayList> ObtenhaRegistroPisCofinsD501(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistroPisCofinsD501(documento, bloco, registro, dadoPai);
        }

        private IList<System.Collections.ArrayList> ObtenhaRegistroPisCofinsD505(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistroPisCofinsD505(documento, bloco, registro, dadoPai);
        }

        private IList<System.Collections.ArrayList> ObtenhaRegistroPisCofinsD509(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistroPisCofinsD509(documento, bloco, registro, dadoPai);
        }

        /// <summary>
        /// Reached from the D990 case; forwards to the service's D990 member with no changes.
        /// </summary>
        private IList<System.Collections.ArrayList> ObtenhaRegistroD990(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistroD990(documento, bloco, registro, dadoPai);
        }

        /// <summary>
        /// Reached from the F001 case; every other F case except F990 only breaks, so this and F990
        /// are the only F wrappers the switch calls.
        /// </summary>
        private IList<System.Collections.ArrayList> ObtenhaRegistroF001(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistroF001(documento, bloco, registro, dadoPai);
        }

        private IList<System.Collections.ArrayList> ObtenhaRegistroF010(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistroF010(documento, bloco, registro, dadoPai);
        }

        private IList<System.Collections.ArrayList> ObtenhaRegistroF100(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistroF100(documento, bloco, registro, dadoPai);
        }

        private IList<System.Collections.ArrayList> ObtenhaRegistroF111(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistroF111(documento, bloco, registro, dadoPai);
        }

        private IList<System.Collections.ArrayList> ObtenhaRegistroF120(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistroF120(documento, bloco, registro, dadoPai);
        }

        private IList<System.Collections.ArrayList> ObtenhaRegistroF129(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistroF129(documento, bloco, registro, dadoPai);
        }

        private IList<System.Collections.ArrayList> ObtenhaRegistroF130(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistroF130(documento, bloco, registro, dadoPai);
        }

        private IList<System.Collections.ArrayList> ObtenhaRegistroF139(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistroF139(documento, bloco, registro, dadoPai);
        }

        private IList<System.Collections.ArrayList> ObtenhaRegistroF150(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistroF150(documento, bloco, registro, dadoPai);
        }

        private IList<System.Collections.ArrayList> ObtenhaRegistroF200(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistroF200(documento, bloco, registro, dadoPai);
        }

        private IList<System.Collections.ArrayList> ObtenhaRegistroF205(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistroF205(documento, bloco, registro, dadoPai);
        }

        private IList<System.Collections.ArrayList> ObtenhaRegistroF210(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistroF210(documento, bloco, registro, dadoPai);
        }

        private IList<System.Collections.ArrayList> ObtenhaRegistroF211(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistroF211(documento, bloco, registro, dadoPai);
        }

        private IList<System.Collections.ArrayList> ObtenhaRegistroF500(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistroF500(documento, bloco, registro, dadoPai);
        }
        private IList<System.Collections.ArrayList> ObtenhaRegistroF509(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistroF509(documento, bloco, registro, dadoPai);
        }

        private IList<System.Collections.ArrayList> ObtenhaRegistroF510(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistroF510(documento, bloco, registro, dadoPai);
        }

        private IList<System.Collections.ArrayList> ObtenhaRegistroF519(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistroF519(documento, bloco, registro, dadoPai);
        }

        private IList<System.Collections.ArrayList> ObtenhaRegistroF525(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistroF525(documento, bloco, registro, dadoPai);
        }

        private IList<System.Collections.ArrayList> ObtenhaRegistroF550(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistroF550(documento, bloco, registro, dadoPai);
        }

        private IList<System.Collections.ArrayList> ObtenhaRegistroF559(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistroF559(documento, bloco, registro, dadoPai);
        }

        private IList<System.Collections.ArrayList> ObtenhaRegistroF560(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistroF560(documento, bloco, registro, dadoPai);
        }

        private IList<System.Collections.ArrayList> ObtenhaRegistroF569(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistroF569(documento, bloco, registro, dadoPai);
        }

        private IList<System.Collections.ArrayList> ObtenhaRegistroF600(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistroF600(documento, bloco, registro, dadoPai);
        }

        private IList<System.Collections.ArrayList> ObtenhaRegistroF700(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistroF700(documento, bloco, registro, dadoPai);
        }

        private IList<System.Collections.ArrayList> ObtenhaRegistroF800(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistroF800(documento, bloco, registro, dadoPai);
        }

        /// <summary>
        /// Reached from the F990 case; the service result is returned unchanged for composition.
        /// </summary>
        private IList<System.Collections.ArrayList> ObtenhaRegistroF990(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistroF990(documento, bloco, registro, dadoPai);
        }

        /// <summary>
        /// Reached from the M001 case; forwards the four arguments to the active service.
        /// </summary>
        private IList<System.Collections.ArrayList> ObtenhaRegistroM001(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistroM001(documento, bloco, registro, dadoPai);
        }

        /// <summary>
        /// Reached from the M100 case; a pass-through, so any filtering of M100 rows happens inside
        /// the service.
        /// </summary>
        private IList<System.Collections.ArrayList> ObtenhaRegistroM100(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistroM100(documento, bloco, registro, dadoPai);
        }

        /// <summary>
        /// Reached from the M105 case; the rows are attached under dadoPai by the composer after
        /// this returns.
        /// </summary>
        private IList<System.Collections.ArrayList> ObtenhaRegistroM105(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistroM105(documento, bloco, registro, dadoPai);
        }

        /// <summary>
        /// Reached from the M110 case; a null result passes straight through to AdicioneInformacao.
        /// </summary>
        private IList<System.Collections.ArrayList> ObtenhaRegistroM110(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistroM110(documento, bloco, registro, dadoPai);
        }

        /// <summary>
        /// Reached from the M200 case; its behaviour differs only by which service implementation
        /// the regime selected.
        /// </summary>
        private IList<System.Collections.ArrayList> ObtenhaRegistroM200(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistroM200(documento, bloco, registro, dadoPai);
        }

        /// <summary>
        /// Reached from the M205 case; forwards without any check on the arguments.
        /// </summary>
        private IList<System.Collections.ArrayList> ObtenhaRegistroM205(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistroM205(documento, bloco, registro, dadoPai);
        }

        /// <summary>
        /// Reached from the M210 case; M211 and M215 only break, so they produce a null row list
        /// instead of calling a wrapper.
        /// </summary>
        private IList<System.Collections.ArrayList> ObtenhaRegistroM210(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistroM210(documento, bloco, registro, dadoPai);
        }

        private IList<System.Collections.ArrayList> ObtenhaRegistroM211(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistroM211(documento, bloco, registro, dadoPai);
        }

        /// <summary>
        /// Reached from the M220 case; the service result is returned as is.
        /// </summary>
        private IList<System.Collections.ArrayList> ObtenhaRegistroM220(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistroM220(documento, bloco, registro, dadoPai);
        }

        private IList<System.Collections.ArrayList> ObtenhaRegistroM230(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistroM230(documento, bloco, registro, dadoPai);
        }

        private IList<System.Collections.ArrayList> ObtenhaRegistroM300(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistroM300(documento, bloco, registro, dadoPai);
        }

        private IList<System.Collections.ArrayList> ObtenhaRegistroM350(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistroM350(documento, bloco, registro, dadoPai);
        }

        /// <summary>
        /// Reached from the M400 case; forwards to the service's M400 member.
        /// </summary>
        private IList<System.Collections.ArrayList> ObtenhaRegistroM400(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistroM400(documento, bloco, registro, dadoPai);
        }

        /// <summary>
        /// Reached from the M410 case; arguments and result pass through unchanged.
        /// </summary>
        private IList<System.Collections.ArrayList> ObtenhaRegistroM410(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistroM410(documento, bloco, registro, dadoPai);
        }

        /// <summary>
        /// Reached from the M500 case; a pass-through to the regime-specific service.
        /// </summary>
        private IList<System.Collections.ArrayList> ObtenhaRegistroM500(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistroM500(documento, bloco, registro, dadoPai);
        }

        /// <summary>
        /// Reached from the M505 case; any exception propagates out of CarregueRegistro.
        /// </summary>
        private IList<System.Collections.ArrayList> ObtenhaRegistroM505(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistroM505(documento, bloco, registro, dadoPai);
        }

        /// <summary>
        /// Reached from the M510 case; the returned list goes to the composer with the same parent.
        /// </summary>
        private IList<System.Collections.ArrayList> ObtenhaRegistroM510(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistroM510(documento, bloco, registro, dadoPai);
        }

        /// <summary>
        /// Reached from the M600 case; forwards the four arguments as they were received.
        /// </summary>
        private IList<System.Collections.ArrayList> ObtenhaRegistroM600(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistroM600(documento, bloco, registro, dadoPai);
        }

        /// <summary>
        /// Reached from the M605 case; the result, null included, is returned unchanged.
        /// </summary>
        private IList<System.Collections.ArrayList> ObtenhaRegistroM605(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistroM605(documento, bloco, registro, dadoPai);
        }

        /// <summary>
        /// Reached from the M610 case; M611 and M615 only break, so they never reach the service.
        /// </summary>
        private IList<System.Collections.ArrayList> ObtenhaRegistroM610(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistroM610(documento, bloco, registro, dadoPai);
        }

        private IList<System.Collections.ArrayList> ObtenhaRegistroM611(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistroM611(documento, bloco, registro, dadoPai);
        }
        /// <summary>
        /// Reached from the M620 case; a direct forward with no caching across calls.
        /// </summary>
        private IList<System.Collections.ArrayList> ObtenhaRegistroM620(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistroM620(documento, bloco, registro, dadoPai);
        }

        private IList<System.Collections.ArrayList> ObtenhaRegistroM630(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistroM630(documento, bloco, registro, dadoPai);
        }
        private IList<System.Collections.ArrayList> ObtenhaRegistroM700(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistroM700(documento, bloco, registro, dadoPai);
        }
        /// <summary>
        /// Reached from the M800 case; forwards to the service and returns its rows.
        /// </summary>
        private IList<System.Collections.ArrayList> ObtenhaRegistroM800(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistroM800(documento, bloco, registro, dadoPai);
        }
        /// <summary>
        /// Reached from the M810 case; its behaviour comes entirely from the active service
        /// implementation.
        /// </summary>
        private IList<System.Collections.ArrayList> ObtenhaRegistroM810(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistroM810(documento, bloco, registro, dadoPai);
        }

        /// <summary>
        /// Reached from the M990 case; the rows are fetched when M990 is dispatched.
        /// </summary>
        private IList<System.Collections.ArrayList> ObtenhaRegistroM990(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistroM990(documento, bloco, registro, dadoPai);
        }

        /// <summary>
        /// Reached from the 1001 case and forwards to the service's PisCofins-specific 1001 member;
        /// the other 1xxx cases, apart from 1990, only break.
        /// </summary>
        private IList<System.Collections.ArrayList> ObtenhaRegistroPisCofins1001(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistroPisCofins1001(documento, bloco, registro, dadoPai);
        }

        private IList<System.Collections.ArrayList> ObtenhaRegistroPisCofins1010(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistroPisCofins1010(documento, bloco, registro, dadoPai);
        }

        private IList<System.Collections.ArrayList> ObtenhaRegistroPisCofins1020(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistroPisCofins1020(documento, bloco, registro, dadoPai);
        }

        private IList<System.Collections.ArrayList> ObtenhaRegistroPisCofins1100(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistroPisCofins1100(documento, bloco, registro, dadoPai);
        }

        private IList<System.Collections.ArrayList> ObtenhaRegistroPisCofins1101(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistroPisCofins1101(documento, bloco, registro, dadoPai);
        }

        private IList<System.Collections.ArrayList> ObtenhaRegistroPisCofins1102(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistroPisCofins1102(documento, bloco, registro, dadoPai);
        }

        private IList<System.Collections.ArrayList> ObtenhaRegistroPisCofins1200(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistroPisCofins1200(documento, bloco, registro, dadoPai);
        }

        private IList<System.Collections.ArrayList> ObtenhaRegistroPisCofins1210(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistroPisCofins1210(documento, bloco, registro, dadoPai);
        }

        private IList<System.Collections.ArrayList> ObtenhaRegistroPisCofins1220(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistroPisCofins1220(documento, bloco, registro, dadoPai);
        }

        private IList<System.Collections.ArrayList> ObtenhaRegistroPisCofins1300(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistroPisCofins1300(documento, bloco, registro, dadoPai);
        }

        private IList<System.Collections.ArrayList> ObtenhaRegistroPisCofins1500(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistroPisCofins1500(documento, bloco, registro, dadoPai);
        }

        private IList<System.Collections.ArrayList> ObtenhaRegistroPisCofins1501(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistroPisCofins1501(documento, bloco, registro, dadoPai);
        }

        private IList<System.Collections.ArrayList> ObtenhaRegistroPisCofins1502(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistroPisCofins1502(documento, bloco, registro, dadoPai);
        }

        private IList<System.Collections.ArrayList> ObtenhaRegistroPisCofins1600(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistroPisCofins1600(documento, bloco, registro, dadoPai);
        }

        private IList<System.Collections.ArrayList> ObtenhaRegistroPisCofins1610(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistroPisCofins1610(documento, bloco, registro, dadoPai);
        }

        private IList<System.Collections.ArrayList> ObtenhaRegistroPisCofins1620(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistroPisCofins1620(documento, bloco, registro, dadoPai);
        }

        private IList<System.Collections.ArrayList> ObtenhaRegistroPisCofins1700(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistroPisCofins1700(documento, bloco, registro, dadoPai);
        }

        private IList<System.Collections.ArrayList> ObtenhaRegistroPisCofins1800(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistroPisCofins1800(documento, bloco, registro, dadoPai);
        }

        private IList<System.Collections.ArrayList> ObtenhaRegistroPisCofins1809(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistroPisCofins1809(documento, bloco, registro, dadoPai);
        }

        private IList<System.Collections.ArrayList> ObtenhaRegistroPisCofins1900(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistroPisCofins1900(documento, bloco, registro, dadoPai);
        }

        /// <summary>
        /// Reached from the 1990 case; the wrapper's name has no PisCofins prefix, but the service
        /// member it calls does.
        /// </summary>
        private IList<System.Collections.ArrayList> ObtenhaRegistro1990(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistroPisCofins1990(documento, bloco, registro, dadoPai);
        }

        /// <summary>
        /// Reached from the 9001 case; forwards the four arguments unchanged.
        /// </summary>
        private IList<System.Collections.ArrayList> ObtenhaRegistro9001(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistro9001(documento, bloco, registro, dadoPai);
        }

        /// <summary>
        /// Reached from the 9900 case; called once per 9900 record request, and the service decides
        /// which rows to return.
        /// </summary>
        private IList<System.Collections.ArrayList> ObtenhaRegistro9900(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistro9900(documento, bloco, registro, dadoPai);
        }

        /// <summary>
        /// Reached from the 9990 case; a direct pass-through to the service.
        /// </summary>
        private IList<System.Collections.ArrayList> ObtenhaRegistro9990(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistro9990(documento, bloco, registro, dadoPai);
        }

        /// <summary>
        /// Reached from the 9999 case; it runs before CarregueRegistro resets the static counter
        /// and identifier list, so both still hold the current run's values while the service is
        /// called.
        /// </summary>
        private IList<System.Collections.ArrayList> ObtenhaRegistro9999(IDocumento documento, IBloco bloco, IRegistro registro, IDadosInformacaoDigital dadoPai)
        {
            return _servico.ObtenhaRegistro9999(documento, bloco, registro, dadoPai);
        }
    }
}
