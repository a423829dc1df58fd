/*
 * Answers ChamaFuncaoServico with the same constant text on every call and touches no mapper or
 * data. A reply therefore only shows that the call reached this object.
 */
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Logistica;
using GalraRex.PrototipoCriador.Interfaces.Fachada;
using GalraRex.FachadaPersistencia.Mapeadores.Interfaces.Logistica;
using GalraRex.FachadaPersistencia.Mapeadores.Criadores;
using JalteTia.Distribuicao;
using JalteTia.Distribuicao.Interfaces;

namespace GalraRex.FachadaPersistencia.Fachadas
{
    public class FachadaTesteServicoRemoto : ObjetoRemotoAbstrato, IFachadaTesteServicoRemoto, IObjetoRemoto
    {
        public string ChamaFuncaoServico()
        {
            return "Funcionamento perfeito!!";
        }
    }
}
