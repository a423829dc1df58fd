/*
 * Declares one lookup returning an ICadastroTributacao by a long code, with neither the
 * ObjetoRemoto attribute nor the IObjetoRemoto base.
 */
using GalraRex.PrototipoCriador.Interfaces.DominioProblema;
using JalteTia.Anotadores.Distribuicao;
using JalteTia.Distribuicao.Interfaces;

namespace GalraRex.PrototipoCriador.Interfaces.Fachada.Tributacao
{
    public interface IFachadaCadastroTributacao
    {
        ICadastroTributacao ObtenhaCadastroTributacao(long codigo);
    }
}
