/*
 * Turns control characters in a string into their backslash escape sequences, so the text can be
 * shown on one line.
 */
using System.Text.RegularExpressions;

namespace JalteTia.Utilitarios.GoldParser.commons
{
	/// <summary>
	/// This is just a class for a few static string utility functions.
	/// </summary>
	public sealed class StringUtil
	{
		private StringUtil() 
		{
		}
		public static string ShowEscapeChars(string str) 
		{
			// The pattern matches NUL, bell, backspace, form feed, newline, carriage return, tab
			// and vertical tab, and MatchEvent replaces each match. E.g. a tab between a and b
			// becomes the two characters backslash and t.
			Regex reg = new Regex("\0|\u0007|\u0008|\u000C|\n|\r|\t|\u000B");
			// A throwaway instance supplies the instance method MatchEvent as the evaluator.
			MatchEvaluator matchEvent = new MatchEvaluator(new StringUtil().MatchEvent); 
			return reg.Replace(str, matchEvent);
		}

		private string MatchEvent(Match match) {
			string matchStr = match.ToString();
			if (matchStr == "\0"){           
				return "\\0";
			}
			else if (matchStr == "\u0007"){  
				return "\\a";
			}
			else if (matchStr == "\u0008"){			
				return "\\b";
			}
			else if (matchStr == "\u000C"){ 
				return "\\f";
			}
			else if (matchStr == "\n"){  
				return "\\n";
			}
			else if (matchStr == "\r"){  
				return "\\r";
			}
			else if (matchStr == "\t"){ 
				return "\\t";
			}
			else if (matchStr == "\u000B"){ 
				return "\\v";
			}
			return matchStr;
		}	
	}
}
