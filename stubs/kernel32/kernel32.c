/*
 * Stand-in for KERNEL32.DLL on Linux: the two INI functions that the code imports,
 * GetPrivateProfileStringA and WritePrivateProfileStringA, built into libkernel32.so and reached
 * through the Mono dllmap in each assembly's .dll.config. A file name without a folder lives in
 * the Windows directory, here $WINDIR. Sections and keys match without regard to case.
 */
#include <ctype.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>

static void ini_path(const char *name, char *out, size_t size)
{
    const char *dir = getenv("WINDIR");
    if (strchr(name, '/') || strchr(name, '\\'))
        snprintf(out, size, "%s", name);
    else
        snprintf(out, size, "%s/%s", dir ? dir : ".", name);
    for (char *p = out; *p; p++)
        if (*p == '\\')
            *p = '/';
}

static char *trim(char *s)
{
    char *e;
    while (isspace((unsigned char)*s))
        s++;
    e = s + strlen(s);
    while (e > s && isspace((unsigned char)e[-1]))
        *--e = 0;
    return s;
}

/* Returns 1 when line is a section header; then *in_section says whether it names app. */
static int section_line(const char *line, const char *app, int *in_section)
{
    char copy[4096], *s, *e;
    snprintf(copy, sizeof copy, "%s", line);
    s = trim(copy);
    if (*s != '[')
        return 0;
    if ((e = strchr(s, ']')) != NULL)
        *e = 0;
    *in_section = strcasecmp(trim(s + 1), app) == 0;
    return 1;
}

/* Returns the value of line when it sets key, else NULL. */
static char *key_value(const char *line, const char *key, char *copy, size_t size)
{
    char *eq;
    snprintf(copy, size, "%s", line);
    if ((eq = strchr(copy, '=')) == NULL)
        return NULL;
    *eq = 0;
    return strcasecmp(trim(copy), key) == 0 ? trim(eq + 1) : NULL;
}

unsigned int GetPrivateProfileStringA(const char *app, const char *key, const char *def,
                                      char *ret, unsigned int size, const char *file)
{
    char path[4096], line[4096], copy[4096], found[4096];
    const char *value = def ? def : "";
    int in_section = 0;
    size_t n;
    FILE *f;

    ini_path(file, path, sizeof path);
    if (app && key && (f = fopen(path, "r")) != NULL) {
        while (fgets(line, sizeof line, f)) {
            char *v;
            if (section_line(line, app, &in_section))
                continue;
            if (in_section && (v = key_value(line, key, copy, sizeof copy)) != NULL) {
                snprintf(found, sizeof found, "%s", v);
                value = found;
                break;
            }
        }
        fclose(f);
    }
    if (size == 0)
        return 0;
    n = strlen(value);
    if (n > size - 1)
        n = size - 1;
    memcpy(ret, value, n);
    ret[n] = 0;
    return (unsigned int)n;
}

int WritePrivateProfileStringA(const char *app, const char *key, const char *value, const char *file)
{
    char path[4096], line[4096], copy[4096];
    char *text = NULL;
    size_t length = 0;
    int in_section = 0, seen = 0, done = 0;
    FILE *f, *out;

    if (!app || !key || !value)
        return 0;
    ini_path(file, path, sizeof path);
    out = open_memstream(&text, &length);
    if ((f = fopen(path, "r")) != NULL) {
        while (fgets(line, sizeof line, f)) {
            int was_in = in_section;
            if (section_line(line, app, &in_section)) {
                if (was_in && !done) {
                    fprintf(out, "%s=%s\n", key, value);
                    done = 1;
                }
                seen |= in_section;
            } else if (in_section && !done && key_value(line, key, copy, sizeof copy)) {
                fprintf(out, "%s=%s\n", key, value);
                done = 1;
                continue;
            }
            fputs(line, out);
            if (line[strlen(line) - 1] != '\n')
                fputc('\n', out);
        }
        fclose(f);
    }
    if (!done) {
        if (!seen)
            fprintf(out, "[%s]\n", app);
        fprintf(out, "%s=%s\n", key, value);
    }
    fclose(out);
    if ((f = fopen(path, "w")) == NULL) {
        free(text);
        return 0;
    }
    fwrite(text, 1, length, f);
    fclose(f);
    free(text);
    return 1;
}
