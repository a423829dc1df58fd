/*
 * Runs a tax update for a date range taken from the maintenance screen while a splash screen shows
 * on a second thread. Splash must be called before ExecutaManutecao, because the splash thread
 * calls Apresentar on the stored ITelaSplash. The facade first checks the tax settings and the
 * billing forms. The update runs only when the billing check returns an empty message, and the
 * count of affected records is then announced.
 */
using GalraRex.Controle.Interfaces.CIH.ManutencaoImpostos;
using GalraRex.Controle.Interfaces.Controladores.Tributacao;
using GalraRex.PrototipoCriador.Criadores.Fachada.Tributacao;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.DTO.Tributacao;
using GalraRex.PrototipoCriador.Interfaces.Fachada.Tributacao;
using JalteTia.Apresentacao.Gerenciadores;
using JalteTia.Enumeradores.Apresentacao;
using System;
using System.Text;
using System.Threading;

namespace GalraRex.Controle.Controladores.Tributacao
{
    public class ControladorManutencaoImpostos : IControladorManutencaoImpostos
    {
        private IManutencaoImpostos _tela;
        private ITelaSplash _telaSplash;
        private Thread th;
        /// <summary>
        /// Holds the count from the last update that ran; it is not reset when the billing check
        /// fails.
        /// </summary>
        private long _resultadoAtualizacao;
        /// <summary>
        /// Reused across runs; each call overwrites its dates before the checks.
        /// </summary>
        private dtoTributacao _tributacao = new dtoTributacao();

        public ControladorManutencaoImpostos(IManutencaoImpostos manutencaoNotas)
        {
            this._tela = manutencaoNotas;
        }

        public void ExecutaManutecao()
        {
            // Dates are parsed before the splash thread starts, so an invalid date throws without
            // starting it.
            _tributacao.DataInicio = DateTime.Parse(this._tela.DataInicio);
            _tributacao.DataFim = DateTime.Parse(this._tela.DataFim);
            th = new Thread(ApresentarSplash);
            th.Start();

            string mensagemRetorno;
            IFachadaTributacao fachadaTributacao = CriadorFachadasTributacao.CrieFachadaTributacao();
            fachadaTributacao.VerifiquePropriedadeTributaca(_tributacao);
            // An empty string means the billing forms passed. Any other text is shown in the
            // screen's text box and blocks the update.
            mensagemRetorno = fachadaTributacao.VerifiqueFormaFaturamento(_tributacao);

            if (mensagemRetorno == string.Empty)
            {
                _resultadoAtualizacao = fachadaTributacao.ExecuteAtualizacao(_tributacao);
            }
            // Set in both cases, so a successful run empties the text box.
            _tela.CaixaDeTexto = mensagemRetorno;
            // The splash thread is ended before the result message is published.
            th.Abort();

            if (mensagemRetorno == string.Empty)
            {
                StringBuilder mensagem = new StringBuilder();
                mensagem.Append("\n\r\n\r\nAtualização finalizada.")
                    .Append("\n\r\n\r\n")
                    .Append(_resultadoAtualizacao)
                    .Append(" Registros afetados.");

                GerenciadorMensagem.Instancia
                    .PubliqueMensagem("Atenção!",
                    mensagem.ToString(),
                    EnumeradorTipoMensagem.INFORMATIVA
                );
            }
        }

        private void ApresentarSplash()
        {
            _telaSplash.Apresentar();
        }
        public void Splash(ITelaSplash splash)
        {
            this._telaSplash = splash;
        }
    }
}
