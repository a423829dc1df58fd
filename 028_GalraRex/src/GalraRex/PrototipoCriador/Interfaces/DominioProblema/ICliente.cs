/*
 * Customer contract that links a person and a city object, rather than address strings as
 * IClienteLegado uses.
 */
using DradaRix.PrototipoCriador.Interfaces.DominioProblema;

namespace GalraRex.PrototipoCriador.Interfaces.DominioProblema
{
    public interface ICliente
    {
        long Codigo { get; set; }

        IPessoa Pessoa { get; set; }

        string CpfCnpj { get; set; }

        string Nome { get; set; }

        ICidade Cidade { get; set; }

        string InscricaoMunicipal { get; set; }
    }
}
