/*
 * Abstract typed enumeration of data-editor kinds for query criteria, where each kind carries the
 * comparison operators it offers. Each static property builds a new concrete editor on every call,
 * with a fixed id and description, and fills its operator list. Changes to a returned list
 * therefore never reach later calls. Concrete editors take part in two visitor schemes: one
 * visitor acts on the editor, and the other obtains an ObjetoValorCriterio from it.
 */
using System;
using System.Collections.Generic;

using JalteTia.Apresentacao.ControleCriteriosConsulta;
using JalteTia.Apresentacao.ControleCriteriosConsulta.Editores;
using JalteTia.DominioProblema.AjudanteConsulta;

namespace JalteTia.Enumeradores.Apresentacao
{
    [System.Serializable]
    public abstract class ETipoEditorDados : EnumeradorAbstrato<ETipoEditorDados>
    {
        /// <summary>
        /// Starts empty for each instance; the static properties fill it after construction.
        /// </summary>
        private  IList<EOperadorCriterio> _operadoresAssociados = new List<EOperadorCriterio>();

        protected ETipoEditorDados(object id, string descricao) : base(id, descricao) { }

        protected ETipoEditorDados(object id) : base(id) { }

        /// <summary>
        /// Id 1, and the only kind that also offers IniciaCom.
        /// </summary>
        public static  EditorAlfanumerico Alfanumerico
        {
            get
            {
                EditorAlfanumerico alfa = new EditorAlfanumerico(1, "Alfanumérico");
                alfa.OperadoresAssociados.Add(EOperadorCriterio.Igual);
                alfa.OperadoresAssociados.Add(EOperadorCriterio.Diferente);
                alfa.OperadoresAssociados.Add(EOperadorCriterio.IniciaCom);
                alfa.OperadoresAssociados.Add(EOperadorCriterio.MaiorIgual);
                alfa.OperadoresAssociados.Add(EOperadorCriterio.MenorIgual);
                return alfa;
            }
        }

        /// <summary>
        /// Id 2, with the equality and range operators but without IniciaCom.
        /// </summary>
        public static EditorNumerico Numerico
        {
            get
            {
                EditorNumerico numerico = new EditorNumerico(2,"Numerico");
                numerico.OperadoresAssociados.Add(EOperadorCriterio.Igual);
                numerico.OperadoresAssociados.Add(EOperadorCriterio.Diferente);
                numerico.OperadoresAssociados.Add(EOperadorCriterio.MaiorIgual);
                numerico.OperadoresAssociados.Add(EOperadorCriterio.MenorIgual);

                return numerico;
            }
        }

        public static EditorDataHora DataHora
        {
            get
            {
                EditorDataHora dataHora = new EditorDataHora(3,"DataHora");
                dataHora.OperadoresAssociados.Add(EOperadorCriterio.Igual);
                dataHora.OperadoresAssociados.Add(EOperadorCriterio.Diferente);
                dataHora.OperadoresAssociados.Add(EOperadorCriterio.MaiorIgual);
                dataHora.OperadoresAssociados.Add(EOperadorCriterio.MenorIgual);
                
                return dataHora;
            }
        }

        /// <summary>
        /// Id 4, offering only EntreDoisValores.
        /// </summary>
        public static EditorIntervaloDatas IntevaloDatas
        {
            get
            {
                EditorIntervaloDatas dataHora = new EditorIntervaloDatas(4,"Intervalo Datas");
                dataHora.OperadoresAssociados.Add(EOperadorCriterio.EntreDoisValores);

                 return dataHora;
            }
        }

        public  IList<EOperadorCriterio> OperadoresAssociados
        {
            get { return _operadoresAssociados; }
            // Assigning replaces the whole collection for this instance only.
            set { _operadoresAssociados = value; }
        }

        /// <summary>
        /// Concrete editors implement both overloads, and the type of visitor passed selects which
        /// one runs.
        /// </summary>
        public abstract  void AceiteVisita(VisitanteAbstratoEditorDados visitante);

        public abstract  ObjetoValorCriterio AceiteVisita(VisitanteAbstratoObtecaoDados visitante);

    }
}
