/*
 * Single alert manager, created eagerly and reached through Instancia; the private constructor
 * prevents other instances.
 */
namespace JalteTia.Utilitarios
{
    namespace ComponenteAlertas
    {
        public class GerenciadorAlertas
        {
            # region Singleton

            private static GerenciadorAlertas instanciaSolitaria = new GerenciadorAlertas();

            private GerenciadorAlertas() { }

            public static GerenciadorAlertas Instancia
            {
                get { return instanciaSolitaria; }
            }
            # endregion
            public void DispararAlerta() { }
        }
    }
}
