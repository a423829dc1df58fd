/*
 * Describes one module assembly by its short and full names, whether it is present on the client
 * side and on the server side, and whether it has been loaded; it holds only data, with no
 * behaviour of its own.
 */
namespace JalteTia.Distribuicao 
{
    public class AssemblyModulo
    {
        #region Atributos

        private bool _carregado;
        private bool _estaNoCliente;
        private bool _estaNoServer;
        private string _nome;
        private string _fullName;

        #endregion

        /// <summary>
        /// Sets the location flags and both names through the properties. Carregado is not touched
        /// here, so a new instance starts with it false until a caller sets it.
        /// </summary>
        public AssemblyModulo(bool estahCliente, bool estahServer, string nome, string fullname)
        {
            EstaNoCliente = estahCliente;
            EstaNoServer = estahServer;
            Nome = nome;
            FullName = fullname;
        }

        #region Propriedades

        public bool EstaNoCliente
        {
            get { return _estaNoCliente; }
            set { _estaNoCliente = value; }
        }

        public bool EstaNoServer
        {
            get { return _estaNoServer; }
            set { _estaNoServer = value; }
        }

        public string Nome
        {
            get { return _nome; }
            set { _nome = value; }
        }

        public bool Carregado
        {
            get { return _carregado; }
            set { _carregado = value; }
        }

        public string FullName
        {
            get { return _fullName; }
            set { _fullName = value; }
        }
        #endregion
    }
}
