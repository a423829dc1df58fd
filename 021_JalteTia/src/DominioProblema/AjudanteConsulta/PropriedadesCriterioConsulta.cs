/*
 * Names the class and entity a query concept targets. ConceitoMontagemCriterio uses ClasseObjeto's
 * name as its text form, so ClasseObjeto must be set before that text is asked for.
 */
using System;
using System.Reflection;
using JalteTia.Persistencia.Entidades;

namespace JalteTia.DominioProblema.AjudanteConsulta
{
    public class PropriedadesCriterioConsulta
    {
        private Type _classeObjeto;
        private PropertyInfo _propriedadeLigacao;
        private Entidade _entidade;

        public Type ClasseObjeto
        {
            get { return _classeObjeto; }
            set { _classeObjeto = value; }
        }

        public Entidade Entidade
        {
            get { return _entidade; }
            set { _entidade = value; }
        }
    }
}
