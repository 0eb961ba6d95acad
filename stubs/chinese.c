/* Stand-in for the native Chinese word segmenter sys\chinese.dll, which the program imports in
 * src/Base_ChineseParse.cs and which Mono on Linux lacks. It exports only the functions that
 * Base_ChineseParse.ParseWord calls. HLSplitInit loads a small UTF-8 dictionary, chinese.txt in the
 * folder it is given (sys/); HLSplitWord splits the text into dictionary words by forward maximum
 * matching and tags a known surname followed by one or two characters that form no dictionary
 * word as a person's name (NATURE_A_NR). Built by the project into libchinese.so and mapped in
 * src/App.config. */

#include <stdio.h>
#include <stdlib.h>
#include <string.h>

#define HL_CAL_OPT_POS 4
#define NATURE_A_NR 0x00000080
#define DICT_FILE "chinese.txt"
#define ENTRY_WORD 1
#define ENTRY_XING 2

/* Laid out as the C# struct SHLSegWord (src/NameScoreIt.cs) that Marshal.PtrToStructure reads. */
typedef struct
{
    char *s_szWord;
    int s_dwPOS;
    float s_fWeight;
} SHLSegWord;

typedef struct Split
{
    SHLSegWord *words;
    int cnt;
    struct Split *next;
} Split;

typedef struct
{
    char *text;
    int flags;
} Entry;

static Entry *dict;
static int dictCnt;
static int maxWordLen, maxXingLen;
static Split *openSplits;

static int utf8Len(unsigned char c)
{
    return c < 0xC0 ? 1 : c < 0xE0 ? 2 : c < 0xF0 ? 3 : 4;
}

static int charCount(const char *s)
{
    int n = 0;
    for (; *s; s += utf8Len((unsigned char)*s))
        n++;
    return n;
}

static int entryCmp(const void *a, const void *b)
{
    return strcmp(((const Entry *)a)->text, ((const Entry *)b)->text);
}

/* Flags of the dictionary entry spelled by the len bytes at s, 0 when there is none. */
static int lookup(const char *s, size_t len)
{
    int lo = 0, hi = dictCnt - 1;
    while (lo <= hi)
    {
        int mid = (lo + hi) / 2;
        int c = strncmp(dict[mid].text, s, len);
        if (c == 0)
            c = dict[mid].text[len] ? 1 : 0;
        if (c == 0)
            return dict[mid].flags;
        if (c < 0)
            lo = mid + 1;
        else
            hi = mid - 1;
    }
    return 0;
}

static void freeWords(Split *split)
{
    int i;
    for (i = 0; i < split->cnt; i++)
        free(split->words[i].s_szWord);
    free(split->words);
    split->words = NULL;
    split->cnt = 0;
}

/* Closes a split handle that HLOpenSplit gave. */
void HLCloseSplit(void *handle)
{
    Split **at;
    for (at = &openSplits; *at; at = &(*at)->next)
        if (*at == handle)
        {
            *at = (*at)->next;
            freeWords(handle);
            free(handle);
            return;
        }
}

/* Unloads the dictionary, and any split handle still open goes with it. */
void HLFreeSplit(void)
{
    int i;
    while (openSplits)
    {
        Split *next = openSplits->next;
        freeWords(openSplits);
        free(openSplits);
        openSplits = next;
    }
    for (i = 0; i < dictCnt; i++)
        free(dict[i].text);
    free(dict);
    dict = NULL;
    dictCnt = maxWordLen = maxXingLen = 0;
}

/* Dictionary lines: a word, or a surname followed by a space and "xing"; '#' starts a comment.
 * The folder comes with Windows separators ("<dir>\sys"), which are turned into '/'. */
int HLSplitInit(const char *path)
{
    char line[256], *file, *p;
    int cap = 0, i, j;
    FILE *f;

    HLFreeSplit();
    if (!path)
        return 0;
    file = malloc(strlen(path) + sizeof(DICT_FILE) + 1);
    strcpy(file, path);
    for (p = file; *p; p++)
        if (*p == '\\')
            *p = '/';
    if (p > file && p[-1] != '/')
        *p++ = '/';
    strcpy(p, DICT_FILE);
    f = fopen(file, "r");
    free(file);
    if (!f)
        return 0;
    while (fgets(line, sizeof line, f))
    {
        char *tag;
        int flags = ENTRY_WORD, len;
        line[strcspn(line, "#\r\n")] = 0;
        tag = line + strcspn(line, " \t");
        if (*tag)
        {
            *tag++ = 0;
            tag += strspn(tag, " \t");
            if (strncmp(tag, "xing", 4) == 0)
                flags = ENTRY_XING;
        }
        if (!line[0])
            continue;
        if (dictCnt == cap)
        {
            cap = cap ? cap * 2 : 256;
            dict = realloc(dict, cap * sizeof(Entry));
        }
        dict[dictCnt].text = strdup(line);
        dict[dictCnt++].flags = flags;
        len = charCount(line);
        if (flags == ENTRY_WORD && len > maxWordLen)
            maxWordLen = len;
        if (flags == ENTRY_XING && len > maxXingLen)
            maxXingLen = len;
    }
    fclose(f);
    qsort(dict, dictCnt, sizeof(Entry), entryCmp);
    /* A character listed both as a word and as a surname becomes one entry with both flags. */
    for (i = 0, j = 0; i < dictCnt; i++)
    {
        if (j > 0 && strcmp(dict[j - 1].text, dict[i].text) == 0)
        {
            dict[j - 1].flags |= dict[i].flags;
            free(dict[i].text);
        }
        else
            dict[j++] = dict[i];
    }
    dictCnt = j;
    return 1;
}

void *HLOpenSplit(void)
{
    Split *split;
    if (!dict)
        return NULL;
    split = calloc(1, sizeof(Split));
    split->next = openSplits;
    openSplits = split;
    return split;
}

int HLSplitWord(void *handle, const char *text, int flag)
{
    Split *split = handle;
    int n, i, *off;

    if (!split || !text || !dict)
        return 0;
    freeWords(split);
    n = charCount(text);
    off = malloc((n + 1) * sizeof(int));
    for (i = 0, off[0] = 0; i < n; i++)
        off[i + 1] = off[i] + utf8Len((unsigned char)text[off[i]]);
    split->words = malloc((n + 1) * sizeof(SHLSegWord));

    for (i = 0; i < n;)
    {
        int len = 0, pos = 0, k, s, g;
        const char *at = text + off[i];

        /* the longest dictionary word at i */
        for (k = n - i < maxWordLen ? n - i : maxWordLen; k > 0 && !len; k--)
            if (lookup(at, off[i + k] - off[i]) & ENTRY_WORD)
                len = k;
        /* a surname and one or two characters that form no word: a name, if longer than that word */
        for (s = maxXingLen; s > 0 && !pos; s--)
        {
            if (i + s > n || !(lookup(at, off[i + s] - off[i]) & ENTRY_XING))
                continue;
            for (g = 2; g > 0 && !pos; g--)
                if (i + s + g <= n && s + g > len
                    && !(lookup(text + off[i + s], off[i + s + g] - off[i + s]) & ENTRY_WORD))
                {
                    len = s + g;
                    pos = NATURE_A_NR;
                }
        }
        if (!len)
            len = 1;

        split->words[split->cnt].s_szWord = strndup(at, off[i + len] - off[i]);
        split->words[split->cnt].s_dwPOS = (flag & HL_CAL_OPT_POS) ? pos : 0;
        split->words[split->cnt++].s_fWeight = 0;
        i += len;
    }
    free(off);
    return 1;
}

int HLGetWordCnt(void *handle)
{
    return handle ? ((Split *)handle)->cnt : 0;
}

SHLSegWord *HLGetWordAt(void *handle, int pos)
{
    Split *split = handle;
    if (!split || pos < 0 || pos >= split->cnt)
        return NULL;
    return &split->words[pos];
}
