/*
 * Provides the abstract base for a layout document: a list of blocks plus the data rows filled in
 * for them, grouped by block identifier. Constructing a document makes it the current document of
 * the shared composition manager and fetches its header from the shared table. Lookups go from the
 * document to its blocks and on to records, and record data is found by walking the per-block data
 * trees. Subclasses supply loading, filling and file generation.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BRIREVAN.Ajudantes.PreparadorDeDocumento;
using BRIREVAN.Enumeradores;
using static BRIREVAN.Formatacao.DelagateFromatacao;
using BRIREVAN.InterfacesNegocio;
using System.Text;
using BRIREVAN.Utilidades;

namespace BRIREVAN.Negocio
{
    public abstract class Documento : InformacaoDigital, IDocumento
    {
        private IList<IBloco> _blocos;
        /// <summary>
        /// Keyed by block identifier. Each list holds the top-level data items of that block.
        /// </summary>
        private IDictionary<string, IList<IDadosInformacaoDigital>> _dadosBlocos = new Dictionary<string, IList<IDadosInformacaoDigital>>();
        private DelegateSeparador _separador;
        
        #region constructores e inicializadores

        protected Documento(string mnemonico, string descricao, EnumeradorTipoDocumento tipo, DelegateSeparador separador)
        {
            // This runs before anything else, so the most recently constructed document is the one
            // the singleton refers to.
            GerenteComposicaoEstruturaHierarquica.Instancia.Documento = this;
            Cabecalho = GerenteCabecalhoInformacao.ObtenhaCabecalhoDocumento(mnemonico, descricao, tipo);
            Separador = separador;
        }
        #endregion

        #region DE_IDocumentoDigital

        public string Descricao
        {
            get { return Cabecalho.Descricao; }
            // The header is shared through the table, so this setter changes the description seen
            // by every document built with the same mnemonic.
            set { Cabecalho.Descricao = value; }
        }

        public IList<IBloco> Blocos
        {
            get { return _blocos; }
            set { _blocos = value; }
        }

        public override int NumeroLinhas
        {
           get { return GerenteComposicaoEstruturaHierarquica.Instancia.NumeroLinhas(); }
        }

        public EnumeradorTipoDocumento TipoDocumento
        {
            get { return ((ICabecalhoDocumento)Cabecalho).TipoDocumento; }
            set { ((ICabecalhoDocumento)Cabecalho).TipoDocumento = value; }
        }

        public void Limpar()
        {
            // Clears only the filled-in data. Blocos and the header stay as they are.
            _dadosBlocos.Clear();
        }

        public DelegateSeparador Separador
        {
            get { return _separador; }
            set { _separador = value; } 
        }

        public IDictionary<string, IList<IDadosInformacaoDigital>> DadosBlocos
        {
            get { return _dadosBlocos; }
        }

        public virtual IBloco ObtenhaBloco(string identificador)
        {
            // Blocos starts out null until a subclass assigns it, so this guard returns null in
            // that case.
            if (Blocos == null || Blocos.Count == 0) return null;
            return Blocos.FirstOrDefault(blc => blc.Identificador == identificador);
        }

        public virtual IRegistro ObtenhaRegistro(string identificador)
        {
            // Unlike ObtenhaBloco, this loop needs Blocos to be assigned.
            foreach (var bloco in Blocos)
            {
                IRegistro retorno = bloco.ObtenhaRegistro(identificador);
                if (retorno != null) return retorno;
            }
            return  null; 
        }

        public IList<IDadosInformacaoDigital> ObtenhaDadosBloco(IRegistro registro)
        {
            // The lookup is keyed by the identifier of the block that owns the record.
            if (DadosBlocos.ContainsKey(registro.Bloco.Identificador))
                return DadosBlocos[registro.Bloco.Identificador];
            // On a first request, an empty list is stored and returned, so even a read adds an
            // entry for the block.
            DadosBlocos[registro.Bloco.Identificador] = new List<IDadosInformacaoDigital>();
            return DadosBlocos[registro.Bloco.Identificador];
        }
        public IList<IDadosInformacaoDigital> ObtenhaDadosRegistro(IRegistro registro)
        {
            IList<IDadosInformacaoDigital> dados = ObtenhaDadosBloco(registro);
            return ObtenhaDadosRegistroRecursivo(registro, dados);
        }
        private IList<IDadosInformacaoDigital> ObtenhaDadosRegistroRecursivo(IRegistro registro, IList<IDadosInformacaoDigital> dados)
        {
            IList<IDadosInformacaoDigital> ret = new List<IDadosInformacaoDigital>();
            // A data item whose Referencia matches the record is collected, and its children are
            // not searched. Any other item has its descendants searched recursively, and the
            // matches are appended in tree order.
            foreach (var dado in dados)
            {
                if(dado.Referencia.Equals(registro))
                    ret.Add(dado);
                else
                    ret = ret.Concat(ObtenhaDadosRegistroRecursivo(registro, dado.Descendentes)).ToList();
            }
            return ret;
        }

        public IDadosInformacaoDigital ObtenhaDadoRegistro(IRegistro registro, int nroCampo, string valor)
        {
            IList<IDadosInformacaoDigital> datosRegistro = ObtenhaDadosRegistro(registro);
            // Returns the first data row whose field nroCampo equals valor, or null if there is
            // none.
            return datosRegistro.FirstOrDefault(dado => dado.Valor.ObtenhaValor(nroCampo).Equals(valor));
        }
        public override string ToString()
        {
            StringBuilder sb = new StringBuilder();
            // Output follows the dictionary's enumeration order, not the blocks' Ordem.
            foreach (IList<IDadosInformacaoDigital> iDados in _dadosBlocos.Values)
            {
                foreach(IDadosInformacaoDigital dado in iDados)
                {
                    sb.Append(dado.ToString());
                }
            }
            return sb.ToString();
        }
        #endregion

        public abstract bool AssinarDigitalmente { get; set; }
        public abstract void GerarAquivoDoDocumento(string path);
        public abstract string NomeArquivo { get; }
        public abstract void Iniciar(string layout);

        public abstract void Preencher();
    }
}
