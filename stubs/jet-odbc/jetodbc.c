/*
 * jetodbc - a stand-in for the Microsoft Access (Jet) ODBC driver.
 *
 * It is a unixODBC driver that forwards every ODBC call to SQLite's ODBC
 * driver (libsqlite3odbc), so that the project's Jet SQL can run here on a
 * SQLite file.  The library is linked against libsqlite3odbc: every entry
 * point not defined below resolves to the SQLite driver.  Only SQLExecDirect
 * and SQLPrepare are intercepted, to rewrite the statement text from Jet SQL
 * to SQLite SQL (nothing else is changed):
 *   1. SELECT [DISTINCT] TOP n ...  ->  SELECT [DISTINCT] ... LIMIT n, the
 *      LIMIT put at the end of that same SELECT (end of text, ';', a closing
 *      bracket at its depth, or a UNION at its depth);
 *   2. #date# literals (en-US M/d/yyyy [h:mm[:ss] AM|PM], yyyy/M/d [H:mm[:ss]],
 *      yyyy-MM-dd ...)  ->  'yyyy-MM-dd HH:mm:ss';
 *   3. ( SELECT ... ) UNION [ALL] ( SELECT ... )  ->  the members without
 *      their outer brackets.
 * Text inside '...', "..." and [...] is never rewritten.
 * SQLExecDirectW and SQLPrepareW are defined too: they turn the UTF-16 text
 * into UTF-8 themselves (SQLite's driver has only the ANSI calls), so that the
 * statement text does not depend on the process locale, as the driver
 * manager's own conversion does.
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <sql.h>
#include <sqlext.h>
#include <sqlucode.h>

#ifndef SQLITEODBC_LIB
#define SQLITEODBC_LIB "libsqlite3odbc.so"
#endif

/* ---- the rewriter ---------------------------------------------------- */

typedef struct {
    size_t pos, len; /* replace src[pos, pos+len) (len 0: insert) by text */
    int seq;
    char text[40];
} edit_t;

typedef struct {
    edit_t *e;
    int n, cap, failed;
} edits_t;

static void add_edit(edits_t *ed, size_t pos, size_t len, const char *text)
{
    if (ed->n == ed->cap) {
        int cap = ed->cap ? ed->cap * 2 : 16;
        edit_t *e = realloc(ed->e, cap * sizeof *e);
        if (!e) { ed->failed = 1; return; }
        ed->e = e;
        ed->cap = cap;
    }
    ed->e[ed->n].pos = pos;
    ed->e[ed->n].len = len;
    ed->e[ed->n].seq = ed->n;
    snprintf(ed->e[ed->n].text, sizeof ed->e[ed->n].text, "%s", text);
    ed->n++;
}

static int cmp_edit(const void *a, const void *b)
{
    const edit_t *x = a, *y = b;
    if (x->pos != y->pos) return x->pos < y->pos ? -1 : 1;
    if ((x->len != 0) != (y->len != 0)) return x->len ? 1 : -1;
    return x->seq - y->seq;
}

static int is_space(int c) { return c == ' ' || c == '\t' || c == '\r' || c == '\n'; }
static int is_digit(int c) { return c >= '0' && c <= '9'; }
static int is_word(int c)
{
    return (c >= 'a' && c <= 'z') || (c >= 'A' && c <= 'Z') || is_digit(c) ||
           c == '_' || (unsigned char)c >= 0x80;
}

/* reads 1..max digits at s[*i]; returns the value or -1 */
static int digits(const char *s, size_t n, size_t *i, int max, int *count)
{
    int v = 0, k = 0;
    while (*i < n && is_digit(s[*i]) && k < max) v = v * 10 + (s[(*i)++] - '0'), k++;
    if (count) *count = k;
    return (k == 0 || (*i < n && is_digit(s[*i]))) ? -1 : v;
}

/* s[0, n) is the text between the two '#'; writes 'yyyy-MM-dd HH:mm:ss' */
static int parse_date(const char *s, size_t n, char *out, size_t outsz)
{
    static const int mdays[] = {31, 29, 31, 30, 31, 30, 31, 31, 30, 31, 30, 31};
    size_t i = 0;
    int a, b, c, ka, kc, y, m, d, h = 0, mi = 0, sec = 0;
    char sep;
    while (i < n && is_space(s[i])) i++;
    if ((a = digits(s, n, &i, 4, &ka)) < 0 || i >= n) return 0;
    sep = s[i];
    if (sep != '/' && sep != '-') return 0;
    i++;
    if ((b = digits(s, n, &i, 2, NULL)) < 0 || i >= n || s[i] != sep) return 0;
    i++;
    if ((c = digits(s, n, &i, 4, &kc)) < 0) return 0;
    if (ka == 4 && kc <= 2) y = a, m = b, d = c;         /* yyyy/M/d */
    else if (ka <= 2 && kc == 4) m = a, d = b, y = c;    /* M/d/yyyy (Jet's order) */
    else return 0;
    if (m < 1 || m > 12 || d < 1 || d > mdays[m - 1] ||
        (m == 2 && d == 29 && !(y % 4 == 0 && (y % 100 != 0 || y % 400 == 0))))
        return 0;
    if (i < n && (is_space(s[i]) || s[i] == 'T')) {
        while (i < n && (is_space(s[i]) || s[i] == 'T')) i++;
        if (i < n) {
            if ((h = digits(s, n, &i, 2, NULL)) < 0 || i >= n || s[i++] != ':') return 0;
            if ((mi = digits(s, n, &i, 2, NULL)) < 0) return 0;
            if (i < n && s[i] == ':') {
                i++;
                if ((sec = digits(s, n, &i, 2, NULL)) < 0) return 0;
            }
            while (i < n && is_space(s[i])) i++;
            if (i + 2 <= n && (s[i + 1] == 'M' || s[i + 1] == 'm') &&
                (s[i] == 'A' || s[i] == 'a' || s[i] == 'P' || s[i] == 'p')) {
                if (h < 1 || h > 12) return 0;
                h = (h % 12) + ((s[i] == 'P' || s[i] == 'p') ? 12 : 0);
                i += 2;
            }
            if (h > 23 || mi > 59 || sec > 59) return 0;
        }
    }
    while (i < n && is_space(s[i])) i++;
    if (i != n) return 0;
    snprintf(out, outsz, "'%04d-%02d-%02d %02d:%02d:%02d'", y, m, d, h, mi, sec);
    return 1;
}

enum { K_START, K_OTHER, K_SELECT, K_DISTINCT, K_TOP, K_TOPN, K_UNION, K_ALL,
       K_OPEN, K_CLOSE, K_SEMI };

typedef struct {
    size_t open;        /* position of '(' */
    int ntok;           /* tokens seen at this depth */
    int first_select;   /* first token inside is SELECT */
    int member_start;   /* '(' at the start of a (sub)query */
    int after_union;    /* '(' right after UNION [ALL] */
    size_t top_pos, top_len; /* pending "TOP n": n at src[top_pos, +top_len) */
    int has_top;
} frame_t;

#define MAX_DEPTH 64

static int word_is(const char *s, size_t len, const char *kw)
{
    return strlen(kw) == len && strncasecmp(s, kw, len) == 0;
}

/* puts " LIMIT n" for the pending TOP of frame f at position pos */
static void end_select(edits_t *ed, frame_t *f, const char *s, size_t pos)
{
    char t[40];
    if (!f->has_top) return;
    snprintf(t, sizeof t, " LIMIT %.*s", (int)f->top_len, s + f->top_pos);
    add_edit(ed, pos, 0, t);
    f->has_top = 0;
}

static void strip_brackets(edits_t *ed, size_t open, size_t close)
{
    add_edit(ed, open, 1, " ");
    add_edit(ed, close, 1, " ");
}

/* Returns a malloc'ed rewritten copy of s[0, n), or NULL when nothing changes
 * (or on failure). */
static char *jet_to_sqlite(const char *s, size_t n)
{
    frame_t fr[MAX_DEPTH];
    edits_t ed = {0};
    int d = 0, prev = K_START, prev2 = K_START;
    size_t i = 0, last_end = 0, top_start = 0, top_n = 0, top_nlen = 0;
    /* the group closed by the previous token, if it may be a UNION member */
    int closed_member = 0;
    size_t closed_open = 0, closed_close = 0;
    char *out = NULL;

    memset(&fr[0], 0, sizeof fr[0]);
    for (;;) {
        size_t st, en;
        int kind = K_OTHER, c;
        while (i < n && is_space(s[i])) i++;
        st = i;
        if (i >= n) break;
        c = (unsigned char)s[i];
        if (c == '\'' || c == '"' || c == '[') {
            int q = c == '[' ? ']' : c;
            for (i++; i < n; i++) {
                if (s[i] == q) {
                    if (q != ']' && i + 1 < n && s[i + 1] == q) { i++; continue; }
                    i++;
                    break;
                }
            }
        } else if (is_word(c)) {
            while (i < n && is_word(s[i])) i++;
        } else if (c == '#') {
            size_t j = i + 1;
            char lit[40];
            while (j < n && j - i < 40 && s[j] != '#' && s[j] != '\n') j++;
            if (j < n && s[j] == '#' && parse_date(s + i + 1, j - i - 1, lit, sizeof lit)) {
                add_edit(&ed, i, j + 1 - i, lit);
                i = j + 1;
            } else {
                i++;
            }
        } else {
            i++;
        }
        en = i;

        /* a pending "SELECT [DISTINCT] TOP n" is complete unless n is followed by PERCENT */
        if (prev == K_TOPN) {
            if (!word_is(s + st, en - st, "percent")) {
                add_edit(&ed, top_start, st - top_start, "");
                fr[d].has_top = 1;
                fr[d].top_pos = top_n;
                fr[d].top_len = top_nlen;
            }
            prev = K_OTHER;
        }

        if (c == '(') {
            if (d + 1 >= MAX_DEPTH) goto done;
            fr[d].ntok++;
            d++;
            memset(&fr[d], 0, sizeof fr[d]);
            fr[d].open = st;
            fr[d].after_union = prev == K_UNION || (prev == K_ALL && prev2 == K_UNION);
            fr[d].member_start = fr[d].after_union || prev == K_START ||
                                 prev == K_OPEN || prev == K_SEMI;
            kind = K_OPEN;
        } else if (c == ')' && d > 0) {
            frame_t *f = &fr[d];
            end_select(&ed, f, s, last_end);
            d--;
            closed_member = 0;
            if (f->first_select && f->after_union) {
                strip_brackets(&ed, f->open, st);
            } else if (f->first_select && f->member_start) {
                closed_member = 1;
                closed_open = f->open;
                closed_close = st;
            }
            kind = K_CLOSE;
        } else {
            fr[d].ntok++;
            if (c == ';' && d == 0) {
                end_select(&ed, &fr[d], s, last_end);
                kind = K_SEMI;
            } else if (word_is(s + st, en - st, "select")) {
                if (fr[d].ntok == 1) fr[d].first_select = 1;
                kind = K_SELECT;
            } else if (word_is(s + st, en - st, "distinct") && prev == K_SELECT) {
                kind = K_DISTINCT;
            } else if (word_is(s + st, en - st, "top") &&
                       (prev == K_SELECT || prev == K_DISTINCT)) {
                top_start = st;
                kind = K_TOP;
            } else if (prev == K_TOP && is_digit(c) && en - st < 19) {
                size_t k = st;
                while (k < en && is_digit(s[k])) k++;
                if (k == en) {
                    top_n = st;
                    top_nlen = en - st;
                    kind = K_TOPN;
                }
            } else if (word_is(s + st, en - st, "union")) {
                end_select(&ed, &fr[d], s, last_end);
                if (prev == K_CLOSE && closed_member)
                    strip_brackets(&ed, closed_open, closed_close);
                kind = K_UNION;
            } else if (word_is(s + st, en - st, "all") && prev == K_UNION) {
                kind = K_ALL;
            }
        }
        if (kind != K_CLOSE) closed_member = 0;
        prev2 = prev;
        prev = kind;
        last_end = en;
    }
    if (prev == K_TOPN) {   /* text ended right after "TOP n" */
        add_edit(&ed, top_start, last_end - top_start, "");
        fr[d].has_top = 1;
        fr[d].top_pos = top_n;
        fr[d].top_len = top_nlen;
    }
    for (; d >= 0; d--) end_select(&ed, &fr[d], s, last_end);

    if (ed.n > 0 && !ed.failed) {
        size_t total = n + 1, cur = 0, o = 0;
        int k;
        qsort(ed.e, ed.n, sizeof *ed.e, cmp_edit);
        for (k = 0; k < ed.n; k++) total += strlen(ed.e[k].text);
        out = malloc(total);
        if (!out) goto done;
        for (k = 0; k < ed.n; k++) {
            edit_t *e = &ed.e[k];
            size_t tl = strlen(e->text);
            if (e->pos < cur) { free(out); out = NULL; goto done; } /* overlap: give up */
            memcpy(out + o, s + cur, e->pos - cur);
            o += e->pos - cur;
            memcpy(out + o, e->text, tl);
            o += tl;
            cur = e->pos + e->len;
        }
        memcpy(out + o, s + cur, n - cur);
        out[o + n - cur] = '\0';
    }
done:
    free(ed.e);
    return out;
}

/* ---- the intercepted ODBC calls ------------------------------------ */

typedef SQLRETURN (SQL_API *text_fn)(SQLHSTMT, SQLCHAR *, SQLINTEGER);

/* the SQLite driver's own function of that name (it is already loaded:
 * this library is linked against it) */
static text_fn real_fn(const char *name)
{
    void *h = dlopen(SQLITEODBC_LIB, RTLD_NOW | RTLD_LOCAL);
    text_fn fn = h ? (text_fn)dlsym(h, name) : NULL;
    if (h) dlclose(h); /* still loaded as our dependency */
    return fn;
}

static SQLRETURN forward_text(const char *name, text_fn *cache, SQLHSTMT stmt,
                              SQLCHAR *text, SQLINTEGER len)
{
    SQLRETURN rc;
    char *sql = NULL;
    if (!*cache && !(*cache = real_fn(name))) return SQL_ERROR;
    if (text && (len >= 0 || len == SQL_NTS))
        sql = jet_to_sqlite((const char *)text, len == SQL_NTS ? strlen((char *)text) : (size_t)len);
    if (!sql) return (*cache)(stmt, text, len);
    rc = (*cache)(stmt, (SQLCHAR *)sql, SQL_NTS);
    free(sql);
    return rc;
}

SQLRETURN SQL_API SQLExecDirect(SQLHSTMT stmt, SQLCHAR *text, SQLINTEGER len)
{
    static text_fn fn;
    return forward_text("SQLExecDirect", &fn, stmt, text, len);
}

SQLRETURN SQL_API SQLPrepare(SQLHSTMT stmt, SQLCHAR *text, SQLINTEGER len)
{
    static text_fn fn;
    return forward_text("SQLPrepare", &fn, stmt, text, len);
}

/* UTF-16 (SQLWCHAR) -> malloc'ed UTF-8 */
static char *utf16_to_utf8(const SQLWCHAR *w, SQLINTEGER len)
{
    size_t n = 0, k, o = 0;
    char *out;
    if (len == SQL_NTS) while (w[n]) n++;
    else n = (size_t)len;
    if (!(out = malloc(n * 3 + 1))) return NULL;
    for (k = 0; k < n; k++) {
        unsigned long c = w[k];
        if (c >= 0xD800 && c < 0xDC00 && k + 1 < n && w[k + 1] >= 0xDC00 && w[k + 1] < 0xE000)
            c = 0x10000 + ((c - 0xD800) << 10) + (w[++k] - 0xDC00);
        if (c < 0x80) out[o++] = (char)c;
        else if (c < 0x800) {
            out[o++] = (char)(0xC0 | (c >> 6));
            out[o++] = (char)(0x80 | (c & 0x3F));
        } else if (c < 0x10000) {
            out[o++] = (char)(0xE0 | (c >> 12));
            out[o++] = (char)(0x80 | ((c >> 6) & 0x3F));
            out[o++] = (char)(0x80 | (c & 0x3F));
        } else {
            out[o++] = (char)(0xF0 | (c >> 18));
            out[o++] = (char)(0x80 | ((c >> 12) & 0x3F));
            out[o++] = (char)(0x80 | ((c >> 6) & 0x3F));
            out[o++] = (char)(0x80 | (c & 0x3F));
        }
    }
    out[o] = '\0';
    return out;
}

static SQLRETURN forward_wtext(const char *name, text_fn *cache, SQLHSTMT stmt,
                               SQLWCHAR *text, SQLINTEGER len)
{
    SQLRETURN rc;
    char *sql;
    if (!text || (len < 0 && len != SQL_NTS)) return SQL_ERROR;
    if (!(sql = utf16_to_utf8(text, len))) return SQL_ERROR;
    rc = forward_text(name, cache, stmt, (SQLCHAR *)sql, SQL_NTS);
    free(sql);
    return rc;
}

SQLRETURN SQL_API SQLExecDirectW(SQLHSTMT stmt, SQLWCHAR *text, SQLINTEGER len)
{
    static text_fn fn;
    return forward_wtext("SQLExecDirect", &fn, stmt, text, len);
}

SQLRETURN SQL_API SQLPrepareW(SQLHSTMT stmt, SQLWCHAR *text, SQLINTEGER len)
{
    static text_fn fn;
    return forward_wtext("SQLPrepare", &fn, stmt, text, len);
}
