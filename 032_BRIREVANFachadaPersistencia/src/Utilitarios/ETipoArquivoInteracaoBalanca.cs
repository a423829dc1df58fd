/*
 * Enumeration-style type with a single entry that pairs an id and description with the name of its
 * XML configuration file.
 */
using System;
using JalteTia.Enumeradores;

namespace BRIREVAN.FachadaPersistencia.Utilitarios
{
    [Serializable]
    public class ETipoArquivoInteracaoBalanca : EnumeradorAbstrato<ETipoArquivoInteracaoBalanca>
    {
        private string _nomeArquivo;
        public ETipoArquivoInteracaoBalanca(Object id, string descricao, string nomeArquivo) : this(id, descricao)
        {
            _nomeArquivo = nomeArquivo;
        }

        /// <summary>
        /// Constructors without nomeArquivo leave NomeArquivo null.
        /// </summary>
        public ETipoArquivoInteracaoBalanca(Object id, string descricao) : base(id, descricao)
        {
        }

        public ETipoArquivoInteracaoBalanca(Object id) : base(id)
        {
        }
        /// <summary>
        /// This property is expression-bodied, so each read returns a new instance with its own
        /// NomeArquivo.
        /// </summary>
        public static ETipoArquivoInteracaoBalanca SabreGeradorArquivoInteracaoBalanca => new ETipoArquivoInteracaoBalanca(1, "CADTXT", "SabreGeradorArquivoIntegracaoBalanca.config.xml");

        public string NomeArquivo
        {
            get { return _nomeArquivo; }
            set { _nomeArquivo = value; }
        }
    }
}
