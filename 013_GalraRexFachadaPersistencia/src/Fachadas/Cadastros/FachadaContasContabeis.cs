/*
 * Gives two lookups backed by MapeadorContaContabil, the default mask and the last account for a
 * given account string, and builds a new mapper on every call.
 */
using GalraRex.DominioProblema.Cadastros;
using GalraRex.FachadaPersistencia.Mapeadores.Cadastros;

namespace GalraRex.FachadaPersistencia.Fachadas.Cadastros
{
    public class FachadaContasContabeis
    {
        public string ObterMascaraPadrao()
        {
            return new MapeadorContaContabil().ObterMascaraPadrao();
        }

        public string ObterUltimaConta(string conta)
        {
            return new MapeadorContaContabil().ObterUltimaConta(conta);
        }
    }
}
