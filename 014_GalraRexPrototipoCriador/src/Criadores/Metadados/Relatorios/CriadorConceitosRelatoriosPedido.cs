/*
 * Static factories for order report pieces: supplier summaries and their collection entries,
 * collection orders and their items, per-brand summaries, and the supplier, brand, reference,
 * grade and item objects of the pending-document report. All methods except one delegate to the
 * inherited Crie. CrieGrade instead constructs a dtoGrade directly, so its concrete type is fixed
 * here no matter how Crie would resolve IGradeRelatorio.
 */
using JalteTia.Utilitarios.Criadores;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Logistica.Relatorios;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Movimentacao;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Movimentacao.Relatorios;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Papel.Relatorios;

namespace GalraRex.PrototipoCriador.Criadores.Metadados.Relatorios
{
    public class CriadorConceitosRelatoriosPedido : CriadorAbstrato
    {
		public static IResumoFornecedor CrieResumoFornecedor() {
			return Crie<IResumoFornecedor>();
		}

        public static IColetaResumoFornecedor CrieColetaResumoFornecedor() {
			return Crie<IColetaResumoFornecedor>();
		}

		public static IOrdemColeta CrieOrdemColeta() {
			return Crie<IOrdemColeta>();
		}

		public static IItemOrdemColeta CrieItemOrdemColeta() {
			return Crie<IItemOrdemColeta>();
		}


        #region Resumo Por Marca
        public static IMarcaResumoPorMarca CrieMarcaResumoPorMarca()
        {
            return Crie<IMarcaResumoPorMarca>();
        }

        public static IMarcaRelatorio CrieMarcaRelatorio()
        {
            return Crie<IMarcaRelatorio>();
        }

        public static IItemResumoPorMarca CrieItemResumoPorMarca()
        {
            return Crie<IItemResumoPorMarca>();
        }
        #endregion


        #region Documentos Pendentes
        public static IFornecedorRelatorio CrieFornecedor()
        {
            return Crie<IFornecedorRelatorio>();
        }

        /// <summary>
        /// This requests the same IMarcaRelatorio interface as CrieMarcaRelatorio above, so both
        /// return whatever Crie supplies for that type.
        /// </summary>
        public static IMarcaRelatorio CrieMarca()
        {
            return Crie<IMarcaRelatorio>();
        }

        public static IReferenciaRelatorio CrieReferencia()
        {
            return Crie<IReferenciaRelatorio>();
        }

        /// <summary>
        /// Each call creates a new dtoGrade with its parameterless constructor and does not go
        /// through Crie at all.
        /// </summary>
        public static IGradeRelatorio CrieGrade()
        {
            return new GalraRex.PrototipoCriador.Interfaces.DominioProblema.DTO.Logistica.dtoGrade();
        }

        public static IItemReferenciaRelatorio CrieItemReferencia()
        {
            return Crie<IItemReferenciaRelatorio>();
        }
        #endregion
    }
}
