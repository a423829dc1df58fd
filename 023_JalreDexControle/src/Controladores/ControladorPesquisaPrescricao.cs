/*
 * Holds the prescription search screen, which the constructor casts from ITela, so a screen that
 * does not implement IPesquisaPrescricao throws there. PesquisaPrescricao has an empty body, so
 * calling it changes neither the screen nor its grid.
 */
using JalreDex.Controle.Interfaces.CIH;
using JalreDex.Controle.Interfaces.Controladores;

using JalteTia.Apresentacao;
using JalteTia.Apresentacao.Interfaces;

using JalreDex.PrototipoCriador.Interfaces.Fachada;
using JalreDex.PrototipoCriador.Criadores.Fachada;
using JalreDex.PrototipoCriador.Interfaces.DominioProblema;


namespace JalreDex.Controle.Controladores
{
    public class ControladorPesquisaPrescricao : IControladorPesquisaPrescricao
    {
        private IPesquisaPrescricao _tela;

        public ControladorPesquisaPrescricao(ITela tela)
        {
            _tela = (IPesquisaPrescricao)tela;
        }

        #region Implementação da Interface IControladorPesquisaPrescricao

        public void PesquisaPrescricao()
        {
        }

        #endregion
    }
}
