/* Stand-in for WinINet's cookie store, built as libwininet.so (Mono finds it as "wininet.dll").
 * Not WinINet: it holds only InternetGetCookieEx, which the CookieHelpers call. It reads the
 * cookie files of the cookie folder, the working directory (under Mono the Cookies special folder
 * is ""): files *.txt in Internet Explorer's format, records of the lines name, value, host/path,
 * flags and four time words, each record ending in a line "*". */
#include <dirent.h>
#include <stdint.h>
#include <stdio.h>
#include <string.h>

/* The cookie's host (a leading '.' aside) is the URL's host or a parent domain of it. */
static int host_matches(const char *cookie_host, const char *host)
{
    size_t c, h = strlen(host);
    if (*cookie_host == '.')
        cookie_host++;
    c = strlen(cookie_host);
    return c > 0 && c <= h && strcmp(host + h - c, cookie_host) == 0 && (c == h || host[h - c - 1] == '.');
}

static void read_cookie_file(const char *file, const char *host, const char *name, char *out, size_t room)
{
    char line[4096], field[3][4096];
    int n = 0;
    FILE *f = fopen(file, "r");
    if (!f)
        return;
    while (fgets(line, sizeof line, f)) {
        line[strcspn(line, "\r\n")] = 0;
        if (strcmp(line, "*") != 0) {
            if (n < 3)
                strcpy(field[n], line);
            n++;
            continue;
        }
        if (n >= 3) {
            field[2][strcspn(field[2], "/")] = 0;
            if (host_matches(field[2], host) && (!name || strcmp(name, field[0]) == 0)
                    && strlen(out) + strlen(field[0]) + strlen(field[1]) + 4 < room)
                sprintf(out + strlen(out), "%s%s=%s", *out ? "; " : "", field[0], field[1]);
        }
        n = 0;
    }
    fclose(f);
}

/* Answers "name=value; name=value" of the URL's cookies; FALSE where there is none, and where the
 * buffer (*size characters) is too small, then with the size needed in *size. */
int InternetGetCookieEx(const char *url, const char *name, char *data, uint32_t *size, int flags, void *reserved)
{
    static char cookies[65536];
    char host[256] = "";
    const char *start = strstr(url, "://");
    struct dirent *entry;
    DIR *dir;
    size_t len;

    start = start ? start + 3 : url;
    len = strcspn(start, "/:?#");
    if (len >= sizeof host)
        return 0;
    memcpy(host, start, len);
    host[len] = 0;
    cookies[0] = 0;
    if (!(dir = opendir(".")))
        return 0;
    while ((entry = readdir(dir))) {
        len = strlen(entry->d_name);
        if (len > 4 && strcmp(entry->d_name + len - 4, ".txt") == 0)
            read_cookie_file(entry->d_name, host, name, cookies, sizeof cookies);
    }
    closedir(dir);
    len = strlen(cookies);
    if (len == 0)
        return 0;
    if (!data || *size < len + 1) {
        *size = len + 1;
        return 0;
    }
    memcpy(data, cookies, len + 1);
    *size = len;
    return 1;
}
