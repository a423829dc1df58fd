/*
 * Shares its name with the System.ComponentModel delegate, but this one takes only the property
 * name as a string.
 */
namespace JalteTia.Apresentacao.Win.Controles
{
    public delegate void PropertyChangedEventHandler(string propertyname);
}
