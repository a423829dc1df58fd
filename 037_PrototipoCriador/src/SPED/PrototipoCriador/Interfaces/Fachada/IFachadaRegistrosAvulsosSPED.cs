/*
 * Remote facade for saving, updating, deleting and searching single standalone records of type
 * IDadosInformacao. The first three operations report their outcome as a bool, and search returns
 * a record.
 */
using JalteTia.Anotadores.Distribuicao;
using JalteTia.Apresentacao.Dinamica.Intefaces;
using JalteTia.Distribuicao.Interfaces;

namespace SPED.PrototipoCriador.Interfaces.Fachada
{
    [ObjetoRemoto]
    public interface IFachadaRegistrosAvulsosSPED: IObjetoRemoto
    {
        bool SalvarRegistro(IDadosInformacao registro);

        bool AtualizarRegistro(IDadosInformacao registro);

        bool ExcluirRegistro(IDadosInformacao registro);

        IDadosInformacao PesquisarRegistro(IDadosInformacao registro);
    }
}
