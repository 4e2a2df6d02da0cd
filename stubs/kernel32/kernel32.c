/*
 * Stand-in for the Windows kernel32.dll, built as libkernel32.so for Mono, with only the calls
 * this project makes: ini files through GetPrivateProfileString and WritePrivateProfileString,
 * and named shared memory through CreatePrivateNamespace, CreateFileMapping, MapViewOfFile,
 * UnmapViewOfFile, CloseHandle, RtlMoveMemory and LocalFree. A mapping is a file under /dev/shm
 * named after the mapping, so that another process can open and read it. Backslashes in a path
 * are read as '/'.
 */
#define _GNU_SOURCE
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>
#include <fcntl.h>
#include <unistd.h>
#include <sys/mman.h>
#include <sys/stat.h>

static void unix_path(const char *path, char *out, size_t size)
{
    snprintf(out, size, "%s", path);
    for (char *p = out; *p; p++)
        if (*p == '\\')
            *p = '/';
}

static char *trim(char *s)
{
    char *end;
    while (*s == ' ' || *s == '\t')
        s++;
    end = s + strlen(s);
    while (end > s && (end[-1] == ' ' || end[-1] == '\t' || end[-1] == '\r' || end[-1] == '\n'))
        *--end = '\0';
    return s;
}

/* 1 when the line is the header of the section, 0 when it heads another one, -1 when it is no header. */
static int section_header(const char *line, const char *section)
{
    char copy[1024], *s = copy, *end;
    snprintf(copy, sizeof copy, "%s", line);
    s = trim(s);
    if (*s != '[' || !(end = strchr(s, ']')))
        return -1;
    *end = '\0';
    return strcasecmp(trim(s + 1), section) == 0;
}

/* The value of the line when it sets the key, else NULL. */
static char *key_value(char *line, const char *key)
{
    char *eq = strchr(line, '=');
    if (!eq)
        return NULL;
    *eq = '\0';
    int same = strcasecmp(trim(line), key) == 0;
    *eq = '=';
    return same ? trim(eq + 1) : NULL;
}

uint32_t GetPrivateProfileString(const char *section, const char *key, const char *def,
                                 char *ret, uint32_t size, const char *file)
{
    char path[4096], line[1024];
    const char *value = def ? def : "";
    int in = 0;
    unix_path(file, path, sizeof path);
    FILE *f = fopen(path, "r");
    while (f && fgets(line, sizeof line, f)) {
        int header = section_header(line, section);
        char *v;
        if (header >= 0)
            in = header;
        else if (in && (v = key_value(line, key))) {
            value = v;
            break;
        }
    }
    if (size > 0)
        snprintf(ret, size, "%s", value);
    if (f)
        fclose(f);
    return size > 0 ? (uint32_t)strlen(ret) : 0;
}

int WritePrivateProfileString(const char *section, const char *key, const char *value, const char *file)
{
    char path[4096], line[1024], *text = NULL;
    size_t length = 0;
    int in = 0, done = 0;
    unix_path(file, path, sizeof path);
    FILE *out = open_memstream(&text, &length);
    FILE *f = fopen(path, "r");
    while (f && fgets(line, sizeof line, f)) {
        char copy[1024];
        line[strcspn(line, "\r\n")] = '\0';
        snprintf(copy, sizeof copy, "%s", line);
        int header = section_header(line, section);
        if (header >= 0) {
            if (in && !done) {
                fprintf(out, "%s=%s\n", key, value);
                done = 1;
            }
            in = header;
        } else if (in && !done && key_value(copy, key)) {
            fprintf(out, "%s=%s\n", key, value);
            done = 1;
            continue;
        }
        fprintf(out, "%s\n", line);
    }
    if (f)
        fclose(f);
    if (!done) {
        if (!in)
            fprintf(out, "[%s]\n", section);
        fprintf(out, "%s=%s\n", key, value);
    }
    fclose(out);
    f = fopen(path, "w");
    if (f) {
        fwrite(text, 1, length, f);
        fclose(f);
    }
    free(text);
    return f != NULL;
}

/* Linux has no private object namespaces: the call fails, as it does on Windows without a
   boundary descriptor, and the mapping's name stays as given. */
void *CreatePrivateNamespace(void *attributes, void *boundaryDescriptor, const char *aliasPrefix)
{
    return NULL;
}

typedef struct {
    int fd;
    size_t size;
} mapping;

/* Only the paging-file kind (hFile 0xFFFFFFFF) that this project asks for. */
void *CreateFileMapping(uint32_t hFile, void *attributes, uint32_t protect,
                        uint32_t sizeHigh, int32_t sizeLow, const char *name)
{
    char path[4096] = "/dev/shm/";
    size_t size = ((size_t)sizeHigh << 32) | (uint32_t)sizeLow;
    struct stat st;
    char *p = path + strlen(path);
    snprintf(p, sizeof path - strlen(path), "%s", name);
    for (; *p; p++)
        if (*p == '\\' || *p == '/')
            *p = '_';
    int fd = open(path, O_RDWR | O_CREAT, 0666);
    if (fd < 0)
        return NULL;
    if (fstat(fd, &st) == 0 && (size_t)st.st_size < size && ftruncate(fd, size) != 0) {
        close(fd);
        return NULL;
    }
    mapping *m = malloc(sizeof *m);
    m->fd = fd;
    m->size = size;
    return m;
}

/* The views mapped and not yet unmapped, with their lengths, which munmap needs. */
typedef struct view {
    void *address;
    size_t size;
    struct view *next;
} view;
static view *views;

void *MapViewOfFile(void *handle, uint32_t access, uint32_t offsetHigh, uint32_t offsetLow, uint32_t bytes)
{
    mapping *m = handle;
    if (!m)
        return NULL;
    off_t offset = ((off_t)offsetHigh << 32) | offsetLow;
    size_t size = bytes ? bytes : m->size - offset;
    void *address = mmap(NULL, size, PROT_READ | PROT_WRITE, MAP_SHARED, m->fd, offset);
    if (address == MAP_FAILED)
        return NULL;
    view *v = malloc(sizeof *v);
    v->address = address;
    v->size = size;
    v->next = views;
    views = v;
    return address;
}

int UnmapViewOfFile(void *address)
{
    for (view **v = &views; *v; v = &(*v)->next)
        if ((*v)->address == address) {
            view *found = *v;
            *v = found->next;
            int unmapped = munmap(address, found->size) == 0;
            free(found);
            return unmapped;
        }
    return 0;
}

/* Only mapping handles are closed here; the mapping's file stays for other processes to read. */
int CloseHandle(void *handle)
{
    mapping *m = handle;
    if (!m)
        return 0;
    close(m->fd);
    free(m);
    return 1;
}

void RtlMoveMemory(void *destination, const void *source, uint32_t length)
{
    memmove(destination, source, length);
}

/* Marshal.AllocHGlobal takes its memory from malloc under Mono, so that is what is given back. */
void *LocalFree(void *memory)
{
    free(memory);
    return NULL;
}
