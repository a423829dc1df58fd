/*
 * Calls a remote service's test function through a facade created for each call and returns its
 * text result unchanged.
 */
using GalraRex.Controle.Interfaces.Controladores;
using GalraRex.PrototipoCriador.Criadores.Fachada;
using GalraRex.PrototipoCriador.Interfaces.Fachada;

namespace GalraRex.Controle.Controladores
{
    public class ControladorTesteServicoRemoto : IControladorTesteServicoRemoto
    {

        public string ChamaServicoRemoto()
        {
            IFachadaTesteServicoRemoto fachada = CriadorServicoRemoto.Crie();
            return fachada.ChamaFuncaoServico();
        }
    }
}
