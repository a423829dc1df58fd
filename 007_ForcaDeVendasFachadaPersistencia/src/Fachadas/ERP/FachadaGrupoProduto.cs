using System.Collections.Generic;
using ForcaDeVendas.FachadaPersistencia.Mapeadores.Cadastros;
using ForcaDeVendas.DominioProblema.Interfaces;
using ForcaDeVendas.DominioProblema.Entidades;
using JalteTia.DominioProblema;

namespace ForcaDeVendas.FachadaPersistencia.Fachadas.ERP
{
    /// <summary>
    /// Facade over MapeadorGrupoProduto. Create and edit return the full Retorno, not just a bool.
    /// </summary>
    public class FachadaGrupoProduto
    {
        /// <summary>
        /// Método responsável por criar um novo registro
        /// </summary>
        /// <param name="objeto"></param>
        /// <returns></returns>
        public JalteTia.DominioProblema.Retorno CriarCadGrupoProduto(GrupoProduto objeto)
        {
            MapeadorGrupoProduto map = new MapeadorGrupoProduto();

            return map.Criar(objeto);
        }

        /// <summary>
        /// Método responsável por editar um registro
        /// </summary>
        /// <param name="objeto"></param>
        /// <returns></returns>
        public JalteTia.DominioProblema.Retorno EditarCadGrupoProduto(GrupoProduto objeto)
        {
            MapeadorGrupoProduto map = new MapeadorGrupoProduto();

            return map.Editar(objeto);
        }

        /// <summary>
        /// Método responsável por retornar uma lista de registros
        /// </summary>
        /// <returns></returns>
        public List<GrupoProduto> ObtenhaTodos()
        {
            MapeadorGrupoProduto map = new MapeadorGrupoProduto();

            return map.ObtenhaTodos();
        }
    }
}
