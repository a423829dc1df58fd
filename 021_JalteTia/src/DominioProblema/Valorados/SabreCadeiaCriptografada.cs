using System;

using JalteTia.DominioProblema;
using JalteTia.Utilitarios;


namespace JalteTia.DominioProblema.Valorados
{
    /// <summary>
    /// Esta classe encapsula e controla uma cadeia criptografada por Hash
    /// Seu valor jamais depende da string primária usada para parametrizar seu 
    /// valor na inicialização
    /// Atenção para que parâmetro de inicialização nunca seja nulo.
    /// Obs: Em caso de Strings em branco o parâmetro de criação deve ser 
    /// string.Empty 
    /// </summary>
   [System.Serializable]
    public struct SabreCadeiaCriptografada
    {
        private string _cadeia;

        /// <summary>
        /// The conversion is implicit, so assigning plain text encrypts it.
        /// </summary>
        public static implicit operator SabreCadeiaCriptografada(String Texto)
        {
            return new SabreCadeiaCriptografada { StringSegura = UtilitarioCriptografia.encryptText(Texto) };
        }

        public static explicit operator String(SabreCadeiaCriptografada cadeia)
        {
            // A default struct has a null field and reads back as an empty string, without calling
            // decryptText.
            if (cadeia._cadeia==null) return string.Empty;
            return UtilitarioCriptografia.decryptText(cadeia._cadeia);
        }

        public override string ToString()
        {
            // ToString returns the decrypted text.
            return (string)this;
        }

        public string StringSegura
        {
             get { return _cadeia; }
            set { _cadeia = value; }
        }
    }
}
