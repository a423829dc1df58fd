/*
 * Metadata collections with implicit values Tables = 0, Columns = 1 and Constraints = 2.
 */
namespace JalteTia.Persistencia.Schema
{
    public enum MetaDataCollectionNames
    {
        Tables,
        Columns,
        Constraints
    }
}
