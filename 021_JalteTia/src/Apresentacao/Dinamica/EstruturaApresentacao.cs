/*
 * Describes a dynamic screen: its data source, business type, display form, name and title. Campos
 * is not stored here but forwarded to Dados, so reading or setting it while Dados is null throws
 * NullReferenceException.
 */
using System.Collections.Generic;

using JalteTia.Enumeradores.Apresentacao;
using JalteTia.Apresentacao.Dinamica.Intefaces;

namespace JalteTia.Apresentacao.Dinamica
{
    public class EstruturaApresentacao
    {
        private IDadosInformacao _dados;
        private EnumeradorNegocioApresentacao _tipo;
        /// <summary>
        /// GerenteApresentacaoDinamica checks Forma.Identificador: 1 opens the screen as a modal
        /// dialog, and any other value opens it as an MDI child.
        /// </summary>
        private EnumeradorFormaApresentacao _forma;
        private string _nome;
        private string _titulo;

        public IDadosInformacao Dados
        {
            get { return _dados; }
            set { _dados = value; }
        }

        public IList<CampoInformacao> Campos
        {
            get { return Dados.Campos; }
            set { Dados.Campos = value; }
        }

        public EnumeradorNegocioApresentacao Tipo
        {
            get { return _tipo; }
            set { _tipo = value; }
        }

        public EnumeradorFormaApresentacao Forma
        {
            get { return _forma; }
            set { _forma = value; }
        }

        public string Nome
        {
            get { return _nome; }
            set { _nome = value; }
        }

        public string Titulo
        {
            get { return _titulo; }
            set { _titulo = value; }
        }
    }
}
