/*
 * Stand-in for the three kernel32.dll functions that UxThemeTool calls: LoadLibraryW,
 * GetProcAddress and FreeLibrary, over the C library's dynamic loader. UxThemeTool.dll.config
 * sends the library's kernel32.dll imports here.
 *
 * A Windows DLL name such as "UxTheme.dll" (any case) is looked for as "libuxtheme.so" in the
 * folder that KERNEL32_STUB_DLL_DIR names, or else in this library's own folder, as Windows
 * looks in the application's folder. Handles are small numbers, so that one fits the 4 bytes
 * in which CVisualStylesXP keeps it; a library that isn't there gives 0.
 */
#define _GNU_SOURCE
#include <ctype.h>
#include <dlfcn.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

#define MAX_LIBRARIES 64

/* Handle n is slot n - 1; each LoadLibraryW is matched by one FreeLibrary. */
static void *libraries[MAX_LIBRARIES];
static int references[MAX_LIBRARIES];

static void *library_of(void *module)
{
    uintptr_t handle = (uintptr_t)module;
    return handle >= 1 && handle <= MAX_LIBRARIES ? libraries[handle - 1] : NULL;
}

void *LoadLibraryW(const uint16_t *name)
{
    char base[256], folder[4096], path[4400];
    size_t length = 0;
    while (name[length] && length < sizeof base - 1) {
        base[length] = (char)tolower(name[length] & 0x7f);
        length++;
    }
    base[length] = '\0';
    if (length > 4 && strcmp(base + length - 4, ".dll") == 0)
        base[length - 4] = '\0';

    const char *setting = getenv("KERNEL32_STUB_DLL_DIR");
    if (setting) {
        snprintf(folder, sizeof folder, "%s", setting);
    } else {
        Dl_info self;
        dladdr((void *)LoadLibraryW, &self);
        snprintf(folder, sizeof folder, "%s", self.dli_fname);
        char *slash = strrchr(folder, '/');
        if (slash)
            *slash = '\0';
        else
            strcpy(folder, ".");
    }
    snprintf(path, sizeof path, "%s/lib%s.so", folder, base);

    void *library = dlopen(path, RTLD_NOW);
    if (!library)
        return NULL;
    int free_slot = -1;
    for (int slot = 0; slot < MAX_LIBRARIES; slot++) {
        if (libraries[slot] == library) {
            references[slot]++;
            return (void *)(uintptr_t)(slot + 1);
        }
        if (!libraries[slot] && free_slot < 0)
            free_slot = slot;
    }
    if (free_slot < 0) {
        dlclose(library);
        return NULL;
    }
    libraries[free_slot] = library;
    references[free_slot] = 1;
    return (void *)(uintptr_t)(free_slot + 1);
}

void *GetProcAddress(void *module, const char *name)
{
    void *library = library_of(module);
    return library ? dlsym(library, name) : NULL;
}

int FreeLibrary(void *module)
{
    void *library = library_of(module);
    if (!library)
        return 0;
    uintptr_t slot = (uintptr_t)module - 1;
    if (--references[slot] == 0)
        libraries[slot] = NULL;
    dlclose(library);
    return 1;
}
