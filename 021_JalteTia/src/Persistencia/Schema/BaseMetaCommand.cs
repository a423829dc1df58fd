/*
 * Abstract base for classes that produce database-specific query text for reading schema: tables,
 * columns of a table, constraint keys and constraint references. Subclasses supply each query;
 * Instancia holds another command object that callers can set and read.
 */
using System;
using JalteTia.Persistencia.Interfaces;

namespace JalteTia.Persistencia.Schema
{
    public abstract class BaseMetaCommand
    {
        /// <summary>
        /// Never set by this class; it holds whatever command is assigned through Instancia.
        /// </summary>
        private BaseMetaCommand _instancia;

        public BaseMetaCommand Instancia
        {
            get
            {
                return _instancia;
            }
            set
            {
                _instancia = value;
            }
        }

        #region Estrutura e Informações da Base de dados.

        public abstract string ObtenhaQueryConstraintsReferences(IEntidade tabela);
        public abstract string ObtenhaQueryConstraitKeys();
        /// <summary>
        /// The overload with ctype narrows the constraints of the table to the kind that Enum value
        /// names.
        /// </summary>
        public abstract string ObtenhaQueryConstraintsParaTabela(IEntidade table, Enum ctype);
        public abstract string QueryToColumnsTable(IEntidade table);
        /// <summary>
        /// Returns the query that lists tables; the table-based methods take an IEntidade to target
        /// one table.
        /// </summary>
        public abstract string QueryToTables();
        public abstract string ObtenhaQueryConstraintsReferences();
        public abstract string ObtenhaQueryConstraintsParaTabela(IEntidade table);


        #endregion


    }
}
