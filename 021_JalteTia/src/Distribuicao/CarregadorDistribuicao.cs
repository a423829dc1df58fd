using System;
using System.Collections;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Tcp;
using System.Runtime.Serialization.Formatters;

namespace JalteTia.Distribuicao
{
    public class CarregadorDistribuicao
    {
        #region PrepararObjetosDistribuidos

        /// <summary>
        /// Opens the TCP server channel and publishes CriadorRemoto. Call this once per process:
        /// registering a second channel with the same name throws.
        /// </summary>
        public static void PrepararObjetosDistribuidos()
        {
            // Canal de comunicação TCP
            var port = Int32.Parse(ConfiguracoesDeDistribuicao.Instancia.ObtenhaPorta());
            var securityChannel = false;

            // Cria um dicionário contendo propriedades chave/valor
            var propriedades = new Hashtable();
            propriedades["port"] = port;   // porta do canal
            propriedades["typeFilterLevel"] = TypeFilterLevel.Full; // permite uso de assinaturas de serviços dinâmicos.
            propriedades["name"] = "CriadorRemoto";   // nome geral do canal
            var formatador = new BinaryServerFormatterSinkProvider
            {
                TypeFilterLevel = TypeFilterLevel.Full // permite uso de assinaturas de serviços dinâmicos
            };
            var tcpChanel = new TcpServerChannel(propriedades, formatador);
            
            // Registra o canal de comunicação.
            ChannelServices.RegisterChannel(tcpChanel, securityChannel);
            
            // In Singleton mode every client call reaches the same CriadorRemoto instance. Clients
            // must use the type's full name as the URI.
            RemotingConfiguration.RegisterWellKnownServiceType(typeof(CriadorRemoto), typeof(CriadorRemoto).FullName, WellKnownObjectMode.Singleton);
        }

        #endregion
    }
}
