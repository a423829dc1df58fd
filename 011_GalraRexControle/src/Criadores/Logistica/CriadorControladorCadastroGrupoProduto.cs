/*
 * Returns a new product category registration controller for the screen and passes the padrao flag
 * on to its constructor.
 */
using GalraRex.Controle.Controladores.Logistica;

namespace GalraRex.Controle.Criadores.Logistica
{
    public class CriadorControladorCadastroGrupoProduto
    {
        public static GalraRex.Controle.Interfaces.Controladores.Logistica.IControladorCadastroCategoriaProduto CrieControladorCadastroGrupoProduto(JalteTia.Apresentacao.Interfaces.ITela tela, bool padrao)
        {
            return new ControladorCadastroCategoriaProduto(tela, padrao);
        }
    }
}
