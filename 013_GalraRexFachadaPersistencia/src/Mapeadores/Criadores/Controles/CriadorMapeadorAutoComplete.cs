/*
 * Static factory that returns the IMapeadorAutoComplete instance produced by the inherited generic
 * Crie.
 */
namespace GalraRex.FachadaPersistencia.Mapeadores.Criadores.Controles
{
	using GalraRex.FachadaPersistencia.Mapeadores.Interfaces.Controles;

	using JalteTia.Utilitarios.Criadores;

	public class CriadorMapeadorAutoComplete : CriadorAbstrato
	{
		public static IMapeadorAutoComplete CrieMapeadorAutoComplete()
		{
			return Crie<IMapeadorAutoComplete>();
		}
	}
}
