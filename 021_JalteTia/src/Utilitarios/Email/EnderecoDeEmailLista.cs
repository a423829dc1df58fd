/*
 * A named group of addresses, which may include nested lists, that presents itself as one
 * comma-separated recipient string. Its name and entries persist under the keys Nome and Emails.
 */
using System;
using System.Collections.Generic;
using System.Text;
using JalteTia.Serializacao;

namespace JalteTia.Utilitarios.Email
{
    [Serializable]
    public class EnderecoDeEmailLista : EnderecoDeEmailAbstrato
    {
        private List<EnderecoDeEmailAbstrato> _enderecos;
        private string _nome;

        public EnderecoDeEmailLista(string nomeDaLista)
        {
            _enderecos = new List<EnderecoDeEmailAbstrato>();
            Nome = nomeDaLista;
        }

        public EnderecoDeEmailLista(ObjetoSerializacao Dicionario)
        {
            _nome = Dicionario.Get<string>("Nome");
            _enderecos = Dicionario.Get<List<EnderecoDeEmailAbstrato>>("Emails");
        }

        public string Nome
        {
            get { return _nome; }
            private set { _nome = value; }
        }

        public override string obtemEndereco()
        {
            // Appends each entry's address followed by a comma, then strips the final comma. E.g.
            // entries a@x and b@y give "a@x,b@y", and an empty list gives an empty string.
            StringBuilder emails = new StringBuilder("");
            foreach (EnderecoDeEmailAbstrato email in _enderecos)
            {
                emails.Append(email.obtemEndereco() + ",");
            }
            string retorno = emails.ToString();
            if (retorno != null && !retorno.Trim().Equals(""))
                retorno = retorno.Substring(0, retorno.ToString().Length - 1);

            return retorno;
        }

        public IList<EnderecoDeEmailAbstrato> Enderecos
        {
            get { return _enderecos; }
            // The setter copies the given sequence, so later changes to the caller's collection do
            // not reach this list; the getter returns the live list.
            set { _enderecos = new List<EnderecoDeEmailAbstrato>(value); }
        }

        public override void Serialize(ObjetoSerializacao Dicionario)
        {
            Dicionario.Add("Nome", _nome);
            Dicionario.Add<EnderecoDeEmailAbstrato>("Emails", _enderecos);
        }
    }
}
