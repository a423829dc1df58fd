/*
 * Adds sex and CPF to IPessoa. The CPF is a long, so leading zeros are not stored; the formatted
 * form must pad them back.
 */
using DradaRix.PrototipoCriador.Uteis.Enumeradores;

namespace DradaRix.PrototipoCriador.Interfaces.DominioProblema
{
    public interface IPessoaFisica : IPessoa
    {
        ESexo Sexo { get; set; }
        long CPF { get; set; }

        string CPFFormatado { get; }
    }
}
