/*
 * Contract for a phone entry screen, shaped like ICadastroEndereco. It has edited fields with the
 * number split into DDD, Prefixo and Sufixo, a BindingSource grid, get and set of the whole phone
 * list, validation messages and clearing.
 */
using DradaRix.PrototipoCriador.Interfaces.DominioProblema;
using DradaRix.PrototipoCriador.Uteis.Enumeradores;
using JalteTia.Apresentacao.Interfaces;
using System.Collections.Generic;
using System.Windows.Forms;
using JalteTia.Enumeradores.Apresentacao;

namespace DradaRix.Controle.Interfaces.CIH
{
  public interface ICadastroTelefone :
    ITela
  {
    BindingSource ObtenhaGrade();
    long Codigo { get; set; }
    string DDD { get; set; }
    string Prefixo { get; set; }
    string Sufixo { get; set; }
    ETipoTelefone TipoTelefone { get; set; }
    EnumeradorEstadosTela StatusTela { get; }

    IList<ITelefone> ObtenhaTelefones();
    void DefinaTelefones(IList<ITelefone> telefones);
    void ExibaInconsistencias(IList<string> inconsistencias);
    void Limpar();
  }
}
