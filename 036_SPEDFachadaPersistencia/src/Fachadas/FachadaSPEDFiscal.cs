/*
 * Front end for the ICMS fiscal document: it resolves the layout path from the application
 * context, has the document loader assemble the document, then fills it and reports progress from
 * static counters of the ICMS data strategy. CarregarLayout must precede PopularDados, since
 * filling walks the blocks the layout produced.
 */
using SPED.PrototipoCriador.Interfaces.Fachada;
using BRIREVAN.Ajudantes.PreparadorDeDocumento;
using static BRIREVAN.Ajudantes.PreparadorDeDocumento.MotorCargaDeDocumento;
using BRIREVAN.InterfacesNegocio;
using SPED.FachadaPersistencia.Fachadas.Ajudante;
using SPED.PrototipoCriador.Uteis.Enumeradores;
using BRIREVAN.Uteis;
using JalteTia.Persistencia.ConexaoBancoDados;
using JalteTia.Integracao.Contexto;
using SPED.PrototipoCriador.Interfaces.Formatadores;
using JalteTia.Persistencia.Entidades;
using BRIREVAN.Fabricas;
using JalteTia.Distribuicao;
using BRIREVAN.Enumeradores;
using SPED.FachadaPersistencia.Fachadas.Estrategias;
using BRIREVAN.Ajudantes.Estrategias;
using JalteTia.Anotadores.Criacao;

namespace SPED.FachadaPersistencia.Fachadas
{
    [InterfaceReferencia(typeof(IFachadaSPEDFiscal))]
    public class FachadaSPEDFiscal : IFachadaSPEDFiscal
    {
        public void CarregarLayout(string layout, IDocumento documento)
        {
            GerenteContexto.Instancia.ContextualizeModulo(this.GetType());
            ContextoAplicacao contexto = GerenteContexto.Instancia.ObtenhaContextoAplicacao();
            // The value "layouts" is passed as the default; the layout name is appended with no
            // separator, e.g. "C:\L\" plus "efd.xml" gives "C:\L\efd.xml".
            string locLayouts = contexto.ObtenhaValorParametro<string>("LocalizacaoLayouts",
                 "layouts");
            locLayouts += layout;
            MotorCargaDeDocumento.ObtenhaDocumento(locLayouts, documento, MotorGeracaoSPEDFiscal.MontaSPEDFiscal);
        }

        public void PopularDados(IDocumento documento)
        {
            MotorCargaDeDocumento.PopularDocumento(documento, MotorGeracaoSPEDFiscal.PopularSPEDFiscal);
        }
        /// <summary>
        /// Counters are static on the strategy class, so they reflect whatever run last used that
        /// strategy, not only this facade.
        /// </summary>
        public long RegistrosProcessados
        {
            get { return EstrategiaObtencaoDadosSPEDFiscalICMS.ContadorRegistrosProcessados; }
        }
        public long NumeroRegistrosProcessados
        {
            get { return EstrategiaObtencaoDadosSPEDFiscalICMS.NumeroResgistrosProcessar; }
        }
    }
}
