/*
 * Loads and fills an accounting document by handing the document loader the fiscal assembly and
 * population methods. The layout path is the configured files folder plus the layout name, and
 * population picks its data strategy from the document type.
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

namespace SPED.FachadaPersistencia.Fachadas
{
    public class FachadaSPEDContabil : IFachadaSPEDContabil
    {
        public void CarregarLayout(string layout, IDocumento documento)
        {
            string localFisicoDir = Propriedades.ObtenhaCaminhoArquivos();
            // Plain concatenation adds no separator, so the folder value must end with one for the
            // path to resolve inside it.
            MotorCargaDeDocumento.ObtenhaDocumento(localFisicoDir + layout, documento, MotorGeracaoSPEDFiscal.MontaSPEDFiscal);
        }


        public void PopularDados(IDocumento documento)
        {
            MotorCargaDeDocumento.PopularDocumento(documento, MotorGeracaoSPEDFiscal.PopularSPEDFiscal);
        }
    }
}
