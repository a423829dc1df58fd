namespace JalteTia.Serializacao
{
    /// <summary>Esta classe representa um serializador
    ///</summary>
    public interface ISerializavel
    {
        /// <summary>
        /// Serializa o objeto passado como paramentro.
        /// </summary>
        /// <param name="Dicionario">Objeto que armazenara os dados serializados</param>
        void Serialize(ObjetoSerializacao Dicionario);
    }
}
