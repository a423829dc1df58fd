/*
 * Email provider that exposes its Configuracao and an id, sends a single MensagemDeEmail or a list
 * of them, and serializes itself through ISerializavel.
 */
using System.Collections.Generic;
using JalteTia.Serializacao;

namespace JalteTia.Utilitarios.Email
{
    public interface IProvider : ISerializavel
    {
        Configuracao ConfiguracaoDoProvider { get; }

        string obtemIdDoProvider();

        void enviar(MensagemDeEmail email);

        void enviar(IList<MensagemDeEmail> emails);
    }
}
