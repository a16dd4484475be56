/*
 * Stand-in for the native side of PointCloudAccessAPI: the host application's native core (its
 * reference-counted objects and the links that the module's weak handles hold, its strings, element
 * ids, outlines and interface bridges), the C++ runtime's new, delete and __RTDynamicCast, and the
 * two Windows functions EncodePointer and DecodePointer. It is not the host: it exports only what
 * the module's jobs reach, and every other extern of the module stays unbound.
 *
 * Built as libPointCloudAccessNative.so, and again as KERNEL32.dll for the module's two KERNEL32
 * imports, by PointCloudAccessNative.targets.
 */
#include <stdint.h>
#include <stdlib.h>
#include <string.h>

/*
 * A host object: this header, then the object's value. Pointers to an object point at its value.
 * The host holds one reference from creation until it destroys the object; every link holds
 * another. Once destroyed, links resolve to NULL; the memory goes with the last reference.
 * The count changes atomically: the module's finalizers release links on their own thread.
 */
typedef struct Header
{
    long refs;
    int alive;
    void *bridgeHandle;
} Header;

#define HEADER(object) ((Header *)(object) - 1)

static void *make_object(size_t valueSize)
{
    Header *header = calloc(1, sizeof(Header) + valueSize);
    header->refs = 1;
    header->alive = 1;
    return header + 1;
}

static void drop_reference(void *object)
{
    if (__atomic_sub_fetch(&HEADER(object)->refs, 1, __ATOMIC_ACQ_REL) == 0)
        free(HEADER(object));
}

void *new(size_t size)
{
    return malloc(size == 0 ? 1 : size);
}

/* The module declares delete with and without the size; the size is not needed to free. */
void delete(void *block, size_t size)
{
    (void)size;
    free(block);
}

void *CreateObject(void)
{
    return make_object(0);
}

/* The host destroys an object: it is no longer alive, and the host's reference goes. */
void ReleaseRawPointer(void *object)
{
    if (object == NULL)
        return;
    HEADER(object)->alive = 0;
    drop_reference(object);
}

void DestroyEngine(void *engine) { ReleaseRawPointer(engine); }
void DestroyCloudAccess(void *access) { ReleaseRawPointer(access); }
void DestroyPointSetIterator(void *iterator) { ReleaseRawPointer(iterator); }

void *AddReferenceableRef(void *object)
{
    __atomic_add_fetch(&HEADER(object)->refs, 1, __ATOMIC_RELAXED);
    return object;
}

/* A link is one pointer-sized slot; it takes over the reference its caller took. */
void **SetProxyReferenceable(void **link, void *object)
{
    *link = object;
    return link;
}

void *GetReferenceableClass(void **link)
{
    void *object = *link;
    return (object != NULL && HEADER(object)->alive) ? object : NULL;
}

void ReleaseProxyLink(void **link)
{
    void *object = *link;
    *link = NULL;
    if (object != NULL)
        drop_reference(object);
}

/* A string is one slot holding a pointer to its NUL-terminated UTF-16 text. */
uint16_t **InitStringFromChars(uint16_t **string, const uint16_t *chars)
{
    size_t size = sizeof(uint16_t);
    for (const uint16_t *c = chars; *c != 0; c++)
        size += sizeof(uint16_t);
    *string = malloc(size);
    memcpy(*string, chars, size);
    return string;
}

uint16_t *GetStringChars(uint16_t **string)
{
    return *string;
}

void DestroyString(uint16_t **string)
{
    free(*string);
    *string = NULL;
}

int64_t *InitElementId(int64_t *id, int64_t value)
{
    *id = value;
    return id;
}

/* An outline is its two corners, six doubles; the copy is a host object the slot owns. */
void **CopyOutline(const double *outline, void **slot)
{
    double *copy = make_object(6 * sizeof(double));
    memcpy(copy, outline, 6 * sizeof(double));
    *slot = copy;
    return slot;
}

/* A bridge is a host object that holds a GC handle to the managed object it calls. */
void *AssignInterfaceBridge(void *bridge, void **handle)
{
    HEADER(bridge)->bridgeHandle = *handle;
    return bridge;
}

void **GetInterfaceBridgeHandle(void *bridge, void **handle)
{
    *handle = HEADER(bridge)->bridgeHandle;
    return handle;
}

/* The only class the module casts to is the interface bridge. */
void *__RTDynamicCast(void *object, int vfDelta, void *sourceType, void *targetType, int isReference)
{
    (void)vfDelta, (void)sourceType, (void)targetType, (void)isReference;
    return (object != NULL && HEADER(object)->bridgeHandle != NULL) ? object : NULL;
}

/* Pointers are kept XOR-ed with a per-process cookie, so an encoded NULL is not NULL. */
static uintptr_t pointer_cookie(void)
{
    static uintptr_t cookie;
    if (cookie == 0)
        cookie = ((uintptr_t)&cookie * 2654435761u) | 1;
    return cookie;
}

void *EncodePointer(void *pointer)
{
    return (void *)((uintptr_t)pointer ^ pointer_cookie());
}

void *DecodePointer(void *pointer)
{
    return (void *)((uintptr_t)pointer ^ pointer_cookie());
}
