/*
 * Common base for a single address and a named list of addresses; each gives a recipient string
 * and serializes itself.
 */
using System;
using JalteTia.Anotadores.Email;
using JalteTia.Serializacao;

namespace JalteTia.Utilitarios.Email
{
    [Serializable]
    public abstract class EnderecoDeEmailAbstrato : ISerializavel
    {
        public abstract string obtemEndereco();
        public abstract void Serialize(ObjetoSerializacao Dicionario);
    }
}
