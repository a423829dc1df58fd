/*
 * Static factories for the stock-by-seller report, covering the seller, brand, grade and reference
 * data objects and the seller, brand and grade report entries. Each method passes no arguments to
 * the inherited Crie, so putting these pieces together into a report is left to callers.
 */
using JalteTia.Utilitarios.Criadores;	
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Estoque.Relatorios;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Logistica.Relatorios;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Movimentacao.Relatorios;

namespace GalraRex.PrototipoCriador.Criadores.Metadados.Relatorios
{
    public class CriadorRelatorioEstoquePorVendedor : CriadorAbstrato
    {
        public static IDadosVendedorRelatorioEstoque CrieDadosVendedorRelatorioEstoque() {
			return Crie<IDadosVendedorRelatorioEstoque>();
		}

        public static IDadosMarcaRelatorioEstoque CrieDadosMarcaRelatorioEstoque() {
			return Crie<IDadosMarcaRelatorioEstoque>();
		}


        public static IDadosGradeRelatorioEstoque CrieDadosGradeRelatorioEstoque(){
            return Crie<IDadosGradeRelatorioEstoque>();
        }

        public static IDadosReferenciaRelatorioEstoque CrieDadosReferenciaRelatorioEstoque() {
			return Crie<IDadosReferenciaRelatorioEstoque>();
		}  


        public static IVendedorRelatorioEstoquePorVendedor CrieVendedorRelatorioEstoquePorVendedor() {
            return Crie<IVendedorRelatorioEstoquePorVendedor>();
        }

        public static IMarcaRelatorioEstoquePorVendedor CrieMarcaRelatorioEstoquePorVendedor() {
            return Crie<IMarcaRelatorioEstoquePorVendedor>();
        }

        public static IGradeRelatorioEstoquePorVendedor CrieGradeRelatorioEstoquePorVendedor()
        {
            return Crie<IGradeRelatorioEstoquePorVendedor>();
        }
        
        /// <summary>
        /// CriadorConceitosRelatoriosPedido.CrieGrade builds a dtoGrade directly, but this method
        /// resolves IGradeRelatorio through Crie. The two factories can therefore return different
        /// concrete types.
        /// </summary>
        public static IGradeRelatorio CrieGradeRelatorio() {
            return Crie<IGradeRelatorio>();
        }

        public static IItemReferenciaRelatorio CrieItemReferenciaRelatorio()
        {
            return Crie<IItemReferenciaRelatorio>();
        }
    }
}
