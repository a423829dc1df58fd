/*
 * Adds no members and only inherits the RelatorioBase printing operations.
 */
namespace ZalroTro.Relatorios.Compras
{
    public class RelatorioCompras : RelatorioBase
    {

    }
}
