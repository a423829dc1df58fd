/*
 * Contract to insert, modify, delete and list IBemImobilizado records. Listing works either by an
 * EFitroPesquisaProduto filter plus free text or by ETipoMercadoria. The three write methods
 * return void, so callers get no result value to check.
 */
using System.Collections.Generic;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.BemImobilizado;
using GalraRex.PrototipoCriador.Uteis.Enumeradores;

namespace GalraRex.FachadaPersistencia.Mapeadores.Interfaces.Controles
{
    public interface IMapeadorBemImobilizado
    {
        void Insira(IBemImobilizado IBemImobilizado);
        void Modifique(IBemImobilizado IBemImobilizado);
        IList<IBemImobilizado> ObtenhaTodos(EFitroPesquisaProduto EFitroPesquisaProduto, string Texto);

        void Exclua(IBemImobilizado IBemImobilizado);
        IList<IBemImobilizado> ObtenhaBemImobilizados(ETipoMercadoria ETipoMercadoria);
    }
}
