namespace JalteTia.Serializacao
{
    /// <summary>Esta classe representa uma referência para serialização
    ///</summary>
    public interface IReferenciaSerializacao
    {
        /// <summary>
        /// Returns the real object that this serialization reference stands for.
        /// </summary>
        object ObtenhaObjetoReal();
    }
}
