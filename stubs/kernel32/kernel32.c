/*
 * Stand-in for the part of Windows' kernel32.dll that RtdView's DebugMonitor and the nirtd
 * stand-in use, which Linux lacks: named events, a named shared buffer, waiting, setting and
 * closing them, and OutputDebugStringA, which hands a string to a debug monitor through them
 * (DBWIN_BUFFER_READY, DBWIN_BUFFER, DBWIN_DATA_READY). The names are shared within one process,
 * which is how RtdView uses them. Built with gcc as kernel32.dll (soname kernel32.dll), which Mono
 * loads for DllImport("kernel32.dll") from beside the exe, and which nirtd.dll links to.
 */
#include <errno.h>
#include <pthread.h>
#include <stdint.h>
#include <stdlib.h>
#include <string.h>
#include <time.h>
#include <unistd.h>

#define WAIT_OBJECT_0 0x00000000
#define WAIT_TIMEOUT 0x00000102
#define WAIT_FAILED 0xFFFFFFFF
#define INFINITE 0xFFFFFFFF
#define DBWIN_SIZE 4096
#define DBWIN_TIMEOUT 1000

typedef enum { EVENT, MAPPING } kind_t;

/* a named object; its handle is its address */
typedef struct object {
    kind_t kind;
    char *name;
    int references;
    int manualReset, signaled;
    pthread_cond_t changed;
    void *memory;
    struct object *next;
} object_t;

static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;
static pthread_mutex_t writer = PTHREAD_MUTEX_INITIALIZER;
static object_t *objects = NULL;

static object_t *find(kind_t kind, const char *name)
{
    object_t *object;
    for (object = objects; name != NULL && object != NULL; object = object->next)
        if (object->kind == kind && object->name != NULL && strcmp(object->name, name) == 0)
            return object;
    return NULL;
}

/* the named object, with one more reference, or a new one */
static object_t *create(kind_t kind, const char *name)
{
    object_t *object;
    pthread_mutex_lock(&lock);
    object = find(kind, name);
    if (object == NULL) {
        object = calloc(1, sizeof(object_t));
        object->kind = kind;
        object->name = name != NULL ? strdup(name) : NULL;
        pthread_cond_init(&object->changed, NULL);
        object->next = objects;
        objects = object;
    }
    object->references++;
    pthread_mutex_unlock(&lock);
    return object;
}

void *CreateEventA(void *attributes, int manualReset, int initialState, const char *name)
{
    object_t *object = create(EVENT, name);
    (void)attributes;
    pthread_mutex_lock(&lock);
    if (object->references == 1) {
        object->manualReset = manualReset;
        object->signaled = initialState;
    }
    pthread_mutex_unlock(&lock);
    return object;
}

int SetEvent(void *handle)
{
    object_t *object = handle;
    pthread_mutex_lock(&lock);
    object->signaled = 1;
    pthread_cond_broadcast(&object->changed);
    pthread_mutex_unlock(&lock);
    return 1;
}

uint32_t WaitForSingleObject(void *handle, uint32_t milliseconds)
{
    object_t *object = handle;
    struct timespec until;
    uint32_t rc = WAIT_OBJECT_0;
    if (object == NULL || object->kind != EVENT)
        return WAIT_FAILED;
    clock_gettime(CLOCK_REALTIME, &until);
    until.tv_sec += milliseconds / 1000;
    until.tv_nsec += (long)(milliseconds % 1000) * 1000000L;
    if (until.tv_nsec >= 1000000000L) {
        until.tv_sec++;
        until.tv_nsec -= 1000000000L;
    }
    pthread_mutex_lock(&lock);
    while (!object->signaled) {
        if (milliseconds == INFINITE) {
            pthread_cond_wait(&object->changed, &lock);
        } else if (pthread_cond_timedwait(&object->changed, &lock, &until) == ETIMEDOUT) {
            rc = object->signaled ? WAIT_OBJECT_0 : WAIT_TIMEOUT;
            break;
        }
    }
    if (rc == WAIT_OBJECT_0 && !object->manualReset)
        object->signaled = 0;
    pthread_mutex_unlock(&lock);
    return rc;
}

void *CreateFileMappingA(void *file, void *attributes, uint32_t protect, uint32_t maximumSizeHigh, uint32_t maximumSizeLow, const char *name)
{
    object_t *object = create(MAPPING, name);
    (void)file;
    (void)attributes;
    (void)protect;
    (void)maximumSizeHigh;
    pthread_mutex_lock(&lock);
    if (object->memory == NULL)
        object->memory = calloc(1, maximumSizeLow > 0 ? maximumSizeLow : 1);
    pthread_mutex_unlock(&lock);
    return object;
}

void *MapViewOfFile(void *mapping, uint32_t desiredAccess, uint32_t offsetHigh, uint32_t offsetLow, size_t bytesToMap)
{
    object_t *object = mapping;
    (void)desiredAccess;
    (void)offsetHigh;
    (void)bytesToMap;
    if (object == NULL || object->kind != MAPPING)
        return NULL;
    return (char *)object->memory + offsetLow;
}

int UnmapViewOfFile(void *baseAddress)
{
    return baseAddress != NULL;
}

/* drops a reference; the last one frees the object */
int CloseHandle(void *handle)
{
    object_t **link;
    pthread_mutex_lock(&lock);
    for (link = &objects; *link != NULL; link = &(*link)->next) {
        object_t *object = *link;
        if (object != handle)
            continue;
        if (--object->references == 0) {
            *link = object->next;
            pthread_cond_destroy(&object->changed);
            free(object->memory);
            free(object->name);
            free(object);
        }
        pthread_mutex_unlock(&lock);
        return 1;
    }
    pthread_mutex_unlock(&lock);
    return 0;
}

/* the named object with one more reference, NULL when nobody created it */
static object_t *open_object(kind_t kind, const char *name)
{
    object_t *object;
    pthread_mutex_lock(&lock);
    object = find(kind, name);
    if (object != NULL)
        object->references++;
    pthread_mutex_unlock(&lock);
    return object;
}

/* hands the string to the monitor when one listens: waits until its buffer is free, writes the
   process id and the text into it and tells it the data is ready */
void OutputDebugStringA(const char *text)
{
    object_t *ready, *data, *buffer;
    pthread_mutex_lock(&writer);
    ready = open_object(EVENT, "DBWIN_BUFFER_READY");
    data = open_object(EVENT, "DBWIN_DATA_READY");
    buffer = open_object(MAPPING, "DBWIN_BUFFER");
    if (ready != NULL && data != NULL && buffer != NULL && WaitForSingleObject(ready, DBWIN_TIMEOUT) == WAIT_OBJECT_0) {
        int32_t pid = (int32_t)getpid();
        memcpy(buffer->memory, &pid, sizeof(pid));
        strncpy((char *)buffer->memory + sizeof(pid), text != NULL ? text : "", DBWIN_SIZE - sizeof(pid) - 1);
        ((char *)buffer->memory)[DBWIN_SIZE - 1] = '\0';
        SetEvent(data);
    }
    if (ready != NULL)
        CloseHandle(ready);
    if (data != NULL)
        CloseHandle(data);
    if (buffer != NULL)
        CloseHandle(buffer);
    pthread_mutex_unlock(&writer);
}
