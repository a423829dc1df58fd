/*
 * Describes one action that runs on a persistence event: a class, a method on it and the exact
 * argument types the method expects. ExecuteAcao checks the arguments against Parametros, creates
 * an instance of the class through CriadorAbstrato and then invokes the method by name through
 * reflection. Any failure during the invocation is wrapped in a new exception.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using JalteTia.Utilitarios.Criadores;

namespace JalteTia.Persistencia.TratamentoAcaoPersistencia
{
    public class AgenteAcaoPersistencia
    {
        private Type _classeDaAcao;
        public Type ClasseDaAcao
        {
            get { return _classeDaAcao; }
            set { _classeDaAcao = value; }
        }
        private MemberInfo _metodoExecutorDaAcao;
        public MemberInfo MetodoExecutorDaAcao
        {
            get { return _metodoExecutorDaAcao; }
            set { _metodoExecutorDaAcao = value; }
        }

        public IList<Type> Parametros
        {
            //OBS.: Parâmetros da Ação que será executada! Exemplo: ExecuteNoQuery(string qry), usar: agent.Parametros.Add(typeof(string));
            get { return _parametros; }
            set { _parametros = value; }
        }
        private IList<Type> _parametros = new List<Type>();

        public void ExecuteAcao(params object[] args)
        {
            if (!ValideParametros(args))
            {
                throw new Exception("Argumentos recebidos pelo Agente de Acao de Persistencia não estão corretos!");
            }

            object obj = CriadorAbstrato.Instancia.Instancie(ClasseDaAcao, null);

            try
            {
                // Only the method name is passed, so InvokeMember picks the overload that matches
                // the argument types at call time.
                ClasseDaAcao.InvokeMember(MetodoExecutorDaAcao.Name, BindingFlags.InvokeMethod, null, obj, args);
            }
            catch (Exception ex)
            {
                throw new Exception("Não foi possível executar o método do Agente de Acao de Persistência!", ex);
            }
        }
        private bool ValideParametros(object[] args)
        {
            if (args.Length != Parametros.Count)
                return false;

            for (int i = 0; i < args.Length; i++)
            {
                // Types must match exactly, so a subclass instance is rejected, and a null
                // argument throws here because GetType is called on it. Example: Parametros
                // {typeof(string)} accepts one string argument and rejects zero or two arguments.
                if (args[i].GetType() != Parametros[i])
                    return false;
            }
            return true;
        }

        public bool EstahValido()
        {
            // Always true, so AdicioneAgente accepts every agent.
            return true;
        }
    }
}
