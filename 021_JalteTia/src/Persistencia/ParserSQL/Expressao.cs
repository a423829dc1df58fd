// The command adjusters import this namespace; the expression types they use live in
// JalteTia.Persistencia.ParserSQL, so it holds nothing of its own.
namespace JalteTia.Persistencia.ParserSQL.Expressao
{
}
