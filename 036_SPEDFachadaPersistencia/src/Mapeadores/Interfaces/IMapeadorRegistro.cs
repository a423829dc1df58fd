using JalteTia.Apresentacao.Dinamica.Intefaces;

namespace SPED.FachadaPersistencia.Mapeadores.Interfaces
{
    /// <summary>
    /// Contract for persisting generic dynamic records of type IDadosInformacao. Save, update and
    /// delete report their outcome as a bool, while the search takes a record carrying its
    /// parameters and returns the match.
    /// </summary>
    public interface IMapeadorRegistro
    {
        /// <summary>
        /// Realiza o salvamento do registro no banco de dados
        /// </summary>
        bool SalvarRegistro(IDadosInformacao registro);

        /// <summary>
        /// Atualiza o registro no banco de dados
        /// </summary>
        bool Atualizarregistro(IDadosInformacao registro);

        /// <summary>
        /// Exclui o registro do banco de dados
        /// </summary>
        bool ExcluirRegistro(IDadosInformacao registro);

        /// <summary>
        /// Pesquisa o registro de acordo com os seus parametros
        /// </summary>
        IDadosInformacao PesquisarRegistro(IDadosInformacao registro);
    }
}
