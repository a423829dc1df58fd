/*
 * Declares an empty facade class in the ERP facade namespace, with no members.
 */
using ForcaDeVendas.FachadaPersistencia.Mapeadores.Cadastros;
using ForcaDeVendas.DominioProblema.Interfaces;
using ForcaDeVendas.DominioProblema.Entidades;
using JalteTia.DominioProblema;

namespace ForcaDeVendas.FachadaPersistencia.Fachadas.ERP
{
    public class FachadaCliente
    {
    }
}
