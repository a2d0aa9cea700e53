/*
 * Stands for the three Windows API functions through which HSDLUtil.exe finds and starts Excel
 * (shell32 FindExecutable, kernel32 GetShortPathNameW, user32 AllowSetForegroundWindow), which
 * Mono on Linux does not have. HSDLUtil.exe.config maps just these entries to this library.
 * FindExecutable looks up the file's association as Windows does, in Mono's registry store
 * (HKEY_CLASSES_ROOT = $MONO_REGISTRY_PATH or /etc/mono/registry, directory ClassesRoot, key
 * names in lower case, default value in values.xml): HKCR\<.ext> names the class, and the first
 * word of HKCR\<class>\shell\open\command is the program.
 */
#include <ctype.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <unistd.h>

#define SE_ERR_FNF 2
#define SE_ERR_NOASSOC 31

/* default value of a HKCR key, "" when missing */
static void read_default(const char *key, char *out, size_t size)
{
    const char *root = getenv("MONO_REGISTRY_PATH");
    char path[2200], lkey[1024], buf[8192];
    size_t n, i, o = 0;
    FILE *f;
    char *p, *e;
    for (n = 0; key[n] && n + 1 < sizeof lkey; n++) lkey[n] = tolower((unsigned char)key[n]);
    lkey[n] = 0;
    snprintf(path, sizeof path, "%s/ClassesRoot/%s/values.xml", root ? root : "/etc/mono/registry", lkey);
    out[0] = 0;
    if (!(f = fopen(path, "r"))) return;
    n = fread(buf, 1, sizeof buf - 1, f);
    fclose(f);
    buf[n] = 0;
    if (!(p = strstr(buf, "<value name=\"\"")) || !(p = strchr(p, '>')) || !(e = strstr(++p, "</value>"))) return;
    for (i = 0; p + i < e && o + 1 < size; o++) {
        static const char *ent[] = { "&amp;", "&", "&lt;", "<", "&gt;", ">", "&quot;", "\"", "&apos;", "'" };
        int k;
        for (k = 0; k < 10; k += 2)
            if (!strncmp(p + i, ent[k], strlen(ent[k]))) break;
        if (k < 10) { out[o] = ent[k + 1][0]; i += strlen(ent[k]); }
        else out[o] = p[i++];
    }
    out[o] = 0;
}

int FindExecutable(const char *lpFile, const char *lpDirectory, char *lpResult)
{
    char file[1024], cls[512], key[1024], cmd[2048];
    const char *ext, *start, *end;
    size_t len = strlen(lpFile);
    (void)lpDirectory;
    lpResult[0] = 0;
    if (len >= 2 && lpFile[0] == '"' && lpFile[len - 1] == '"') { lpFile++; len -= 2; }
    snprintf(file, sizeof file, "%.*s", (int)len, lpFile);
    if (access(file, F_OK) != 0) return SE_ERR_FNF;
    ext = strrchr(file, '.');
    if (!ext || strchr(ext, '/')) return SE_ERR_NOASSOC;
    read_default(ext, cls, sizeof cls);
    if (!cls[0]) return SE_ERR_NOASSOC;
    snprintf(key, sizeof key, "%s/shell/open/command", cls);
    read_default(key, cmd, sizeof cmd);
    start = cmd;
    if (*start == '"') end = strchr(++start, '"');
    else end = strchr(start, ' ');
    if (!end) end = start + strlen(start);
    if (end == start || end - start > 255) return SE_ERR_NOASSOC;
    memcpy(lpResult, start, end - start);
    lpResult[end - start] = 0;
    return 42;
}

int GetShortPathNameW(const uint16_t *lpszLongPath, uint16_t *lpszShortPath, int cchBuffer)
{
    int len = 0;
    while (lpszLongPath[len]) len++;
    if (len + 1 > cchBuffer) return len + 1;
    memcpy(lpszShortPath, lpszLongPath, (len + 1) * sizeof(uint16_t));
    return len;
}

int AllowSetForegroundWindow(int processId)
{
    (void)processId;
    return 1;
}
