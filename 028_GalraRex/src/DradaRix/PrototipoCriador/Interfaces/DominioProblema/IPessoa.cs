/*
 * Base contract for people, extended by both IPessoaFisica and IPessoaJuridica. TipoPessoa tells
 * callers which kind they hold. The birth date is nullable, and addresses and phones are
 * replaceable lists.
 */
using System;
using System.Collections.Generic;
using DradaRix.PrototipoCriador.Uteis.Enumeradores;

namespace DradaRix.PrototipoCriador.Interfaces.DominioProblema
{
    public interface IPessoa
    {
        long Codigo { get; set; }
        string Nome { get; set; }
        DateTime? DataNascimento { get; set; }
        string EMail { get; set; }
        ETipoPessoa TipoPessoa { get; set; }
        IList<IEndereco> Enderecos { get; set; }
        IList<ITelefone> Telefones { get; set; }
    }
}
