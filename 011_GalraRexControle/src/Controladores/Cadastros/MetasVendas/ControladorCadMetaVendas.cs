/*
 * Maintains sales targets (MetaVendas) by numeric code, with extra lookups for seasonality
 * profiles, employees, suppliers and products. Save, delete and read of targets, and the
 * seasonality lookup, go through FachadaMetasVendas. Employee, supplier and product come from
 * FachadaConsultaCadastroGeral. The string-keyed Excluir and Obter and the two-argument Salvar
 * return null.
 */
using GalraRex.DominioProblema.Cadastros.MetasVendas;
using GalraRex.FachadaPersistencia.Fachadas.Cadastros;
using JalteTia.DominioProblema;
using GalraRex.FachadaPersistencia.Fachadas;
using GalraRex.DominioProblema.Logistica;
using GalraRex.DominioProblema.Papel;

namespace GalraRex.Controle.Controladores.Cadastros.MetasVendas
{
    public class ControladorCadMetaVendas : ControladorCadastro
    {
        public override Retorno Excluir(long Codigo)
        {
            return new FachadaMetasVendas().DestruirMetaVendas(Codigo);
        }

        public override Retorno Salvar(object Entidade)
        {
            FachadaMetasVendas fachada = new FachadaMetasVendas();

            MetaVendas meta = (MetaVendas)Entidade;

            // Codigo 0 means the target is new and is created; any other code edits it. An entity
            // that is not a MetaVendas has already made the cast above throw.
            if (meta.Codigo == 0)
            {
                return fachada.CriarMetaVendas(meta);
            }
            else
            {
                return fachada.EditarMetaVendas(meta);
            }
        }

        public override object Obter(long codigo)
        {
            return new FachadaMetasVendas().ObterMetaVendas(codigo);
        }

        /// <summary>
        /// Seasonality comes from the sales-target facade, not from the general registry facade
        /// used by the lookups below.
        /// </summary>
        public SazonalidadeMetas ObterSazonalidade(long codigo)
        {
            return new FachadaMetasVendas().ObterSazonalidadeMetas(codigo);
        }

        public Funcionario ObterFuncionario(long codigo)
        {
            return new FachadaConsultaCadastroGeral().ObterFuncionario(codigo);
        }

        public Fornecedor ObterFornecedor(long codigo)
        {
            return new FachadaConsultaCadastroGeral().ObterFornecedor(codigo);
        }

        /// <summary>
        /// Products are keyed by string code, while the other lookups here take numeric codes.
        /// </summary>
        public Produto ObterProduto(string codigo)
        {
            return new FachadaConsultaCadastroGeral().ObterProduto(codigo);
        }


        public override Retorno Excluir(string codigo)
        {
            return null;
        }

        public override object Obter(string codigo)
        {
            return null;
        }

        public override Retorno Salvar(object entidade, bool alterar)
        {
            return null;
        }
    }
}
