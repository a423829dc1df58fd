using Xunit;

// The framework keeps its module contexts and connections in static, unlocked dictionaries, as a
// single-threaded program does: test classes that create remote objects or prepare connections
// (CrieServico, PrepareConexao) would race on them if run in parallel.
[assembly: CollectionBehavior(DisableTestParallelization = true)]
