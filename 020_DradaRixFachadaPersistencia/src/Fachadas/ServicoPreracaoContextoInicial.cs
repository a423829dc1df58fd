/*
 * Sets up the application context by registering one persistence-action agent under the
 * ExecuteComando trigger of GerenteAcaoPersistencia. The agent describes
 * IMapeadorReplicacao.RegistreReplicacao, which takes a single string. Nothing is registered until
 * InicieContextoAplicacao is called.
 */
using DradaRix.PrototipoCriador.Interfaces.Fachada;
using JalteTia.Distribuicao;
using DradaRix.FachadaPersistencia.Mapeadores.Interfaces;
using JalteTia.Persistencia.TratamentoAcaoPersistencia;
using JalteTia.Enumeradores.Persistencia;
using System;

namespace DradaRix.FachadaPersistencia.Fachadas
{
    public class ServicoPreracaoContextoInicial : ObjetoRemotoAbstrato, IServicoPreparacaoContextoInicial
    {
        public void InicieContextoAplicacao()
        {
            IncluirAgenteAcaoPersistenciaReplicacao();
        }

        private void IncluirAgenteAcaoPersistenciaReplicacao()
        {
            var agente = new AgenteAcaoPersistencia();
            agente.ClasseDaAcao = typeof(IMapeadorReplicacao);
            // A lookup by name alone returns null if no public method has that name, and it throws
            // if overloads share the name.
            agente.MetodoExecutorDaAcao = agente.ClasseDaAcao.GetMethod("RegistreReplicacao");
            agente.Parametros = new Type[] { typeof(string) };
            GerenteAcaoPersistencia.AdicioneAgente(EnumeradorGatilhoAcaoPersistencia.ExecuteComando, agente);
        }
    }
}
