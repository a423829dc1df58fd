/*
 * Specialises the UnityOfWork base for CriteriosConsulta and adds nothing beyond an empty public
 * constructor.
 */
using SylaLix.DradaRix.PrototipoCriador.Uteis.Enumeradores;
using JalteTia.Seguranca.Contexto;
using GalraRex.PrototipoCriador.Uteis.Enumeradores;
using JalteTia.Persistencia;
using JalteTia.Utilitarios.UnitOfWork;
using GalraRex.PrototipoCriador.Uteis.Valorados;
using DradaRix.PrototipoCriador.Uteis.Enumeradores;

namespace GalraRex.PrototipoCriador.Uteis.Utilitários
{
    public class ContextoPesquisa : UnityOfWork<CriteriosConsulta>
    {
        public ContextoPesquisa()
        {
        }
    }
}
