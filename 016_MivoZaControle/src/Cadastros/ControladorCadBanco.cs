/*
 * Routes creating, editing, deleting and fetching bank records from the registration screen to the
 * persistence facades. Each call builds a fresh facade, so no state is kept between calls, and the
 * long-key overloads do the work.
 */
#region

using MivoZa.DominioProblema.Entidades;
using GalraRex.Controle.Controladores.Cadastros;
using GalraRex.FachadaPersistencia.Fachadas;
using JalteTia.DominioProblema;
using MivoZa.FachadaPersistencia.Fachadas;

#endregion

namespace MivoZa.Controle.Cadastros
{
    public class ControladorCadBanco : ControladorCadastro
    {
        public override Retorno Excluir(long codigo)
        {
            return new FachadaCadastros().DestruirBanco(codigo);
        }

        public override Retorno Excluir(string codigo)
        {
            return null;
        }

        /// <summary>
        /// Chooses create or edit from the key. A Codigo of 0 goes to CriarBanco, and any other
        /// value, such as 7, goes to EditarBanco. A non-Banco entidade makes the cast throw
        /// InvalidCastException, and a null one fails when Codigo is read.
        /// </summary>
        public override Retorno Salvar(object entidade)
        {
            FachadaCadastros fachada = new FachadaCadastros();
            Banco banco = (Banco)entidade;
            if (banco.Codigo == 0)
                return fachada.CriarBanco(banco);
            else
                return fachada.EditarBanco(banco);
        }

        public override Retorno Salvar(object entidade, bool alterar)
        {
            return null;
        }

        public override object Obter(long codigo)
        {
            return new FachadaConsultaCadastrosCobranca().ObterBanco(codigo);
        }

        public override object Obter(string codigo)
        {
            return null;
        }
    }
}
