/*
 * Routes NFe, MDFe and balance lookups and generic queries to their mappers, creating a new mapper
 * for each call and returning its result unchanged. The class holds no state, so its calls need no
 * set order and each one works on a fresh mapper instance.
 */
using System.Collections.Generic;
using JalteTia.Persistencia.ConexaoBancoDados;
using JalteTia.Persistencia.Interfaces;
using GalraRex.DominioProblema.Consultas;
using GalraRex.DominioProblema.Movimentacao;
using GalraRex.DominioProblema.Movimentacao.ManifestoDocumentoFiscal;
using GalraRex.DominioProblema.Estoque;
using GalraRex.FachadaPersistencia.Mapeadores.Movimentacao.ManifestoDocumentoFiscal;
using GalraRex.FachadaPersistencia.Mapeadores.Estoque;

namespace GalraRex.FachadaPersistencia.Mapeadores.Movimentacao
{
    public class FachadaConsultaGenericaMovimentacao
    {

        /// <summary>
        /// Passes the id, access key and movement type straight to MapeadorNFe.ObtenhaNFe, which
        /// decides how each of them is used.
        /// </summary>
        public NFe ObterNFe(long idNFe, string chaveAcesso, int tipoMovimento)
        {
            return new MapeadorNFe().ObtenhaNFe(idNFe, chaveAcesso, tipoMovimento);
        }

        /// <summary>
        /// tipoNFe is forwarded unchanged together with the search parameters.
        /// </summary>
        public List<NFe> EfetuaConsultaGenericaNFe(ConsultaGenerica parametros, int tipoNFe)
        {
            return new MapeadorNFe().EfetuaConsultaGenerica(parametros, tipoNFe);
        }

        public List<DicionarioConsulta> ObtenhaCamposConsultaGenericaNFe()
        {
            return new MapeadorNFe().ObtenhaCamposConsultaGenerica();
        }

        public MDFe ObterMDFe(long codigo)
        {
            return new MapeadorMDFe().ObtenhaMDFe(codigo);
        }

        public List<MDFe> EfetuaConsultaGenericaMDFe(ConsultaGenerica parametros)
        {
            return new MapeadorMDFe().EfetuaConsultaGenerica(parametros);
        }

        public List<DicionarioConsulta> ObtenhaCamposConsultaGenericaMDFe()
        {
            return new MapeadorMDFe().ObtenhaCamposConsultaGenerica();
        }

        public List<DicionarioConsulta> ObtenhaCamposConsultaGenericaBalanco()
        {
            return new MapeadorNovoBalanco().ObtenhaCamposConsultaGenerica();
        }

        public List<Balanco> EfetuaConsultaGenericaBalanco(ConsultaGenerica parametros)
        {
            return new MapeadorNovoBalanco().EfetuaConsultaGenerica(parametros);
        }

        public string ObtenhaLogoMDFe()
        {
            return new MapeadorMDFe().ObtenhaLogoMDFe();
        }

        /// <summary>
        /// The company's e-mail is read through MapeadorMDFe rather than through a company mapper.
        /// </summary>
        public string ObtenhaEmailEmpresa(long empresa)
        {
            return new MapeadorMDFe().ObtenhaEmailMDFe(empresa);
        }
    }
}
