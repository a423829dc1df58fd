/*
 * Bridges the current account screen and persistence. Writes and deletes go through
 * FachadaCadastros, and reads of an account or a bank go through the billing query facade, each
 * call on a newly built facade.
 */
#region

using MivoZa.DominioProblema.Entidades;
using GalraRex.Controle.Controladores.Cadastros;
using GalraRex.FachadaPersistencia.Fachadas;
using MivoZa.FachadaPersistencia.Fachadas;
using JalteTia.DominioProblema;

#endregion

namespace MivoZa.Controle.Cadastros
{
    public class ControladorCadContaCorrente : ControladorCadastro
    {
        public override Retorno Excluir(long codigo)
        {
            return new FachadaCadastros().DestruirContaCorrente(codigo);
        }

        public override Retorno Excluir(string codigo)
        {
            return null;
        }

        /// <summary>
        /// Codigo 0 means the account has not been stored yet and calls CriarContaCorrente; a
        /// nonzero Codigo such as 42 calls EditarContaCorrente. The entity must be a ContaCorrente
        /// or the cast throws, and a null entity fails on reading Codigo.
        /// </summary>
        public override Retorno Salvar(object entidade)
        {
            FachadaCadastros fachada = new FachadaCadastros();
            ContaCorrente conta = (ContaCorrente)entidade;
            if (conta.Codigo == 0)
                return fachada.CriarContaCorrente(conta);
            else
                return fachada.EditarContaCorrente(conta);
        }

        public override Retorno Salvar(object entidade, bool alterar)
        {
            return null;
        }

        public override object Obter(long codigo)
        {
            return new FachadaConsultaCadastrosCobranca().ObterContaCorrente(codigo);
        }

        public override object Obter(string codigo)
        {
            return null;
        }

        /// <summary>
        /// Bank lookup by key for this screen, read through the same billing query facade as the
        /// account itself.
        /// </summary>
        public Banco ObterBanco(long codigo)
        {
            return new FachadaConsultaCadastrosCobranca().ObterBanco(codigo);
        }
    }
}
