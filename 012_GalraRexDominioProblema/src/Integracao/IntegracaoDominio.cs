/*
 * Per-company integration settings: external codes, a running sequence number, the
 * chart-of-accounts choice, an output directory and a user.
 */
namespace GalraRex.DominioProblema.Integracao
{
    public class IntegracaoDominio
    {
        public long Codigo { get; set; }
        public long Empresa { get; set; }
        public long CodigoDominio { get; set; }
        public long CodigoFilialMatriz { get; set; }
        public long NumeroSequencial { get; set; }
        public bool UtilizarPlanoContascontabilidade { get; set; }
        public string DiretorioArquivos { get; set; }
        public string Usuario { get; set; }
    }
}
