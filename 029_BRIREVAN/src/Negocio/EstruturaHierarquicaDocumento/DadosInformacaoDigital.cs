/*
 * One node of a document's data tree. It points to the layout record it fills in, holds that
 * record's field values and lists its child nodes. ToString turns the node and its whole subtree
 * into text lines.
 */
using System.Collections.Generic;
using BRIREVAN.InterfacesNegocio; 


namespace BRIREVAN.Negocio.EstruturaHierarquicaDocumento
{
    public class DadosInformacaoDigital : IDadosInformacaoDigital
    {

        #region Construtores
        /// <summary>
        /// Starts with an empty record value and no children; Ancestral is not set here and stays
        /// null until assigned.
        /// </summary>
        public DadosInformacaoDigital(IRegistro referencia, IRegistro pai)
        {
            Pai = pai;
            Referencia = referencia;
            _valor = new ValorRegistro();
            _descendentes = new List<IDadosInformacaoDigital>();
        }
        #endregion

        #region Propriedades

        public IRegistro Pai
        {
            get { return _pai; }
            set { _pai = value; }
        }

        public IRegistro Referencia
        {
            get { return _referencia; }
            set { _referencia = value; }
        }

        public IValorRegistro Valor
        {
            get { return _valor; }
            set { _valor = value; }
        }

        public IList<IDadosInformacaoDigital> Descendentes
        {
            get { return _descendentes; }
            set { _descendentes = value; }
        }

        /// <summary>
        /// Unlike Pai, which is a layout record, this is the parent data node.
        /// </summary>
        public IDadosInformacaoDigital Ancestral
        {
            get { return _ancestral; }
            set { _ancestral = value; }
        }

        #endregion

        /// <summary>
        /// Writes this node's line first, then each child's full text in list order, depth first: a
        /// node A with children B and C, where B has child D, gives A, B, D, C.
        /// </summary>
        public override string ToString()
        {
            var ret = new System.Text.StringBuilder();
            ret.Append(Valor.ToString());
            foreach (var o in Descendentes)
            {
                ret.Append(o.ToString());

            }
            return ret.ToString();
        }

        #region Atributos - métodos privados

        private IRegistro _pai;
        private IRegistro _referencia;
        private IValorRegistro _valor;
        private IDadosInformacaoDigital _ancestral;
        private IList<IDadosInformacaoDigital> _descendentes;

        #endregion
    }
}
