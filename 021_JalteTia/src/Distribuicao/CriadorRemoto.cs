/*
 * Exposed over remoting as one server-side object that builds service instances on request.
 * CrieInstancia checks the requested interface type, logs to the console and hands construction to
 * CriadorAbstrato.Instancia, turning failures into exceptions the caller receives.
 */
using System;
using JalteTia.Excecoes;
using JalteTia.Utilitarios.Criadores;

namespace JalteTia.Distribuicao
{
    public class CriadorRemoto : MarshalByRefObject
    {
        #region CrieInstancia

        public object CrieInstancia(Type TipoDaInterface, object[] Args)
        {
            if (TipoDaInterface == null)
                throw new CriadorRemotoException("Tipo da interface do Servico não informada.");

            Console.WriteLine(string.Format("Iniciando serviço {0}.", TipoDaInterface.FullName));

            var sNomeCompletoInterface = TipoDaInterface.FullName;

            try
            {
                return CriadorAbstrato.Instancia.Instancie(TipoDaInterface, true, Args);
            }
            catch (CriadorRemotoException criadorRemotoException)
            {
                // A creation failure is logged and rewrapped with the interface name, keeping the
                // original as the inner exception.
                Console.WriteLine(string.Format("Falha ao criar servico {0}.", sNomeCompletoInterface));
                throw new CriadorRemotoException(string.Format("Nao foi possivel criar o Client-Activated Service {0}.", TipoDaInterface.FullName), criadorRemotoException);
            }
            catch (Exception exRemotingException)
            {
                // For other failures the inner exception, when present, is rethrown in place of
                // its wrapper, so the caller sees the underlying cause.
                if (exRemotingException.InnerException == null) throw exRemotingException;
                throw exRemotingException.InnerException;
            }
        }

        #endregion

        #region Nested type: CriadorLocal

        public class CriadorLocal : CriadorAbstrato
        {
        }

        #endregion
    }
}
