/*
 * Address record typed by ETipoEndereco and linked to an IBairro. The house number is nullable, so
 * an address without a number stores null rather than zero.
 */
using DradaRix.PrototipoCriador.Uteis.Enumeradores;

namespace DradaRix.PrototipoCriador.Interfaces.DominioProblema
{
    public interface IEndereco
    {
        long Codigo { get; set; }

        string CEP { get; set; }

        int? Numero { get; set; }

        string Complemento { get; set; }

        string Logradouro { get; set; }

        ETipoEndereco TipoEndereco { get; set; }

        IBairro Bairro { get; set; }

        string DescricaoBairro { get; }

        string CEPFormatado { get; }

    }
}
