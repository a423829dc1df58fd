/*
 * Static entry points for the optical-prescription mappers, each returning whatever the inherited
 * Crie resolves for one mapper interface. The facades call these on every request instead of
 * keeping mappers. The prescriber and patient methods resolve the same interfaces as the methods
 * of the same name in the person-attribute creator.
 */
using GalraRex.PrototipoCriador.Interfaces.DominioProblema;
using JalreDex.FachadaPersistencia.Mapeadores.Interfaces;
using JalteTia.Utilitarios.Criadores;

namespace JalreDex.FachadaPersistencia.Mapeadores.Criadores
{
    public class CriadorMapeadoresReceituarioOptico : CriadorAbstrato
    {
        public static IMapeadorAtributo CrieMapeadorAtributo()
        {
            return Crie<IMapeadorAtributo>();
        }

        public static IMapeadorCategoriaAtributos CrieMapeadorCategoriaAtributo()
        {
            return Crie<IMapeadorCategoriaAtributos>();
        }

        public static IMapeadorPrescritor CrieMapeadorPrescritor()
        {
            return Crie<IMapeadorPrescritor>();
        }

        public static IMapeadorPrescricao CrieMapeadorPrescricao()
        {
            return Crie<IMapeadorPrescricao>();
        }

        public static IMapeadorRastreabilidade CrieMapeadorRastreabilidade()
        {
            return Crie<IMapeadorRastreabilidade>();
        }

        /// <summary>
        /// This overload hands the movement item to Crie along with the interface, unlike the
        /// parameterless overload above.
        /// </summary>
        public static IMapeadorRastreabilidade CrieMapeadorRastreabilidade(IItemMovimentacao movimentacao)
        {
            return Crie<IMapeadorRastreabilidade>(movimentacao);
        }

        public static IMapeadorOrdemServicoPrescricao CrieMapeadorOrdemServicoPrescricao()
        {
            return Crie<IMapeadorOrdemServicoPrescricao>();
        }

        public static IMapeadorResponsavelTecnico CrieMapeadorResponsavelTecnico()
        {
            return Crie<IMapeadorResponsavelTecnico>();
        }

        public static IMapeadorPaciente CrieMapeadorPaciente()
        {
            return Crie<IMapeadorPaciente>();
        }

        public static IMapeadorPeriodoRegistroAviamento CrieMapeadorPeriodoRegistroAviamento()
        {
            return Crie<IMapeadorPeriodoRegistroAviamento>();
        }
    }
}
