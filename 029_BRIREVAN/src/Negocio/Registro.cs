/*
 * A layout record whose identifier, description, level and multiplicity live in a header obtained
 * at construction. It also keeps its block, its parent record, its child records and its fields.
 * The line count is delegated to the shared composition manager.
 */
using System.Collections.Generic;
using BRIREVAN.Interfaces;
using BRIREVAN.InterfacesNegocio;
using BRIREVAN.Enumeradores;
using BRIREVAN.Ajudantes.PreparadorDeDocumento;
using BRIREVAN.Utilidades;

namespace BRIREVAN.Negocio
{
    public class Registro : InformacaoDigital, IRegistro
    {
        #region Propriedades

        public override int NumeroLinhas
        {
            get { return GerenteComposicaoEstruturaHierarquica.Instancia.NumeroLinhas(this); }
        }

        public string Identificador
        {
            get { return Cabecalho.Mnemonico; }
            set { Cabecalho.Mnemonico = value; }
        }

        public string Descricao
        {
            get { return Cabecalho.Descricao; }
            set { Cabecalho.Descricao = value; }
        }

        public int Nivel
        {
            // Casts the header with as; if Cabecalho is not an ICabecalhoRegistro the cast yields
            // null and the access throws NullReferenceException.
            get { return (Cabecalho as ICabecalhoRegistro).Nivel; }
            set { (Cabecalho as ICabecalhoRegistro).Nivel = value; }
        }

        public EnumeradorMultiplicidade Multiplicidade
        {
            get { return (Cabecalho as ICabecalhoRegistro).Multiplicidade; }
            set { (Cabecalho as ICabecalhoRegistro).Multiplicidade = value; }
        }

        /// <summary>
        /// This list starts empty and may be replaced by assignment.
        /// </summary>
        public IList<IRegistro> Descendentes
        {
            get { return _filhos; }
            set { _filhos = value; }
        }

        /// <summary>
        /// No list is created for fields, so this is null until a list is assigned.
        /// </summary>
        public IList<ICampo> Campos
        {
            get { return _campos; }
            set { _campos = value; }
        }

        /// <summary>
        /// Set neither by the constructor nor by AdicioneFilho; it is null until assigned.
        /// </summary>
        public IRegistro Ancestral
        {
            get { return _pai; }
            set { _pai = value; }
        }

        public IBloco Bloco
        {
            get { return _bloco; }
            set { _bloco = value; }
        }

        #endregion

        public Registro(string mnemonico, string descricao, int nivel, EnumeradorMultiplicidade multiplicidade, IBloco bloco)
        {
            // Identificador, Descricao, Nivel and Multiplicidade all read through this header, so
            // it has to be assigned before any of them is used.
            Cabecalho = GerenteCabecalhoInformacao.ObtenhaCabecalhoRegistro(mnemonico, descricao, nivel, multiplicidade);
            Bloco = bloco;
        }

        #region Metodos Publicos
        /// <summary>
        /// Appends to whichever list Descendentes holds at that moment and leaves the child's
        /// Ancestral unchanged.
        /// </summary>
        public void AdicioneFilho(IRegistro registro)
        {
            _filhos.Add(registro);
        }
        #endregion

        #region Atributos
        private IBloco      _bloco;
        private IRegistro   _pai;
        private IList<IRegistro> _filhos = new List<IRegistro>();
        private IList<ICampo> _campos;
        #endregion
    }
}
