/*
 * Screen contract that exposes the company name shown as text.
 */
namespace SPED.Controle.Interfaces.CIH
{
    using JalteTia.Apresentacao.Interfaces;

    public interface ITelaForm1 : ITela
    {
        string Empresa { get; set; }
    }
}
