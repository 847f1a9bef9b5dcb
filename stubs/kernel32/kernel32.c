/*
 * Stand-in for the two profile functions of Windows' kernel32.dll that TelReTransIni,
 * BrimedorIni and MaxwareIni import. Built as libkernel32.so beside TelReTrans.exe, where
 * Mono finds it for [DllImport("kernel32")]. It does the INI work with Windows' rules:
 * section and key names compare case-insensitively, the default comes back when file,
 * section or key is missing, the value is cut to size-1 characters and its length
 * returned; writing creates file, section or key and replaces an existing value, a null
 * value removes the key and a null key removes the section. A backslash in the path is a
 * folder separator. Strings arrive as UTF-8 (Mono's marshalling of string and
 * StringBuilder); UTF-8 is the code page here, so a file that starts with its byte order
 * mark (Mono's Encoding.Default writes one) is read without it.
 */
#include <ctype.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>

typedef struct {
    char **zeilen;
    int anzahl;
} Datei;

static char *pfadUmsetzen(const char *pfad)
{
    char *p = strdup(pfad), *c;
    for (c = p; *c; c++)
        if (*c == '\\')
            *c = '/';
    return p;
}

static void dateiLesen(const char *pfad, Datei *d)
{
    FILE *f = fopen(pfad, "rb");
    char puffer[4096];
    d->zeilen = NULL;
    d->anzahl = 0;
    if (!f)
        return;
    while (fgets(puffer, sizeof puffer, f)) {
        size_t n = strcspn(puffer, "\r\n");
        int bom = d->anzahl == 0 && strncmp(puffer, "\xEF\xBB\xBF", 3) == 0 ? 3 : 0;
        puffer[n] = '\0';
        d->zeilen = realloc(d->zeilen, sizeof(char *) * (d->anzahl + 1));
        d->zeilen[d->anzahl++] = strdup(puffer + bom);
    }
    fclose(f);
}

static void dateiFreigeben(Datei *d)
{
    int i;
    for (i = 0; i < d->anzahl; i++)
        free(d->zeilen[i]);
    free(d->zeilen);
}

/* Text between start and end without the white space around it, as a new string. */
static char *getrimmt(const char *start, const char *ende)
{
    char *t;
    while (start < ende && isspace((unsigned char)*start))
        start++;
    while (ende > start && isspace((unsigned char)ende[-1]))
        ende--;
    t = malloc(ende - start + 1);
    memcpy(t, start, ende - start);
    t[ende - start] = '\0';
    return t;
}

/* The section name of a "[name]" line, or NULL. */
static char *sektionsName(const char *zeile)
{
    const char *s = zeile, *e;
    while (isspace((unsigned char)*s))
        s++;
    if (*s != '[' || !(e = strchr(s, ']')))
        return NULL;
    return getrimmt(s + 1, e);
}

/* Line of the section header, or -1. */
static int sektionFinden(Datei *d, const char *sektion)
{
    int i;
    for (i = 0; i < d->anzahl; i++) {
        char *name = sektionsName(d->zeilen[i]);
        int gleich = name && strcasecmp(name, sektion) == 0;
        free(name);
        if (gleich)
            return i;
    }
    return -1;
}

/* First line after the section's lines. */
static int sektionsEnde(Datei *d, int kopf)
{
    int i;
    for (i = kopf + 1; i < d->anzahl; i++) {
        char *name = sektionsName(d->zeilen[i]);
        free(name);
        if (name)
            break;
    }
    return i;
}

/* Line of "key=value" inside the section, or -1; *wert points at the value. */
static int schluesselFinden(Datei *d, int kopf, const char *schluessel, const char **wert)
{
    int i, ende = sektionsEnde(d, kopf);
    for (i = kopf + 1; i < ende; i++) {
        const char *z = d->zeilen[i], *gleich = strchr(z, '=');
        char *name;
        int treffer;
        if (!gleich || z[strspn(z, " \t")] == ';')
            continue;
        name = getrimmt(z, gleich);
        treffer = strcasecmp(name, schluessel) == 0;
        free(name);
        if (treffer) {
            *wert = gleich + 1;
            return i;
        }
    }
    return -1;
}

int GetPrivateProfileString(const char *section, const char *key, const char *def,
                            char *retVal, int size, const char *filePath)
{
    Datei d;
    char *pfad, *wert = NULL;
    const char *roh;
    int kopf, n;

    if (!retVal || size <= 0)
        return 0;
    pfad = pfadUmsetzen(filePath ? filePath : "");
    dateiLesen(pfad, &d);
    free(pfad);
    if (section && key && (kopf = sektionFinden(&d, section)) >= 0 &&
        schluesselFinden(&d, kopf, key, &roh) >= 0) {
        wert = getrimmt(roh, roh + strlen(roh));
        n = strlen(wert);
        /* Windows drops one pair of quotes around the value. */
        if (n >= 2 && ((wert[0] == '"' && wert[n - 1] == '"') || (wert[0] == '\'' && wert[n - 1] == '\''))) {
            memmove(wert, wert + 1, n - 2);
            wert[n - 2] = '\0';
        }
    }
    dateiFreigeben(&d);
    if (!wert)
        wert = getrimmt(def ? def : "", def ? def + strlen(def) : "");

    n = strlen(wert);
    if (n > size - 1) {
        n = size - 1;
        while (n > 0 && ((unsigned char)wert[n] & 0xC0) == 0x80)
            n--;
    }
    memcpy(retVal, wert, n);
    retVal[n] = '\0';
    free(wert);
    return n;
}

long WritePrivateProfileString(const char *section, const char *key, const char *val,
                               const char *filePath)
{
    Datei d;
    FILE *f;
    char *pfad, *neu = NULL;
    const char *roh;
    int kopf, zeile, i, von = -1, bis = -1;

    if (!section || !filePath)
        return 0;
    pfad = pfadUmsetzen(filePath);
    dateiLesen(pfad, &d);
    kopf = sektionFinden(&d, section);

    if (!key) {
        /* A null key removes the whole section. */
        if (kopf >= 0) {
            von = kopf;
            bis = sektionsEnde(&d, kopf);
        }
    } else if (kopf >= 0 && (zeile = schluesselFinden(&d, kopf, key, &roh)) >= 0) {
        if (val) {
            neu = malloc(strlen(key) + strlen(val) + 2);
            sprintf(neu, "%s=%s", key, val);
            free(d.zeilen[zeile]);
            d.zeilen[zeile] = neu;
        } else {
            von = zeile;
            bis = zeile + 1;
        }
    } else if (val) {
        /* New key at the end of its section; a new section at the end of the file. */
        int stelle, neue = kopf >= 0 ? 1 : 2;
        if (kopf >= 0) {
            stelle = sektionsEnde(&d, kopf);
            while (stelle > kopf + 1 && d.zeilen[stelle - 1][strspn(d.zeilen[stelle - 1], " \t")] == '\0')
                stelle--;
        } else {
            stelle = d.anzahl;
        }
        d.zeilen = realloc(d.zeilen, sizeof(char *) * (d.anzahl + neue));
        memmove(d.zeilen + stelle + neue, d.zeilen + stelle, sizeof(char *) * (d.anzahl - stelle));
        d.anzahl += neue;
        if (kopf < 0) {
            d.zeilen[stelle] = malloc(strlen(section) + 3);
            sprintf(d.zeilen[stelle++], "[%s]", section);
        }
        d.zeilen[stelle] = malloc(strlen(key) + strlen(val) + 2);
        sprintf(d.zeilen[stelle], "%s=%s", key, val);
    }

    /* Removing what is not there leaves the file as it is. */
    f = (neu || von >= 0 || (key && val)) ? fopen(pfad, "wb") : NULL;
    free(pfad);
    if (!f) {
        dateiFreigeben(&d);
        return 0;
    }
    for (i = 0; i < d.anzahl; i++)
        if (i < von || i >= bis)
            fprintf(f, "%s\r\n", d.zeilen[i]);
    fclose(f);
    dateiFreigeben(&d);
    return 1;
}
