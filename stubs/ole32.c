/*
 * Stand-in for COM activation (ole32.dll) on Linux, which has no COM.
 *
 * Mono's mscorlib creates a [ComImport] class through CoCreateInstance in ole32.dll. This
 * library answers that call: it loads CytaroDriver.dll, the stand-in for the Cytaro driver,
 * from its own folder into the running Mono and asks CytaroDriver.Driver.CreateInstance for the
 * class. Mono's own COM interop then calls the managed object through the interface pointer.
 *
 * The Mono embedding functions are exported by Debian's mono executable, so they are declared
 * here and resolved when Mono loads this library. Build:
 *     gcc -shared -fPIC -o libole32.so ole32.c
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <stdio.h>
#include <string.h>

typedef struct { unsigned int a; unsigned short b, c; unsigned char d[8]; } GUID;
typedef struct { int (*QueryInterface)(void *self, const GUID *iid, void **out); void *AddRef; unsigned int (*Release)(void *self); } IUnknownVtbl;

void *mono_domain_get(void);
void *mono_domain_assembly_open(void *domain, const char *name);
void *mono_assembly_get_image(void *assembly);
void *mono_class_from_name(void *image, const char *name_space, const char *name);
void *mono_class_get_method_from_name(void *klass, const char *name, int param_count);
void *mono_runtime_invoke(void *method, void *obj, void **params, void **exc);
void *mono_object_unbox(void *obj);

#define S_OK 0
#define E_FAIL ((int)0x80004005)
#define REGDB_E_CLASSNOTREG ((int)0x80040154)

int CoCreateInstance(const GUID *clsid, void *outer, unsigned int context, const GUID *iid, void **out)
{
    Dl_info info;
    char path[4096];
    void *assembly, *klass, *method, *result, *exc = NULL, *args[1];
    void *unknown;
    int hr;

    *out = NULL;
    if (!dladdr((void *)CoCreateInstance, &info) || strlen(info.dli_fname) + sizeof "CytaroDriver.dll" > sizeof path)
        return E_FAIL;
    strcpy(path, info.dli_fname);
    strcpy(strrchr(path, '/') ? strrchr(path, '/') + 1 : path, "CytaroDriver.dll");

    assembly = mono_domain_assembly_open(mono_domain_get(), path);
    if (!assembly)
        return E_FAIL;
    klass = mono_class_from_name(mono_assembly_get_image(assembly), "CytaroDriver", "Driver");
    method = klass ? mono_class_get_method_from_name(klass, "CreateInstance", 1) : NULL;
    if (!method)
        return E_FAIL;

    args[0] = (void *)clsid;
    result = mono_runtime_invoke(method, NULL, args, &exc);
    if (exc || !result)
        return E_FAIL;
    unknown = *(void **)mono_object_unbox(result);
    if (!unknown)
        return REGDB_E_CLASSNOTREG;

    /* Hand out the interface that was asked for, as CoCreateInstance does. */
    hr = (*(IUnknownVtbl **)unknown)->QueryInterface(unknown, iid, out);
    (*(IUnknownVtbl **)unknown)->Release(unknown);
    return hr;
}
