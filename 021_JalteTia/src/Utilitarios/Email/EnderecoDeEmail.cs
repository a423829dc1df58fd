/*
 * A single e-mail address with an optional display name, stored in ObjetoSerializacao under the
 * keys Endereco and Display. The string constructors trim the address, and the one-argument
 * constructor reuses the address as the display name.
 */
namespace JalteTia.Utilitarios.Email
{
    using System;
    using JalteTia.Serializacao;
    using System.Text.RegularExpressions;

    [Serializable]
    public class EnderecoDeEmail : EnderecoDeEmailAbstrato
    {
        public static Regex ExpRegularEmail = new Regex(@"\w+([-+.']\w+)*@\w+([-.]\w+)*\.\w+([-.]\w+)*");

        private string _endereco = string.Empty;
        private string _display = string.Empty;

        public static EnderecoDeEmail VAZIO = null;


        /// <summary>
        /// Construtor do Endereco 
        /// </summary>
        /// <param name="endereco">Endereco de e-mail da pessoa formato abc@dominio.provider</param>
        public EnderecoDeEmail(string endereco)
        {
            iniciaValores(endereco, endereco);
        }

        public EnderecoDeEmail(ObjetoSerializacao Dicionario)
        {
            // Reads the raw fields back, so an empty Display that was stored still falls back to
            // the address.
            _endereco = Dicionario.Get<string>("Endereco");
            _display  = Dicionario.Get<string>("Display");
        }

        public EnderecoDeEmail(string endereco, string display)
        {
            iniciaValores(endereco, display);
        }

        public string Display
        {
            // An empty or null display name falls back to the address, so callers get the address
            // itself as the label.
            get { if (string.IsNullOrEmpty(_display)) return _endereco; else return _display; }
            set { _display = value; }
        }

        public override string obtemEndereco()
        {
            return _endereco;
        }

        private void iniciaValores(string endereco, string display)
        {
            // Only the address is trimmed; the display name is stored as given. A null address
            // throws NullReferenceException here.
            endereco = endereco.Trim();
            _endereco = endereco;
            Display = display;
        }

        public override void Serialize(ObjetoSerializacao Dicionario)
        {
            Dicionario.Add("Endereco", _endereco);
            Dicionario.Add("Display", _display);
        }
    }
}
