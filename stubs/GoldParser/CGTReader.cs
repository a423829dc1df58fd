// Stand-in for the GOLD parser engine: reads a compiled grammar table (.cgt, version 1 layout: a
// UTF-16 header, then records 'M' of typed entries) and creates parsers over it.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using JalteTia.Utilitarios.GoldParser.dfa;

namespace JalteTia.Utilitarios.GoldParser
{
    /// <summary>
    /// Reads entries one record at a time into arrays sized by the 'T' record, so that record must
    /// come before any 'C', 'S', 'D' or 'L' record. Rule records are set aside and built only after
    /// the whole stream is read, once every symbol exists. Each CreateNewParser call builds fresh
    /// DFA states from the stored records in two passes, first the states and then their edges, so
    /// an edge may point to a state later in the table.
    /// </summary>
    public class CGTReader
    {
        private Symbol[] _symbols;
        private Rule[] _rules;
        private string[] _charsets;
        private object[][] _dfaRecords;
        private LALRParser.Action[][] _lalrStates;
        private int _initialDfa, _initialLalr;
        private readonly List<object[]> _ruleRecords = new List<object[]>();

        public CGTReader(Stream stream)
        {
            BinaryReader reader = new BinaryReader(stream);
            string header = ReadString(reader);
            if (!header.StartsWith("GOLD Parser Tables/v1"))
                throw new InvalidDataException("Not a compiled grammar table: " + header);
            int marker;
            while ((marker = stream.ReadByte()) >= 0)
            {
                if (marker != 'M')
                    throw new InvalidDataException("Bad record in the compiled grammar table.");
                object[] entries = new object[reader.ReadUInt16()];
                for (int i = 0; i < entries.Length; i++)
                    entries[i] = ReadEntry(reader);
                Store(entries);
            }
            foreach (object[] r in _ruleRecords)
            {
                Symbol[] rhs = new Symbol[r.Length - 4];
                for (int i = 0; i < rhs.Length; i++)
                    rhs[i] = _symbols[(int)r[4 + i]];
                _rules[(int)r[1]] = new Rule((int)r[1], _symbols[(int)r[2]], rhs);
            }
        }

        private void Store(object[] e)
        {
            switch ((char)(byte)e[0])
            {
                case 'T':
                    _symbols = new Symbol[(int)e[1]];
                    _charsets = new string[(int)e[2]];
                    _rules = new Rule[(int)e[3]];
                    _dfaRecords = new object[(int)e[4]][];
                    _lalrStates = new LALRParser.Action[(int)e[5]][];
                    break;
                case 'C': _charsets[(int)e[1]] = (string)e[2]; break;
                case 'S': _symbols[(int)e[1]] = new Symbol((int)e[1], (string)e[2], (SymbolType)(int)e[3]); break;
                case 'R': _ruleRecords.Add(e); break;
                case 'I': _initialDfa = (int)e[1]; _initialLalr = (int)e[2]; break;
                case 'D': _dfaRecords[(int)e[1]] = e; break;
                case 'L':
                    // Index, reserved, then (symbol, action, target, reserved) for each action.
                    LALRParser.Action[] actions = new LALRParser.Action[(e.Length - 3) / 4];
                    for (int i = 0; i < actions.Length; i++)
                        actions[i] = new LALRParser.Action((int)e[3 + 4 * i], (int)e[4 + 4 * i], (int)e[5 + 4 * i]);
                    _lalrStates[(int)e[1]] = actions;
                    break;
            }
        }

        private static object ReadEntry(BinaryReader reader)
        {
            switch ((char)reader.ReadByte())
            {
                case 'E': return null;
                case 'b': return reader.ReadByte();
                case 'B': return reader.ReadByte() != 0;
                case 'I': return (int)reader.ReadUInt16();
                case 'S': return ReadString(reader);
                default: throw new InvalidDataException("Bad entry in the compiled grammar table.");
            }
        }

        private static string ReadString(BinaryReader reader)
        {
            StringBuilder text = new StringBuilder();
            for (char c = (char)reader.ReadUInt16(); c != '\0'; c = (char)reader.ReadUInt16())
                text.Append(c);
            return text.ToString();
        }

        /// <summary>A new parser with its own DFA over the tables read.</summary>
        public LALRParser CreateNewParser()
        {
            State[] states = new State[_dfaRecords.Length];
            for (int i = 0; i < states.Length; i++)
            {
                object[] d = _dfaRecords[i];
                states[i] = new State(i, (bool)d[2] ? _symbols[(int)d[3]] : null);
            }
            for (int i = 0; i < states.Length; i++)
            {
                // Index, accepting, accept symbol, reserved, then (charset, target, reserved).
                object[] d = _dfaRecords[i];
                for (int j = 5; j + 1 < d.Length; j += 3)
                    states[i].AddEdge(new HashSet<char>(_charsets[(int)d[j]]), states[(int)d[j + 1]]);
            }
            return new LALRParser(new DFA(states[_initialDfa]), _symbols, _rules, _lalrStates, _initialLalr);
        }
    }
}
