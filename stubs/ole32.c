/*
 * Stand-in for Windows' COM library (ole32.dll), which Linux doesn't have: only the two calls that
 * creating a COM class makes. CoRegisterClassObject remembers a class factory for a CLSID, and
 * CoCreateInstance asks the factory registered for a CLSID to create the object. Built by gcc into
 * libole32.so, which Mono loads for "ole32.dll" when LD_LIBRARY_PATH names its folder.
 */
#include <stdint.h>
#include <string.h>

typedef int32_t HRESULT;
typedef struct { uint32_t Data1; uint16_t Data2; uint16_t Data3; uint8_t Data4[8]; } GUID;

/* IClassFactory: IUnknown's three methods, then CreateInstance and LockServer. */
typedef struct ClassFactory ClassFactory;
struct ClassFactoryVtbl {
    HRESULT (*QueryInterface)(ClassFactory *self, const GUID *riid, void **ppv);
    uint32_t (*AddRef)(ClassFactory *self);
    uint32_t (*Release)(ClassFactory *self);
    HRESULT (*CreateInstance)(ClassFactory *self, void *pUnkOuter, const GUID *riid, void **ppv);
    HRESULT (*LockServer)(ClassFactory *self, int32_t fLock);
};
struct ClassFactory { const struct ClassFactoryVtbl *vtbl; };

#define S_OK ((HRESULT)0)
#define E_OUTOFMEMORY ((HRESULT)0x8007000E)
#define REGDB_E_CLASSNOTREG ((HRESULT)0x80040154)
#define MAX_CLASSES 256

static struct { GUID clsid; ClassFactory *factory; } classes[MAX_CLASSES];
static int class_count;

HRESULT CoRegisterClassObject(const GUID *rclsid, ClassFactory *factory, uint32_t dwClsContext,
                              uint32_t flags, uint32_t *lpdwRegister)
{
    if (class_count == MAX_CLASSES)
        return E_OUTOFMEMORY;
    factory->vtbl->AddRef(factory);
    classes[class_count].clsid = *rclsid;
    classes[class_count].factory = factory;
    *lpdwRegister = ++class_count;
    return S_OK;
}

/* The newest registration for a CLSID answers. */
HRESULT CoCreateInstance(const GUID *rclsid, void *pUnkOuter, uint32_t dwClsContext, const GUID *riid,
                         void **ppv)
{
    int i;
    for (i = class_count - 1; i >= 0; i--) {
        if (memcmp(&classes[i].clsid, rclsid, sizeof(GUID)) == 0)
            return classes[i].factory->vtbl->CreateInstance(classes[i].factory, pUnkOuter, riid, ppv);
    }
    *ppv = NULL;
    return REGDB_E_CLASSNOTREG;
}
