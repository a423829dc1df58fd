/*
 * Contract for an address entry screen, also exposed by ICadastroPessoa as ControleEndereco. A
 * controller reads and writes the edited fields, gets and sets the whole address list, shows
 * validation messages and clears the form. The grid is exposed as a BindingSource.
 */
using DradaRix.PrototipoCriador.Interfaces.DominioProblema;
using DradaRix.PrototipoCriador.Uteis.Enumeradores;
using JalteTia.Apresentacao.Interfaces;
using System.Collections.Generic;
using System.Windows.Forms;
using JalteTia.Enumeradores.Apresentacao;

namespace DradaRix.Controle.Interfaces.CIH
{
  public interface ICadastroEndereco :
    ITela
  {
    BindingSource ObtenhaGrade();

    long Codigo { get; set; }
    string CEP { get; set; }
    string Logradouro { get; set; }
    string Numero { get; set; }
    string Complemento { get; set; }
    string Bairro { get; set; }
    ETipoEndereco TipoEndereco { get; set; }
    EnumeradorEstadosTela StatusTela { get; }

    IList<IEndereco> ObtenhaEnderecos();
    void DefinaEnderecos(IList<IEndereco> enderecos);
    void ExibaInconsistencias(IList<string> inconsistencias);

    void Limpar();
  }
}
