/*
 * User credential that holds a numeric code, a company code, a login and a password. It serializes
 * through ISerializable and stores the password in enciphered form. Identity rests on the code
 * alone: Equals and GetHashCode ignore the login and password, and ToString shows the login.
 */
using System;
using System.Reflection;
using System.Text;
using JalteTia.Utilitarios;
using JalteTia.Seguranca.Interfaces;
using System.Runtime.Serialization;
using JalteTia.Enumeradores.Seguranca;

namespace JalteTia.Seguranca.Autenticacao
{
    [Serializable]
    public class Credencial : ICredencial, ISerializable
    {
        private long _codigo;
        private string _login;
        private string _senha;
        public long Codigo
        {
            get { return _codigo; }
            set { _codigo = value; }
        }
        /// <summary>
        /// String view of Codigo for interop callers.
        /// </summary>
        public string CodigoInterop
        {
            get { return _codigo.ToString(); }
            set 
            {
                // TryParse sets the code to zero when the text is not a whole number; for example
                // "42" gives 42, while "abc" or null gives 0.
                long.TryParse(value, out _codigo);
                UtilitarioLogger.EscrevaLogDebug(
                    " Codigo de Usuário atribuido : " + _codigo.ToString(),
                    MethodInfo.GetCurrentMethod().DeclaringType);
            }
        }
        public long CodigoEmpresa { get; set; }

        public string Login
        {
            get { return _login; }
            set { _login = value; }
        }

        public string Senha
        {
            get { return _senha; }
            set { _senha = value; }
        }




        public Credencial() { }

        public Credencial(string Login, string Senha)
        {
            _login = Login;
            _senha = Senha;
        }

        /// <summary>
        /// Hashing and equality both use Codigo, so two credentials with code 5 are equal even when
        /// their logins differ; keep the two methods in step.
        /// </summary>
        public override int GetHashCode()
        {
            return Codigo.GetHashCode();
        }
        public override bool Equals(object obj)
        {
            return (obj is Credencial) && ((obj as Credencial).Codigo == this.Codigo);
        }

        public override string ToString()
        {
            return Login;
        }

        //Serialization implementation
        protected Credencial(SerializationInfo info, StreamingContext context)
        {
            // Only CodigoEmpresa, Codigo, Login and the "@@@" entry are read back. SessaoID and
            // TipoUsuario keep their defaults after deserialization.
            CodigoEmpresa = info.GetInt64("CodigoEmpresa");
            _codigo = info.GetInt64("Codigo");
            _login = info.GetString("Login");
            _senha = UtilitarioDeCriptografia.Decifrar(info.GetString("@@@"));
        }

        /// <summary>
        /// Writes five entries, with the password passed through the cipher under the "@@@" name;
        /// the deserialization constructor must read the same names.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("CodigoEmpresa", CodigoEmpresa);
            info.AddValue("Codigo", _codigo);
            info.AddValue("Login", _login);
            info.AddValue("@@@", UtilitarioCriptografia.encryptText(_senha));
            // The null-conditional stores null when TipoUsuario is null.
            info.AddValue("TipoUsuario", TipoUsuario?.Identificador);
        }
        public string SessaoID { get; set; }

        public ETipoUsuario TipoUsuario { get; set; }
    }
}
