/*
 * Declares a report e-mail screen contract with read-write checked and enabled states for a client
 * checkbox and a supplier checkbox.
 */
namespace GalraRex.Controle.Interfaces.CIH.Relatorios 
{
    public interface ITelaEmailRelatorio 
    {
        bool CheckBoxClienteMarcado { get; set; }
        bool CheckBoxFornecedorMarcado { get; set; }
        bool CheckBoxClienteHabilitado { get; set; }
        bool CheckBoxFornecedorHabilitado { get; set; }
    }
}
