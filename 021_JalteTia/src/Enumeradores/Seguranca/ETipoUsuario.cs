namespace JalteTia.Enumeradores.Seguranca
{
    /// <summary>
    /// Kind of user a credential belongs to.
    /// </summary>
    [System.Serializable]
    public class ETipoUsuario : EnumeradorAbstrato<ETipoUsuario>
    {
        protected ETipoUsuario(object id, string descricao) : base(id, descricao) { }

        public static ETipoUsuario Vendedor
        {
            get { return new ETipoUsuario(1, "Vendedor"); }
        }
    }
}
