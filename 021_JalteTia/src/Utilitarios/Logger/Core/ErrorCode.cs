/*
 * Logging failure kinds with explicit values 0 to 6, so the numbers stay fixed if the members are
 * reordered.
 */
namespace JalteTia.Utilitarios.Logger.Core
{
    public enum ErrorCode
    {
        GenericFailure = 0,
        WriteFailure = 1,
        FlushFailure = 2,
        CloseFailure = 3,
        FileOpenFailure = 4,
        MissingLayout = 5,
        AddressParseFailure = 6
    };
}
