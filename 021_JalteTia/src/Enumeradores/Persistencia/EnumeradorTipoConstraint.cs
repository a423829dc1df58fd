/*
 * Database constraint kinds; PrimaryKey is the zero default and Nenhuma comes last.
 */
namespace JalteTia.Enumeradores.Persistencia
{
    public enum EnumeradorTipoConstraint{PrimaryKey,ForeingKey,Check,Unique,Nenhuma}
}
