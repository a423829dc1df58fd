using System;
using GalraRex.Controle.Interfaces.Controladores.Movimentacao;
using GalraRex.PrototipoCriador.Criadores.Fachada;
using GalraRex.PrototipoCriador.Interfaces.Fachada.Movimentacao;

namespace GalraRex.Controle.Controladores.Movimentacao
{
    /// <summary>
    /// Implementa as operações do adaptador de acesso a NF-e
    /// </summary>
    public class AdaptadorAcessoNotaFiscalEletronica : IAdaptadorAcessoNotaFiscalEletronica
    {
        /// <summary>
        /// Operação que obtém XML da NF-e de acordo com o ID que é passado por parâmetro
        /// </summary>
        /// <param name="id">Parâmetro que identifica a Nota na tabela VendaBrasil</param>
        /// <returns>String contendo o XML solicitado</returns>
        public string ObtenhaXmlNotaFiscalEletronica(string id)
        {
           
            IFachadaNotaFiscalEletronica fachada = CriadorFachadaNotaFiscal.CrieFachadaNotaFiscalEletronica();
            PrototipoCriador.Interfaces.DominioProblema.Movimentacao.INotaFiscalEletronica notaFiscalEletronica
                = fachada.ObtenhaNotaFiscal(id);

            // A missing note or missing XML returns an empty string; a cMsg element written with
            // the exact nil attribute and p4 prefix is removed from the text.
            return (notaFiscalEletronica == null || notaFiscalEletronica.ArquivoXml == null) ? "" : notaFiscalEletronica.ArquivoXml.InnerXml.Replace("<cMsg p4:nil=\"true\" xmlns:p4=\"http://www.w3.org/2001/XMLSchema-instance\" />", "");
            
        }

        /// <summary>
        /// Operação que obtém DANFE da NF-e em formato PDF codificado em Base64
        /// </summary>
        /// <param name="id">Parâmetro que identifica a Nota na tabela VendaBrasil</param>
        /// <returns>String contendo a codificação em Base64 do DANFE N PDF</returns>
        public string ObtenhaPDFbase64(string id)
        {
            IFachadaNotaFiscalEletronica fachada = CriadorFachadaNotaFiscal.CrieFachadaNotaFiscalEletronica();
            PrototipoCriador.Interfaces.DominioProblema.Movimentacao.INotaFiscalEletronica notaFiscalEletronica
                = fachada.ObtenhaNotaFiscal(id);

            // A missing note returns an empty string; otherwise the stored Base64 value is
            // returned as it is.
            return (notaFiscalEletronica == null) ? "" : notaFiscalEletronica.PDFbase64;
        }

        /// <summary>
        /// Operação que obtém o XML da NF-e e do protocolo de autorização em forma de string codificado em Base64
        /// </summary>
        /// <param name="id">Parâmetro que identifica a Nota na tabela VendaBrasil</param>
        /// <returns>String contendo o xml e do protoclo de autorização codificados em Base64</returns>
        public string ObtenhaXMLbase64(string id)
        {
           
            IFachadaNotaFiscalEletronica fachada = CriadorFachadaNotaFiscal.CrieFachadaNotaFiscalEletronica();
            PrototipoCriador.Interfaces.DominioProblema.Movimentacao.INotaFiscalEletronica notaFiscalEletronica
                = fachada.ObtenhaNotaFiscal(id);

            // A missing note returns an empty string instead of null.
            return (notaFiscalEletronica == null) ? "" : notaFiscalEletronica.XMLbase64;
           
        }
    }
}
