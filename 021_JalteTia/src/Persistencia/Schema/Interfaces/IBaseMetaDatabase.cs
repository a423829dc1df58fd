using System.Collections.Generic;
using JalteTia.Persistencia.Interfaces;
using System.Data.Common;

namespace JalteTia.Persistencia.Schema.Interfaces
{
    ///<summary>Esta interface representa uma base de dados no sistema
    ///</summary>
    public interface IBaseMetaDatabase
    {
        string Name { get; }

        /// <summary>
        /// Loads the schema; Tables is expected to be filled once this has run.
        /// </summary>
        void Load();

        IList<IEntidade> Tables { get;  }

        /// <summary>
        /// Looks up a column of the given table; the key type is open, as object.
        /// </summary>
        IColuna ObtenhaColuna(IEntidade table, object p);

        IEntidade ObtenhaTabela(object p);
    }
}
