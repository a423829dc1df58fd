/*
 * Opens the general lookup form for one cadastro type as a modal dialog and returns the code and
 * description chosen there.
 */
using GalraRex.CIH_WinForms.Consultas;
using GalraRex.DominioProblema.Consultas;

namespace GalraRex.CIH_WinForms.Utilidades
{
    public class UtilitarioConsultaInterop : IUtilitarioConsultaInterop
    {
        public IRetornoConsultaCadastroInterop Consultar(string tipoCadastro)
        {
            // tipoCadastro holds the ETipoCadastro value as digits; int.Parse throws on anything
            // else.
            FormConsultaCadastroGeral consulta =
                new FormConsultaCadastroGeral((ETipoCadastro)int.Parse(tipoCadastro), false);

            RetornoConsultaCadastroInterop retorno =
                new RetornoConsultaCadastroInterop();

            
            
            consulta.ShowDialog();
            // Read after ShowDialog returns, so they reflect the user's final choice.
            retorno.Codigo = consulta.CodigoSelecionadoS;
            retorno.Descricao = consulta.DescricaoSelecionado;

            return retorno;
        }
    }
}
