/*
 * Pairs a company with a credential and offers a check that takes a credential and a password
 * string and returns a boolean.
 */
using JalteTia.Seguranca.Interfaces;

namespace DradaRix.PrototipoCriador.Interfaces.DominioProblema
{
    public interface IAutenticacao
    {
        IEmpresa Empresa { get; set; }
        ICredencial Credencial { get; set; }

        bool AutenticacaoLegada(ICredencial credencial, string senha);
    }
}
