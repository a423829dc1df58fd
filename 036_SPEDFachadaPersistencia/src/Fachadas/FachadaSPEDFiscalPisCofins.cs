/*
 * Front end for the PIS/COFINS fiscal document, with the same load and fill steps as the ICMS
 * facade and progress read from static counters of the PIS/COFINS strategy. PopularSPEDFiscal
 * chooses the strategy by document type, so these counters move only when the document type is not
 * SPED_FISCAL_ICMS.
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
    [InterfaceReferencia(typeof(IFachadaSPEDFiscalPisCofins))]
    public class FachadaSPEDFiscalPisCofins : IFachadaSPEDFiscalPisCofins
    {
        public void CarregarLayout(string layout, IDocumento documento)
        {
            GerenteContexto.Instancia.ContextualizeModulo(this.GetType());
            ContextoAplicacao contexto = GerenteContexto.Instancia.ObtenhaContextoAplicacao();
            string locLayouts = contexto.ObtenhaValorParametro<string>("LocalizacaoLayouts",
                 "layouts");
            // The layout name is appended with no separator, so the configured location must end
            // with one.
            locLayouts += layout;
            MotorCargaDeDocumento.ObtenhaDocumento(locLayouts, documento, MotorGeracaoSPEDFiscal.MontaSPEDFiscal);
        }

        public void PopularDados(IDocumento documento)
        {
            MotorCargaDeDocumento.PopularDocumento(documento, MotorGeracaoSPEDFiscal.PopularSPEDFiscal);
        }
        public long RegistrosProcessados
        {
            get { return EstrategiaObtencaoDadosSpedFiscalPiscofins.ContadorRegistrosProcessados; }
        }
        public long NumeroRegistrosProcessados
        {
            get { return EstrategiaObtencaoDadosSpedFiscalPiscofins.NumeroResgistrosProcessar; }
        }
    }
}
