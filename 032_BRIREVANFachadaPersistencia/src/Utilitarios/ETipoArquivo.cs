/*
 * Enumeration-style type for the two report files. Each entry pairs an id and description with its
 * XML layout file name and its field separator.
 */
using System;
using JalteTia.Enumeradores;

namespace BRIREVAN.FachadaPersistencia.Utilitarios
{
    [Serializable]
    public class ETipoArquivo : EnumeradorAbstrato<ETipoArquivo>
    {
        private string _nomeArquivo;
        private readonly string _separador;
        
        public ETipoArquivo(Object id, string descricao, string nomeArquivo, string separador): this(id,descricao)
        {
            _nomeArquivo = nomeArquivo;
            _separador = separador;
        }

        /// <summary>
        /// This constructor and the id-only one leave NomeArquivo and Separador null.
        /// </summary>
        public ETipoArquivo(Object id, string descricao) : base(id, descricao)
        {
        }

        public ETipoArquivo(Object id) : base(id)
        { 
        }
        /// <summary>
        /// These properties are expression-bodied, so every read builds a new instance, and a
        /// change to NomeArquivo on one is not seen by the next read.
        /// </summary>
        public static ETipoArquivo SabreIndirectCustomer => new ETipoArquivo(1, "SabreIndirectCustomer", "SabreIndirectCustomer.config.xml", ";");
        public static ETipoArquivo SabreSellOut => new ETipoArquivo(2, "SabreSellOut", "SabreSellOut.config.xml", ";");

        public string NomeArquivo
        {
            get { return _nomeArquivo; }
            set { _nomeArquivo = value; }
        }

        public string Separador
        {
            get { return _separador; }
        }
    }
}
