/*
 * Event data for the unhandled-exception dialog handlers: whether to send details, the exception
 * itself and whether to restart. The constructor copies its three arguments into these public
 * fields.
 */
using System;

namespace JalteTia.Excecoes.GerenciadorExcecoes.Publicadores
{
    public class EnviaExcecaoClickEventArgs : EventArgs
    {
        public bool EnviaDetalhesExcecao;
        public Exception ExcecaoNaoTratada;
        public bool ReiniciarAplicacao;

        public EnviaExcecaoClickEventArgs(bool SendDetailsArg, Exception ExceptionArg, bool RestartAppArg)
        {
            EnviaDetalhesExcecao = SendDetailsArg;
            ExcecaoNaoTratada = ExceptionArg;
            ReiniciarAplicacao = RestartAppArg;
        }
    }
}
