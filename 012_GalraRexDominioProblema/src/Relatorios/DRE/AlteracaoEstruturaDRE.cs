/*
 * Three independent flags for removing, inserting or changing a DRE group.
 */
namespace GalraRex.DominioProblema.Relatorios.DRE {
    public class AlteracaoEstruturaDRE {
        public bool RemoverGrupo { get; set; }
        public bool InserirGrupo { get; set; }
        public bool AlteracaoGrupo { get; set; }
    }
}
