/*
 * Turns SQL text into a tree of expression nodes using a LALR parser built from a compiled grammar
 * table embedded as an assembly resource. Each token read becomes a terminal node. On each rule
 * reduction, the class named ExpressaoSQL plus the rule's left-hand symbol is created by
 * reflection, with the child nodes as constructor arguments. When the input is accepted, the root
 * node is stored in _Expressao, and Parse returns it. A parse error is raised as an exception,
 * which stops the parse.
 */
using System;
using JalteTia.Persistencia.ParserSQL;
using JalteTia.Utilitarios.GoldParser;
using JalteTia.Persistencia.ParserSQL.Implementacao;

namespace JalteTia.Persistencia.ParserSQL.Parser
{
	public  class ParserSQLPadrao: IParserSQL
	{
		/// <summary>
		/// Shared between Parse and the accept handler: the handler stores the root here, and Parse
		/// reads it after parser.Parse returns.
		/// </summary>
		private IExpressaoSQL _Expressao;

		public IExpressaoSQL Parse(string SQL)
		{
			// A new reader and parser are built for every call, so handlers attached here do not
			// pile up across calls.
			var cgr = new CGTReader(ObtenhaStreamCGT());
			var parser = cgr.CreateNewParser();
			
			parser.OnTokenRead += new LALRParser.TokenReadHandler(Parser_OnTokenRead);
			parser.OnReduce += new LALRParser.ReduceHandler(Parser_OnReduce);
			parser.OnAccept += new LALRParser.AcceptHandler(Parser_OnAccept);
			parser.OnParseError += new LALRParser.ParseErrorHandler(Parser_OnParseError);
			parser.Parse(SQL);
			return _Expressao;
		}
		
		private System.IO.Stream ObtenhaStreamCGT()
		{
			// The resource name is the assembly name plus a fixed path, so the .cgt file must be
			// embedded under exactly that name, or the stream is null.
			return GetType().Assembly.GetManifestResourceStream(GetType().Assembly.GetName().Name+".Persistencia.ParserSQL.sql.cgt");
		}

		private void Parser_OnParseError(LALRParser parser, ParseErrorEventArgs args)
		{
			throw new ApplicationException("A Expressão não está construída corretamente. " + 
			                               args.UnexpectedToken.Text + " esperado em " + args.UnexpectedToken.Location.ToString());
		}

		private void Parser_OnTokenRead(LALRParser parser, TokenReadEventArgs args)
		{
			// Every token, keywords and punctuation included, becomes a terminal node that later
			// reductions receive as a child.
			args.Token.UserObject = new ExpressaoSQLTerminal(args.Token.Text);
		}

		/// <summary>
		/// The children's UserObject values are passed positionally to Activator.CreateInstance.
		/// The target class therefore needs a constructor whose parameter count and types match the
		/// rule's symbols; otherwise creation throws.
		/// </summary>
		private void Parser_OnReduce(LALRParser parser, ReduceEventArgs args)
		{
			Type tipoExpressao = ObtenhaTipoExpressao(args);
			IExpressaoSQL[] param = (IExpressaoSQL[])Array.CreateInstance(typeof(IExpressaoSQL), args.Token.Tokens.Length);
			for (int i=0; i<args.Token.Tokens.Length; i++)
				param[i]=(IExpressaoSQL)args.Token.Tokens[i].UserObject;
			args.Token.UserObject = Activator.CreateInstance(tipoExpressao, param);
		}
		
		private Type ObtenhaTipoExpressao(ReduceEventArgs args)
		{
			// A type name without an assembly qualifier is resolved only in the calling assembly
			// and the core library, so every node class must live in this assembly under this
			// namespace.
			Type tipo = Type.GetType(GetType().Assembly.GetName().Name +
			                         ".Persistencia.ParserSQL.Implementacao.ExpressaoSQL" + args.Rule.Lhs.Name);
			if (tipo == null)
				throw new ApplicationException("Expressão não encontrada. " + args.Rule.Lhs.Name);
			return tipo;
		}

		private void Parser_OnAccept(LALRParser parser, AcceptEventArgs args)
		{
			_Expressao = ((IExpressaoSQL)args.Token.UserObject);
		}
	}
}
