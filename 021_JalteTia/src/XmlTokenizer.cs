/*
 * Splits an XML-like string into a flat list of typed tokens in one left-to-right pass, without
 * building a tree or checking that tags match. LoopTokenize keeps a buffer of pending characters,
 * the start offset of that run, and flags saying whether the scan is inside a tag, a comment, a
 * quoted value, or past the first whitespace of a tag. Each character either extends the pending
 * run or ends it, and the run is then emitted with a type chosen from those flags. Punctuation
 * inside tags becomes its own one-character token.
 */
using System;
using System.Collections.Generic;
using System.Linq;

/// <summary>
/// Plain data holder; Index is the offset in the tokenized string of the token's first character,
/// which for a SpecialChar token is its only character.
/// </summary>
public class XmlToken
{
    private string text;
    private int index;
    private XmlTokenType type;

    public XmlToken()
        : base()
    { }

    public XmlToken(string text, int index, XmlTokenType type)
    {
        this.text = text;
        this.index = index;
        this.type = type;
    }

    public string Text
    {
        get { return this.text; }
        set { this.text = value; }
    }

    public int Index
    {
        get { return this.index; }
        set { this.index = value; }
    }

    public XmlTokenType Type
    {
        get { return this.type; }
        set { this.type = value; }
    }
}


public class XmlTokenizer
{
    /// <summary>
    /// A null argument throws NullReferenceException at str.Length, and an empty string yields an
    /// empty list.
    /// </summary>
    public static List<XmlToken> Tokenize(string str)
    {
        return LoopTokenize(str);
    }

    private static List<XmlToken> LoopTokenize(string str)
    {
        // chars collects the run being built and index holds where it started; index is set only
        // while chars is empty, so it marks the run's first character.
        List<char> chars = new List<char>();
        List<XmlToken> tokens = new List<XmlToken>();
        int index = 0;
        // inElement is set by '<' and cleared by '>' or a comment opening; atAttribute turns on at
        // whitespace inside a tag and off at '<' or '>', so words after the tag name become
        // Attribute tokens.
        bool inElement = false;
        bool inComment = false;
        bool inValue = false;
        bool atAttribute = false;

        // The branches below also advance i themselves to consume escapes, the second dash of a
        // comment opening and the "->" of a comment close.
        for (int i = 0; i < str.Length; i++)
        {
            char chr = str[i];

            // Ignora o caractere BOM (U+FEFF) que alguns arquivos de configuração trazem no texto.
            if (chr == '\uFEFF')
            {
            }
            else if (chr == '&')
            {
                // This branch is tested before any state, so escapes are split out everywhere,
                // even inside values and comments. The pending run is flushed first, with the kind
                // the current state gives it. Example: the value a&amp;b yields Value "a", Escape
                // "&amp;", Value "b".
                if (chars.Count > 0)
                {
                    XmlToken pr_token = new XmlToken();
                    pr_token.Index = index;
                    pr_token.Text = new string(chars.ToArray());
                    tokens.Add(pr_token);
                    chars.Clear();

                    if (inValue)
                    {
                        pr_token.Type = XmlTokenType.Value;
                    }
                    else if (inComment)
                    {
                        pr_token.Type = XmlTokenType.Comment;
                    }
                    else if (inElement)
                    {
                        if (atAttribute)
                        {
                            pr_token.Type = XmlTokenType.Attribute;
                        }
                        else
                        {
                            pr_token.Type = XmlTokenType.Element;
                        }
                    }
                    else
                    {
                        pr_token.Type = XmlTokenType.None;
                    }
                }

                chars.Add('&');

                XmlToken tipoEscape = new XmlToken();
                tipoEscape.Type = XmlTokenType.Escape;
                tipoEscape.Index = i;

                // Only letters and digits extend the escape, so a numeric reference such as &#38;
                // yields an Escape token of just "&", and the '#' is then handled by the current
                // state.
                ++i;
                while (i < str.Length &&
                        char.IsLetterOrDigit(str[i]))
                {
                    chars.Add(str[i]);
                    ++i;
                }

                if (i < str.Length && str[i] == ';')
                {
                    chars.Add(';');
                }
                else
                {
                    // Step back so the character that stopped the escape is read again on the next
                    // iteration instead of being dropped.
                    --i;
                }
                tipoEscape.Text = new string(chars.ToArray());
                chars.Clear();
                tokens.Add(tipoEscape);
            }
            else if (!inValue)
            {
                if (!inComment)
                {
                    if (inElement)
                    {
                        // Names end at any character that is not a letter or digit, so an
                        // attribute written xml:lang yields Attribute "xml", SpecialChar ":" and
                        // Attribute "lang".
                        if (char.IsLetterOrDigit(chr))
                        {
                            if (chars.Count == 0)
                            {
                                index = i;
                            }

                            chars.Add(chr);
                            continue;
                        }
                        else
                        {
                            if (chars.Count > 0)
                            {
                                XmlToken element = new XmlToken();
                                element.Text = new string(chars.ToArray());
                                chars.Clear();
                                element.Index = index;
                                if (atAttribute)
                                {
                                    element.Type = XmlTokenType.Attribute;
                                }
                                else
                                {
                                    element.Type = XmlTokenType.Element;
                                }
                                tokens.Add(element);
                            }

                            if (chr == '-')
                            {
                                if (i - 2 >= 0 &&
                                    i + 1 < str.Length)
                                {
                                    // Detects "<!--": '<' and '!' have already been emitted as
                                    // SpecialChar tokens, this first dash is emitted below as
                                    // well, and the second dash is skipped.
                                    if (str[i - 2] == '<' &&
                                        str[i - 1] == '!' &&
                                        str[i + 1] == '-')
                                    {
                                        inElement = false;
                                        inComment = true;
                                        ++i; // increment the index by one since we found two dashes.
                                    }
                                }
                            }
                            else if (chr == '>')
                            {
                                // Closing the tag sends later text to the outside-tag branch,
                                // where it gathers into a None token until the next '<'.
                                inElement = false;
                                atAttribute = false;
                            }
                            else if (chr == '<')
                            {
                                atAttribute = false;
                            }
                            else if (chr == '"')
                            {
                                // The opening quote is still emitted as a SpecialChar below, and
                                // the characters after it go to the value branch; a single quote
                                // is only a SpecialChar, so only double-quoted values become Value
                                // tokens.
                                inValue = true;
                            }

                            // Whitespace is dropped rather than emitted; any other punctuation
                            // such as '=', '/', '>' or '?' becomes a one-character SpecialChar
                            // token.
                            if (char.IsWhiteSpace(chr))
                            {
                                atAttribute = true;
                            }
                            else
                            {
                                tokens.Add(new XmlToken(chr.ToString(), i, XmlTokenType.SpecialChar));
                            }
                        }
                    }
                    else
                    {
                        if (chr == '<')
                        {
                            if (chars.Count > 0)
                            {
                                XmlToken none = new XmlToken();
                                none.Index = index;
                                none.Text = new string(chars.ToArray());
                                none.Type = XmlTokenType.None;
                                tokens.Add(none);
                                chars.Clear();
                            }
                            inElement = true;
                            tokens.Add(new XmlToken("<", i, XmlTokenType.SpecialChar));
                        }
                        else
                        {
                            if (chars.Count == 0)
                            {
                                index = i;
                            }
                            chars.Add(chr);
                        }
                    }
                }
                else
                {
                    // The first dash of "-->" is added before the check, so the comment text keeps
                    // it: in <!--hi--> the text starts at offset 4, chars reaches "hi-" at offset
                    // 6, str[7] and str[8] match, i jumps to 8 and Comment "hi-" is emitted with
                    // Index 4.
                    if (chars.Count == 0)
                    {
                        index = i;
                    }
                    chars.Add(chr);

                    if (i + 2 < str.Length)
                    {
                        if (chr == '-')
                        {
                            if (str[i + 1] == '-' &&
                                str[i + 2] == '>')
                            {
                                inComment = false;
                                i += 2;
                            }
                        }
                    }
                    else // no more characters left
                    {
                        // Once fewer than three characters remain, the comment ends at the current
                        // character even without "-->": "<!--ab" emits Comment "a", and since
                        // inElement was cleared on entry, "b" is read as outside text and becomes
                        // a None token.
                        inComment = false;
                    }

                    if (!inComment)
                    {
                        XmlToken comment = new XmlToken();
                        comment.Type = XmlTokenType.Comment;
                        comment.Index = index;
                        comment.Text = new string(chars.ToArray());
                        tokens.Add(comment);
                        chars.Clear();
                    }
                }
            }
            else
            {
                if (chars.Count == 0)
                {
                    index = i;
                }
                // The closing quote ends the value without producing a SpecialChar token, and an
                // empty pair "" still yields a Value token with empty text.
                if (chr == '"')
                {
                    inValue = false;
                    XmlToken value = new XmlToken();
                    value.Type = XmlTokenType.Value;
                    value.Index = index;
                    value.Text = new string(chars.ToArray());
                    tokens.Add(value);
                    chars.Clear();
                }
                else
                {
                    chars.Add(chr);
                }
            }
        }

        // Flushes a run left open at the end of input, typed by the state the scan stopped in:
        // trailing text after the last '>' becomes None, and an unclosed quoted value becomes
        // Value.
        if (chars.Count > 0)
        {
            XmlToken token = new XmlToken();
            token.Index = index;
            token.Text = new string(chars.ToArray());
            tokens.Add(token);
            chars.Clear();
            if (inValue)
            {
                token.Type = XmlTokenType.Value;
            }
            else if (inComment)
            {
                token.Type = XmlTokenType.Comment;
            }
            else if (inElement)
            {
                if (atAttribute)
                {
                    token.Type = XmlTokenType.Attribute;
                }
                else
                {
                    token.Type = XmlTokenType.Element;
                }
            }
            else
            {
                token.Type = XmlTokenType.None;
            }
        }

        return tokens;
    }
}
