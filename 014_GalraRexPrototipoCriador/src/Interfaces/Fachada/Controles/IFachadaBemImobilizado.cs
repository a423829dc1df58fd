/*
 * Declares fixed-asset operations: insert, modify, delete, search by a product filter plus free
 * text, and list assets by merchandise type.
 */
namespace GalraRex.PrototipoCriador.Interfaces.Fachada.Controles
{
    using System.Collections.Generic;
    using DominioProblema.BemImobilizado;
    using JalteTia.Anotadores.Distribuicao;
    using Uteis.Enumeradores;

    [ObjetoRemoto]
    public interface IFachadaBemImobilizado
    {
        void Insira(IBemImobilizado IBemImobilizado);
        void Modifique(IBemImobilizado IBemImobilizado);
        IList<IBemImobilizado> ObtenhaTodos(EFitroPesquisaProduto EFitroPesquisaProduto, string Texto);
        void Exclua(IBemImobilizado IBemImobilizado);
        IList<IBemImobilizado> ObtenhaBemImobilizados(ETipoMercadoria ETipoMercadoria);
    }
}
