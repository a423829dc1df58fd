/*
 * Exposes customer and supplier email lookups, service CNAE codes and service tax withholding
 * through simple types. Each call creates a new facade, and no state is kept between calls. List
 * results are turned into string arrays before they are returned.
 */
using System;
using GalraRex.PrototipoCriador.Criadores.Fachada;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Papel;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Tributacao;
using GalraRex.PrototipoCriador.Interfaces.Fachada.Papel;
using GalraRex.PrototipoCriador.Uteis.Enumeradores;
using JalteTia.Enumeradores;
using JalteTia.Utilitarios;

namespace GalraRex.PrototipoCriador.Interop
{
    public class ServicoPersistenciaInterop : IServicoPersistenciaInterop
    {
        private GalraRex.PrototipoCriador.Interfaces.Fachada.IFachadaCliente GetFachadaCliente()
        {
            return CriadorFachadaCliente.Crie();
        }

        private IFachadaFornecedor GetFachadaFornecedor()
        {
            return CriadorFachadaFornecedor.Crie();
        }

        public string[] ObtenhaEmailsDoFornecedor(int codigoFornecedor, string tipoEmail)
        {
            // tipoEmail must be a numeric string in Int16 range, or Int16.Parse throws before any
            // lookup. The number selects the email type, and the supplier facade must also
            // implement IFachadaEmail for the cast to succeed.
            return ManipuladorDeLista.TransformeListaEmArray(((IFachadaEmail)GetFachadaFornecedor()).ObtenhaTodosEmails(codigoFornecedor, EnumeradorAbstrato<ETipoEmail>.ObtenhaItem(Int16.Parse(tipoEmail))));
        }

        public string[] ObtenhaEmailsDoCliente(int codigoCliente, string tipoEmail)
        {
            return ManipuladorDeLista.TransformeListaEmArray(((IFachadaEmail)GetFachadaCliente()).ObtenhaTodosEmails(codigoCliente, EnumeradorAbstrato<ETipoEmail>.ObtenhaItem(Int16.Parse(tipoEmail))));
        }

        public string[] ObtenhaCnaesServicoCadastrados()
        {
            var cnaesServico = CriadorFachadasLogistica.CrieFachadaLogistica().ObtenhaTodosCnaeServico();
            return ManipuladorDeLista.TransformeListaEmArray(cnaesServico);
        }

        /// <summary>
        /// Withholding is calculated and read by separate calls, each through its own newly created
        /// tax facade.
        /// </summary>
        public void CalculeRetencaoServico(int sequencia)
        {
            CriadorFachadaTributacao.CrieFachadaTributacao().CalculeRetencaoServico(sequencia);
        }

        public string ObtenhaRetencaoServico(int sequencia)
        {
            return CriadorFachadaTributacao.CrieFachadaTributacao().ObtenhaRetencaoServico(sequencia);
        }
    }
}
