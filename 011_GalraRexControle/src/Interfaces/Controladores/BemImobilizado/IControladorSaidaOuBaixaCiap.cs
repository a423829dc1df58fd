/*
 * Declares a CIAP exit-or-write-off controller with a load call, the ETipoMovimentacaoBem choices
 * as an IList, and parameterless update and delete calls.
 */
using GalraRex.PrototipoCriador.Uteis.Enumeradores;
using System.Collections.Generic;

namespace GalraRex.Controle.Interfaces.Controladores.BemImobilizado
{
    public interface IControladorSaidaOuBaixaCiap
    {
        // métodos para popular os combos com enums
        void Carregar();
        IList<ETipoMovimentacaoBem> ObtenhaTiposMovimentacoes();

        void Atualizar();
        void Excluir();
    }
}
