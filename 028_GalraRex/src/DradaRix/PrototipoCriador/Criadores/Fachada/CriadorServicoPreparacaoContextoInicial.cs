/*
 * Static factory that returns IServicoPreparacaoContextoInicial from the inherited Crie<T>;
 * CriadorServicosInterop forwards its only call here.
 */
using DradaRix.PrototipoCriador.Interfaces.Fachada;
using JalteTia.Utilitarios.Criadores;

namespace DradaRix.PrototipoCriador.Criadores.Fachada
{
    public class CriadorServicoPreparacaoContextoInicial : CriadorAbstrato
    {
        public static IServicoPreparacaoContextoInicial CrieServico()
        {
            return Crie<IServicoPreparacaoContextoInicial>();
        }
    }
}
