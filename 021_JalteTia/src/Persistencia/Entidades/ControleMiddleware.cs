/*
 * Plain data holder that links one record across IdMiddleware, IdRetaguarda and IdMobilidade,
 * together with a table name, a Tipo code, a vendedor id and an empresa id. It has no logic of its
 * own: the two parameterized constructors fill different subsets of the fields, and every property
 * can be set afterwards.
 */
namespace JalteTia.Persistencia.Entidades
{
    public class ControleMiddleware
    {
        private string _tabela;
        private long _idMiddleware;
        private long _idRetaguarda;
        private long _idMobilidade;
        private int _tipo;

        private long _idVendedor;
        private long _idEmpresa;

        public ControleMiddleware()
        {
        }

        /// <summary>
        /// IdRetaguarda, IdMobilidade, IdVendedor and IdEmpresa stay at 0.
        /// </summary>
        public ControleMiddleware(string tabela, long idMiddleware, int tipo)
        {
            Tabela = tabela;
            IdMiddleware = idMiddleware;
            Tipo = tipo;
        }

        /// <summary>
        /// Tabela stays null. The idVendedor and idEmpresa arguments arrive as int, in that order,
        /// and are widened to long.
        /// </summary>
        public ControleMiddleware(long idMiddleware, long idRetaguarda, long idMobilidade, int tipo, int idVendedor, int idEmpresa)
        {
            IdMiddleware = idMiddleware;
            IdRetaguarda = idRetaguarda;
            IdMobilidade = idMobilidade;
            Tipo = tipo;
            IdEmpresa = idEmpresa;
            IdVendedor = idVendedor;
        }

        public string Tabela
        {
            get { return _tabela; }
            set { _tabela = value; }
        }

        public long IdMiddleware
        {
            get { return _idMiddleware; }
            set { _idMiddleware = value; }
        }

        public long IdRetaguarda
        {
            get { return _idRetaguarda; }
            set { _idRetaguarda = value; }
        }

        public long IdMobilidade
        {
            get { return _idMobilidade; }
            set { _idMobilidade = value; }
        }

        public int Tipo
        {
            get { return _tipo; }
            set { _tipo = value; }
        }
        
        public long IdVendedor
        {
            get { return _idVendedor; }
            set { _idVendedor = value; }
        }
        
        public long IdEmpresa
        {
            get { return _idEmpresa; }
            set { _idEmpresa = value; }
        }
        
    }
}
