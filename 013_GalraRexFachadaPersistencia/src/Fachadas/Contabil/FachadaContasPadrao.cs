/*
 * Hands saving and loading of the ContasPadrao set, and a per-user permission check, to
 * MapeadorContasPadrao, with a fresh mapper for each call.
 */
using GalraRex.DominioProblema.Contabil;
using GalraRex.FachadaPersistencia.Mapeadores.Contabil;
using JalteTia.DominioProblema;

namespace GalraRex.FachadaPersistencia.Fachadas.Contabil
{
    public class FachadaContasPadrao
    {
        public Retorno SalvarContas(ContasPadrao contas)
        {
            return new MapeadorContasPadrao().SalvarContas(contas);
        }

        public ContasPadrao ObterContasPadrao()
        {
            return new MapeadorContasPadrao().ObterContasPadrao();
        }

        /// <summary>
        /// The user code is passed on unchanged, and the boolean comes directly from the mapper.
        /// </summary>
        public bool ObterPermissaoFormatoPlanoContas(long codigoUsuario)
        {
            return new MapeadorContasPadrao().ObterPermissaoFormatoPlanoContas(codigoUsuario);
        }
    }
}
