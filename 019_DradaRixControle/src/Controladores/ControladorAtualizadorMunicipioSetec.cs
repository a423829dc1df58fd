/*
 * Asks the city facade to refresh its Setec municipality codes. The controller keeps no state,
 * builds a new facade on each call and passes the request straight through.
 */
using DradaRix.Controle.Interfaces.Controladores;
using JalteTia.Anotadores.Criacao;
using DradaRix.PrototipoCriador.Interfaces.Fachada;
using DradaRix.PrototipoCriador.Criadores.Fachada;

namespace DradaRix.Controle.Controladores
{
    [InterfaceReferencia(typeof(IControladorAtualizadorMunicipioSetec))]
    public class ControladorAtualizadorMunicipioSetec :
        IControladorAtualizadorMunicipioSetec
    {

        public void AtualizeCodigoMunicipioSetec()
        {
            IFachadaCidade fachada = CriadorFachadaCidade.CrieFachadaCidade();
            fachada.AtualizeCodigoMunicipioSetec();
        }

    }
}
