/*
 * Returns legacy parameter data as IParametroLegado, getting its mapper from
 * CriadorMapeadorParametroLegado.
 */
using GalraRex.FachadaPersistencia.Mapeadores.Criadores;
using GalraRex.FachadaPersistencia.Mapeadores.Interfaces;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema;
using GalraRex.PrototipoCriador.Interfaces.Fachada;
using JalteTia.Distribuicao;

namespace GalraRex.FachadaPersistencia.Fachadas
{
    public class FachadaParametroLegado : ObjetoRemotoAbstrato, IFachadaParametroLegado
    {
        /// <summary>
        /// Static because it touches no instance state. The factory is asked again on every
        /// ObtemDados call.
        /// </summary>
        private static IMapeadorParametrosLegado MapeadorParametroLegado()
        {
            return CriadorMapeadorParametroLegado.CrieMapeadorParametroLegado();
        }

        public IParametroLegado ObtemDados()
        {
            return MapeadorParametroLegado().ObtemDados();
        }
    }
}
