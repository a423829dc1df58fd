using System;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Papel;
using GalraRex.PrototipoCriador.Uteis.Enumeradores;

namespace GalraRex.DominioProblema.Papel
{
    /// <summary>
    /// Equality by Codigo, and only against Email instances.
    /// </summary>
    [Serializable]
    public class Email : IEmail
    {
        #region IEmail Members

        /// <summary>
        /// Gets or sets the codigo.
        /// </summary>
        /// <value>The codigo.</value>
        public long Codigo { get; set; }

        /// <summary>
        /// Gets or sets the endereco de email.
        /// </summary>
        /// <value>The endereco de email.</value>
        public string EnderecoDeEmail { get; set; }

        /// <summary>
        /// Gets or sets the descricao email.
        /// </summary>
        /// <value>The descricao email.</value>
        public string DescricaoEmail { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [recebe documentos].
        /// </summary>
        /// <value><c>true</c> if [recebe documentos]; otherwise, <c>false</c>.</value>
        public bool RecebeDocumentos { get; set; }

        /// <summary>
        /// Gets or sets the type email.
        /// </summary>
        /// <value>The type email.</value>
        public ETipoEmail TipoEmail { get; set; }

        #endregion

        /// <summary>
        /// Returns null when EnderecoDeEmail is not set.
        /// </summary>
        public override string ToString()
        {
            return EnderecoDeEmail;
        }

        /// <summary>
        /// GetHashCode is not overridden, so equal emails may hash differently in sets and
        /// dictionaries.
        /// </summary>
        public override bool Equals(object obj)
        {
            return obj is Email && (obj as Email).Codigo.Equals(Codigo);
        }
    }
}
