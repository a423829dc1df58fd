#!/usr/bin/env python3
"""Stand-in for the GOLD Parser Builder (not available here): compiles a grammar written in GOLD's
grammar syntax (the subset that 021_JalteTia/src/Persistencia/ParserSQL/sql.grm uses: parameters,
character sets, terminal definitions by regular expression, rules) into a compiled grammar table
in the .cgt version 1 layout: a DFA for the tokenizer and an LALR(1) table, read by CGTReader.
Literal terminals (keywords, punctuation) win over defined ones (Id) on the same text.
Usage: python3 gerar_cgt.py <grammar.grm> <output.cgt>
"""
import re, struct, sys

PREDEF = {'Letter': set(range(65, 91)) | set(range(97, 123)), 'Digit': set(range(48, 58)),
          'Printable': set(range(32, 127)) | set(range(160, 256)), 'Whitespace': {9, 10, 11, 12, 13, 32, 160}}
PREDEF['AlphaNumeric'] = PREDEF['Letter'] | PREDEF['Digit']
TOK = re.compile(r"\s+|(\{[^}]*\}|\[[^\]]*\]|'[^']*'|<[^>]*>|::=|[|()*+?=-]|[^\s|()*+?'\[{<=-]+)")
EOF, ERROR, HASH = 0, 1, -1


def fail(msg):
    sys.exit('gerar_cgt: ' + msg)


def tokens(text):
    return [m.group(1) for m in TOK.finditer(text) if m.group(1)]


def statements(text):
    result = []
    for raw in text.splitlines():
        line, quoted, bracket = raw, False, False
        for i, c in enumerate(raw):  # '!' starts a comment outside quotes and sets
            if c == "'" and not bracket: quoted = not quoted
            elif c in '[]' and not quoted: bracket = c == '['
            elif c == '!' and not quoted and not bracket:
                line = raw[:i]; break
        if line.strip():
            if line[0].isspace() and result: result[-1] += ' ' + line.strip()
            else: result.append(line.strip())
    return result


def charset(tok, sets):
    if tok[0] == '{':
        return sets.get(tok[1:-1]) or PREDEF[tok[1:-1]]
    return {ord(c) for c in tok[1:-1].replace("''", "'")}


def literal(tok):  # 'text' is literal text; '' stands for the apostrophe
    return (tok[1:-1] or "'") if tok[0] == "'" else tok


class NFA:
    def __init__(self):
        self.eps, self.edges, self.accept = [], [], {}

    def new(self):
        self.eps.append([]); self.edges.append([])
        return len(self.eps) - 1

    def chain(self, charsets):
        s = e = self.new()
        for cs in charsets:
            n = self.new(); self.edges[e].append((frozenset(cs), n)); e = n
        return s, e

    def regex(self, toks, sets, fold):
        pos = [0]
        peek = lambda: toks[pos[0]] if pos[0] < len(toks) else None

        def alt():
            a = seq()
            while peek() == '|':
                pos[0] += 1; b = seq(); s, e = self.new(), self.new()
                self.eps[s] += [a[0], b[0]]; self.eps[a[1]].append(e); self.eps[b[1]].append(e)
                a = (s, e)
            return a

        def seq():
            s = e = self.new()
            while peek() not in (None, '|', ')'):
                f = post(); self.eps[e].append(f[0]); e = f[1]
            return s, e

        def post():
            f = atom()
            while peek() in ('*', '+', '?'):
                op = toks[pos[0]]; pos[0] += 1; s, e = self.new(), self.new()
                self.eps[s].append(f[0]); self.eps[f[1]].append(e)
                if op != '+': self.eps[s].append(e)
                if op != '?': self.eps[f[1]].append(f[0])
                f = (s, e)
            return f

        def atom():
            t = toks[pos[0]]; pos[0] += 1
            if t == '(':
                f = alt(); pos[0] += 1
                return f
            if t[0] in '{[':
                return self.chain([charset(t, sets)])
            return self.chain([fold(c) for c in literal(t)])
        return alt()

    def closure(self, states):
        seen, stack = set(states), list(states)
        while stack:
            for t in self.eps[stack.pop()]:
                if t not in seen: seen.add(t); stack.append(t)
        return frozenset(seen)


def build_dfa(nfa, start, priority):
    first = nfa.closure({start}); index, order, states = {first: 0}, [first], []
    for D in order:
        accepted = {nfa.accept[s] for s in D if s in nfa.accept}
        best = max((priority[a] for a in accepted), default=None)
        winners = sorted(a for a in accepted if priority[a] == best)
        if len(winners) > 1: fail('terminals overlap: ' + ', '.join(winners))
        bychar, groups = {}, {}
        for s in D:
            for cs, t in nfa.edges[s]:
                for c in cs: bychar.setdefault(c, set()).add(t)
        for c, ts in bychar.items():
            groups.setdefault(nfa.closure(ts), set()).add(c)
        edges = []
        for T, cs in groups.items():
            if T not in index: index[T] = len(order); order.append(T)
            edges.append((frozenset(cs), index[T]))
        states.append((winners[0] if winners else None, edges))
    return states


def main(grm, cgt):
    params, sets, defined, rules, nonterminals = {}, {}, {}, [], []
    for st in statements(open(grm, encoding='utf-8').read()):
        if st[0] == '"':
            name, value = st[1:].split('"', 1)
            params[name] = value.split('=', 1)[1].strip().strip("'")
        elif st[0] == '{':
            name, expr = st[1:].split('}', 1); toks = tokens(expr.split('=', 1)[1]); s = set(charset(toks[0], sets))
            for op, t in zip(toks[1::2], toks[2::2]):
                s = s | charset(t, sets) if op == '+' else s - charset(t, sets)
            sets[name] = s
        elif st[0] == '<':
            lhs, body = st.split('::=', 1); lhs = lhs.strip()[1:-1]
            if lhs not in nonterminals: nonterminals.append(lhs)
            alts = [[]]
            for t in tokens(body):
                if t == '|': alts.append([])
                else: alts[-1].append(t)
            rules += [(lhs, a) for a in alts]
        else:
            name, expr = st.split('=', 1); defined[name.strip()] = tokens(expr)
    case = params.get('Case Sensitive', 'False').lower() == 'true'
    fold = (lambda c: {ord(c)}) if case else (lambda c: {ord(x) for x in (c, c.lower(), c.upper()) if len(x) == 1})
    literals = {literal(t) for _, rhs in rules for t in rhs if t[0] != '<' and t not in defined}
    terminals = sorted(set(defined) - {'Whitespace'} | literals)
    names = ['EOF', 'Error', 'Whitespace'] + terminals + nonterminals
    kinds = [3, 7, 2] + [1] * len(terminals) + [0] * len(nonterminals)
    sym = {n: i for i, n in enumerate(names)}
    # Tokenizer: one NFA for all terminals, then the DFA by subset construction.
    nfa, priority = NFA(), {}
    start = nfa.new()
    for name in ['Whitespace'] + terminals:
        f = nfa.regex(defined[name], sets, fold) if name in defined else nfa.chain([fold(c) for c in name])
        nfa.eps[start].append(f[0]); nfa.accept[f[1]] = name; priority[name] = 0 if name in defined else 1
    dfa = build_dfa(nfa, start, priority)
    charsets = sorted({cs for _, edges in dfa for cs, _ in edges}, key=sorted)
    # LALR(1): LR(0) item sets, then lookaheads spread from a dummy one (HASH).
    R = [(sym[l], [sym[t[1:-1] if t[0] == '<' else literal(t)] for t in rhs]) for l, rhs in rules]
    AUG = len(R); R.append((None, [sym[params['Start Symbol'].strip('<>')]]))
    NT = {sym[n] for n in nonterminals}
    prods = {n: [i for i, (l, _) in enumerate(R) if l == n] for n in NT}
    nullable, firsts = set(), {i: ({i} if i not in NT else set()) for i in range(len(names))}
    changed = True
    while changed:
        changed = False
        for l, rhs in R[:AUG]:
            f, nul = seq_first(rhs, firsts, nullable)
            if not f <= firsts[l]: firsts[l] |= f; changed = True
            if nul and l not in nullable: nullable.add(l); changed = True

    def closure(items):  # items: {(rule, dot): lookaheads}
        res = {k: set(v) for k, v in items.items()}; stack = list(res)
        while stack:
            r, d = it = stack.pop(); rhs = R[r][1]
            if d < len(rhs) and rhs[d] in NT:
                f, nul = seq_first(rhs[d + 1:], firsts, nullable)
                la = f | res[it] if nul else f
                for p in prods[rhs[d]]:
                    if (p, 0) not in res: res[p, 0] = set(la); stack.append((p, 0))
                    elif not la <= res[p, 0]: res[p, 0] |= la; stack.append((p, 0))
        return res

    kernels, index, goto = [frozenset({(AUG, 0)})], {}, {}
    index[kernels[0]] = 0
    for s, K in enumerate(kernels):
        nxt = {}
        for r, d in closure({k: set() for k in K}):
            if d < len(R[r][1]): nxt.setdefault(R[r][1][d], set()).add((r, d + 1))
        for X, its in sorted(nxt.items()):
            k = frozenset(its)
            if k not in index: index[k] = len(kernels); kernels.append(k)
            goto[s, X] = index[k]
    la = {(s, k): set() for s, K in enumerate(kernels) for k in K}
    la[0, (AUG, 0)].add(EOF); spread = {}
    for s, K in enumerate(kernels):
        for k in K:
            for (r, d), las in closure({k: {HASH}}).items():
                if d < len(R[r][1]):
                    target = (goto[s, R[r][1][d]], (r, d + 1))
                    for a in las:
                        if a == HASH: spread.setdefault((s, k), []).append(target)
                        else: la[target].add(a)
    changed = True
    while changed:
        changed = False
        for src, targets in spread.items():
            for t in targets:
                if not la[src] <= la[t]: la[t] |= la[src]; changed = True
    table, conflicts = [], []
    for s, K in enumerate(kernels):
        actions = {X: (1 if X not in NT else 3, t) for (s2, X), t in goto.items() if s2 == s}
        for (r, d), las in closure({k: la[s, k] for k in K}).items():
            if d < len(R[r][1]): continue
            for a in las:
                act = (4, 0) if r == AUG else (2, r)
                if actions.get(a, act) != act:
                    conflicts.append('state %d on %s: %s / %s' % (s, names[a], actions[a], act))
                actions[a] = act
        table.append(sorted(actions.items()))
    if conflicts: fail('LALR conflicts:\n' + '\n'.join(conflicts))
    # The .cgt file: a UTF-16 header, then records of typed entries.
    out = bytearray('GOLD Parser Tables/v1.0\0'.encode('utf-16-le'))
    S = lambda v: b'S' + (v + '\0').encode('utf-16-le')
    I = lambda v: b'I' + struct.pack('<H', v)
    B = lambda v: b'B' + bytes([1 if v else 0])
    E = b'E'

    def record(kind, *entries):
        out.extend(b'M' + struct.pack('<H', len(entries) + 1) + b'b' + kind.encode() + b''.join(entries))
    record('P', S(params.get('Name', '')), S(params.get('Version', '')), S(params.get('Author', '')),
           S(params.get('About', '')), B(case), I(R[AUG][1][0]))
    record('T', I(len(names)), I(len(charsets)), I(AUG), I(len(dfa)), I(len(table)))
    for i, cs in enumerate(charsets): record('C', I(i), S(''.join(map(chr, sorted(cs)))))
    for i, n in enumerate(names): record('S', I(i), S(n), I(kinds[i]))
    for i, (l, rhs) in enumerate(R[:AUG]): record('R', I(i), I(l), E, *[I(x) for x in rhs])
    record('I', I(0), I(0))
    for i, (acc, edges) in enumerate(dfa):
        record('D', I(i), B(acc), I(sym[acc] if acc else 0), E,
               *[e for cs, t in edges for e in (I(charsets.index(cs)), I(t), E)])
    for i, actions in enumerate(table):
        record('L', I(i), E, *[e for X, (a, t) in actions for e in (I(X), I(a), I(t), E)])
    open(cgt, 'wb').write(out)
    print('%s: %d symbols, %d rules, %d DFA states, %d LALR states' % (cgt, len(names), AUG, len(dfa), len(table)))


def seq_first(seq, firsts, nullable):
    f = set()
    for X in seq:
        f |= firsts[X]
        if X not in nullable: return f, False
    return f, True


if __name__ == '__main__':
    main(*sys.argv[1:3])
