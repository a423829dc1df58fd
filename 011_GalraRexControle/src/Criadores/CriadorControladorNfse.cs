/*
 * Builds a new ControladorNfse on each call and hands it out as IControladorNfse, so callers
 * depend only on the interface.
 */
using GalraRex.Controle.Controladores.Movimentacao;
using GalraRex.Controle.Interfaces.Controladores.Autenticacao;
using GalraRex.Controle.Interfaces.Controladores.Movimentacao;
using JalteTia.Apresentacao.Interfaces;

namespace GalraRex.Controle.Criadores
{
    public class CriadorControladorNfse
    {
        public static IControladorNfse CrieControladorNfse()
        {
            return new ControladorNfse();
        }
    }
}
