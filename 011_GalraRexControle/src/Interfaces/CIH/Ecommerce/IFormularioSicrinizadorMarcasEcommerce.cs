/*
 * ObtenhaMarcas supplies the IMarca list to synchronize, and AtualizaGrid takes the synchronized
 * list back for display.
 */
using System.Collections.Generic;
using GalraRex.PrototipoCriador.Interfaces.DominioProblema.Logistica;
using JalteTia.Apresentacao.Interfaces;

namespace GalraRex.Controle.Interfaces.CIH.Ecommerce
{
    public interface IFormularioSicrinizadorMarcasEcommerce : ITela
    {
        IList<IMarca> ObtenhaMarcas();
        void AtualizaGrid(IList<IMarca> marcasSincronizadas);
    }
}
