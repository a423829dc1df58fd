/*
 * Asks the replication facade whether a cadastro type is locked against changes and, when it is,
 * warns the user on the given form.
 */
using System.Windows.Forms;
using GalraRex.DominioProblema.Consultas;
using DradaRix.PrototipoCriador.Criadores.Fachada;
using DradaRix.PrototipoCriador.Interfaces.Fachada;
using JalteTia.Utilitarios;

namespace GalraRex.CIH_WinForms.Utilidades
{
    public abstract class UtilitarioReplicacao
    {
        /// <summary>
        /// The facade is queried by display name; only cost centre, chart of accounts and standard
        /// accounts have one, and every other type is sent as an empty string.
        /// </summary>
        private static string ObterTipoCadastro(ETipoCadastro cadastro)
        {
            switch (cadastro)
            {
                case ETipoCadastro.CentroCusto:
                    return "Centro de Custo";
                case ETipoCadastro.ContaContabil:
                    return "Plano de Contas";
                case ETipoCadastro.ContasPadrao:
                    return "Contas Padrão";
            }
            return "";
        }
        
        /// <summary>
        /// Returns true when the change may go ahead, and false after the alert is shown.
        /// </summary>
        public static bool VerificarBloqueioCadastro(Form form, ETipoCadastro cadastro)
        {
            IFachadaReplicacao fachada = CriadorFachadas.CrieFachadaReplicacao();
            if (fachada.VerificarBloqueioCadastro(ObterTipoCadastro(cadastro)))
            {
                UtilitarioMensagens.MostrarMensagemAlerta(form,
                                                        "Alteração não realizada por motivos de replicação!");
                return false;
            }
            return true;
        }
    }
}
