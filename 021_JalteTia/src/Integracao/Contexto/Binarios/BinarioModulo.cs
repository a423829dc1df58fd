/*
 * Plain data holder describing a module binary: its name and full name, whether it has been
 * loaded, and whether it is present on the server and on the client. Each property reads and
 * writes its backing field with no checks.
 */
namespace JalteTia.Integracao.Contexto.Binarios
{
    #region Documentação
    /// <summary>
    /// Classe para armazenar a definição do binário do móculo a ser usado
    /// </summary>
    #endregion
    public class BinarioModulo
    {
        #region [Atributos]
        private bool _carregado;
        private bool _estaNoServer;
        private bool _estaNoCliente;
        private string _nome;
        private string _fullName;
        #endregion

        #region [Propriedade]
        public bool Carregado
        {
            get { return _carregado; }
            set { _carregado = value; }
        }

        public string Nome
        {
            get { return _nome; }
            set { _nome = value; }
        }

        public string FullName
        {
            get { return _fullName; }
            set { _fullName = value; }
        }

        public bool EstaNoServer
        {
            get { return _estaNoServer; }
            set { _estaNoServer = value; }
        }

        public bool EstaNoCliente
        {
            get { return _estaNoCliente; }
            set { _estaNoCliente = value; }
        }
        #endregion
    }
}
