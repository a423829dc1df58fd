/*
 * Declares no members and inherits every RelatorioBase operation unchanged.
 */
namespace ZalroTro.Relatorios.Financeiro
{
    public class RelatorioFinanceiro : RelatorioBase
    {

    }
}
