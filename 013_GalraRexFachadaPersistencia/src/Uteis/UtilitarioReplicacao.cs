/*
 * Forwards a command to the replication facade from CriadorFachadas. It reports success, or the
 * exception message, as a Retorno instead of throwing.
 */
using JalteTia.DominioProblema;
using System;
using JalteTia.Anotadores.Criacao;
using DradaRix.PrototipoCriador.Criadores.Fachada;

namespace GalraRex.FachadaPersistencia.Uteis
{
    public abstract class UtilitarioReplicacao
    {
        public static JalteTia.DominioProblema.Retorno RegistrarReplicacao(String comando)
        {
            try
            {
                CriadorFachadas.CrieFachadaReplicacao().RegistreReplicacaoCadastro(comando);
                return new JalteTia.DominioProblema.Retorno(true);
            }
            catch (Exception e)
            {
                // Any exception from creating the facade or registering the command is caught
                // here.
                return new JalteTia.DominioProblema.Retorno(false, e.Message);
            }
        }
    }
}
