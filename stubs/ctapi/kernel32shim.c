/* Stand-in for the three kernel32.dll functions that 001 (CT_API) loads the card terminal driver
 * with: LoadLibrary, GetProcAddress and FreeLibrary, done over dlopen/dlsym/dlclose. Mono maps
 * kernel32.dll to this library (TELROBEX.ALLEVIO.CTAPI.dll.config). Built by 001's csproj. */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <stdio.h>
#include <string.h>

/* As on Windows, a bare file name is looked for in the program's folder first (the folder this
 * library lies in), then along the system's search path. */
void *LoadLibrary(const char *name)
{
    Dl_info info;
    char pfad[4096];
    void *handle;
    const char *ende;

    if (name == NULL)
        return NULL;
    if (strchr(name, '/') == NULL && dladdr((void *)LoadLibrary, &info) && info.dli_fname != NULL
        && (ende = strrchr(info.dli_fname, '/')) != NULL)
    {
        snprintf(pfad, sizeof pfad, "%.*s/%s", (int)(ende - info.dli_fname), info.dli_fname, name);
        handle = dlopen(pfad, RTLD_NOW);
        if (handle != NULL)
            return handle;
    }
    return dlopen(name, RTLD_NOW);
}

void *GetProcAddress(void *handle, const char *name)
{
    return handle == NULL ? NULL : dlsym(handle, name);
}

int FreeLibrary(void *handle)
{
    return handle != NULL && dlclose(handle) == 0;
}
