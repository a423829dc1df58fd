/*
 * Constraint kinds with implicit values, CHECK = 0 through NENHUM = 4; reordering the members
 * renumbers them.
 */
namespace JalteTia.Persistencia.Schema
{
    public enum ConstraintType
    {
        CHECK
        ,
        PRIMARY_KEY
        ,
        FOREIGN_KEY
        ,
        UNIQUE
        ,
        NENHUM
    }
}
