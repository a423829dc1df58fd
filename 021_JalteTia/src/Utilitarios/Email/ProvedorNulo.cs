/*
 * A placeholder provider held as one shared instance. It satisfies IProvider and ISerializavel,
 * but each member throws an Exception saying that no e-mail provider is configured. Any attempt to
 * send, identify, configure or serialize through it therefore fails at the point of use.
 */
using System;
using System.Collections.Generic;
using JalteTia.Serializacao;

namespace JalteTia.Utilitarios.Email
{
    [Serializable]
    public class ProvedorNulo : IProvider, ISerializavel
    {
        private static ProvedorNulo _Nulo = new ProvedorNulo();

        private ProvedorNulo()
        {
        }

        public static ProvedorNulo Instancia
        {
            get { return _Nulo; }
        }

        public Configuracao ConfiguracaoDoProvider
        {
            // Even reading the configuration property throws, not only sending.
            get { throw new Exception("Não existe provedor de email configurado."); }
        }


        public string obtemIdDoProvider()
        {
            throw new Exception("Não existe provedor de email configurado");
        }

        public void enviar(MensagemDeEmail email)
        {
            throw new Exception("Não existe provedor de email configurado");
        }

        public void enviar(IList<MensagemDeEmail> emails)
        {
            throw new Exception("Não existe provedor de email configurado");
        }

        public void Serialize(ObjetoSerializacao Dicionario)
        {
            throw new Exception("Não existe provedor de email configurado");
        }
    }
}
