/*
 * stubs/module_native.c: the plain stand-in for the control module's native half and for the Windows and
 * C runtime functions that the managed half (src/Module1.cs) calls. It is not the real native part: it
 * exports only the functions that the managed code calls, each doing the least that lets that code run.
 * src/control.csproj builds it with gcc into libmodule_native.so beside the assembly; control.dll.config
 * maps KERNEL32.dll onto it. memmove and abort come from the C library that it links.
 */
#include <errno.h>
#include <pthread.h>
#include <sched.h>
#include <stdbool.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <unistd.h>

/* operator new and the sized operator delete: the C library's heap. */
void *new(uint64_t size)
{
    return malloc(size);
}

void delete(void *block, uint64_t size)
{
    (void)size;
    free(block);
}

/* EncodePointer and DecodePointer: XOR with a value fixed for the process at load. */
static uintptr_t pointer_key;

__attribute__((constructor)) static void choose_pointer_key(void)
{
    pointer_key = ((uintptr_t)getpid() << 24 ^ (uintptr_t)&pointer_key) | 1;
}

void *EncodePointer(void *ptr)
{
    return (void *)((uintptr_t)ptr ^ pointer_key);
}

void *DecodePointer(void *ptr)
{
    return (void *)((uintptr_t)ptr ^ pointer_key);
}

/* _cexit: the C library's exit work that leaves the process running, here flushing its streams. */
void _cexit(void)
{
    fflush(NULL);
}

/* A Windows critical section: 40 bytes, of which the owner and its entry count make the lock. */
typedef struct {
    void *DebugInfo;
    int32_t LockCount;
    int32_t RecursionCount;
    void *OwningThread;
    void *LockSemaphore;
    uint64_t SpinCount;
} critical_section;

/* The owning thread enters again and counts; any other thread waits until the section is free. */
void EnterCriticalSection(critical_section *section)
{
    void *self = (void *)pthread_self();
    if (__atomic_load_n(&section->OwningThread, __ATOMIC_ACQUIRE) == self) {
        section->RecursionCount++;
        return;
    }
    void *none = NULL;
    while (!__atomic_compare_exchange_n(&section->OwningThread, &none, self, false, __ATOMIC_ACQUIRE, __ATOMIC_RELAXED)) {
        none = NULL;
        sched_yield();
    }
    section->RecursionCount = 1;
}

/* An exception_ptr: the exception object and the count of the pointers that share it. */
typedef struct {
    void *object;
    int64_t *count;
} exception_ptr;

void __ExceptionPtrCopy(exception_ptr *destination, const exception_ptr *source)
{
    destination->object = source->object;
    destination->count = source->count;
    if (destination->count)
        __atomic_add_fetch(destination->count, 1, __ATOMIC_ACQ_REL);
}

void __ExceptionPtrDestroy(exception_ptr *ptr)
{
    if (ptr->count && __atomic_sub_fetch(ptr->count, 1, __ATOMIC_ACQ_REL) == 0) {
        free(ptr->object);
        free(ptr->count);
    }
}

/* The operative factory: how many registrations it has taken, then their numbers in order. */
#define FACTORY_CAPACITY 1023

typedef struct {
    int32_t count;
    int32_t numbers[FACTORY_CAPACITY];
} operative_factory;

operative_factory *CreateOperativeFactory(void)
{
    return calloc(1, sizeof(operative_factory));
}

static void register_operative(operative_factory *factory, int32_t number)
{
    if (factory->count < FACTORY_CAPACITY)
        factory->numbers[factory->count++] = number;
}

/* RegisterOperativeNNN records NNN (1NNN - 1000 keeps a leading 0 from reading as octal). */
#define OPERATIVE(n) \
    void RegisterOperative##n(operative_factory *factory) { register_operative(factory, 1##n - 1000); }

OPERATIVE(001) OPERATIVE(002) OPERATIVE(003) OPERATIVE(004) OPERATIVE(005) OPERATIVE(008) OPERATIVE(009) OPERATIVE(010)
OPERATIVE(011) OPERATIVE(013) OPERATIVE(014) OPERATIVE(017) OPERATIVE(018) OPERATIVE(019) OPERATIVE(020) OPERATIVE(021)
OPERATIVE(022) OPERATIVE(023) OPERATIVE(024) OPERATIVE(025) OPERATIVE(026) OPERATIVE(027) OPERATIVE(028) OPERATIVE(029)
OPERATIVE(030) OPERATIVE(031) OPERATIVE(032) OPERATIVE(033) OPERATIVE(034) OPERATIVE(035) OPERATIVE(036) OPERATIVE(037)
OPERATIVE(038) OPERATIVE(039) OPERATIVE(040) OPERATIVE(041) OPERATIVE(042) OPERATIVE(045) OPERATIVE(047) OPERATIVE(048)
OPERATIVE(049) OPERATIVE(050) OPERATIVE(051) OPERATIVE(052) OPERATIVE(053) OPERATIVE(054) OPERATIVE(055) OPERATIVE(056)
OPERATIVE(063) OPERATIVE(064) OPERATIVE(065) OPERATIVE(066) OPERATIVE(067) OPERATIVE(068) OPERATIVE(069) OPERATIVE(070)
OPERATIVE(071) OPERATIVE(072) OPERATIVE(073) OPERATIVE(074) OPERATIVE(075) OPERATIVE(076) OPERATIVE(077) OPERATIVE(078)
OPERATIVE(079) OPERATIVE(080) OPERATIVE(081) OPERATIVE(082) OPERATIVE(083) OPERATIVE(085) OPERATIVE(086) OPERATIVE(087)
OPERATIVE(088) OPERATIVE(089) OPERATIVE(091) OPERATIVE(092) OPERATIVE(093) OPERATIVE(094) OPERATIVE(095) OPERATIVE(096)
OPERATIVE(097) OPERATIVE(098) OPERATIVE(099) OPERATIVE(100) OPERATIVE(101) OPERATIVE(102) OPERATIVE(103) OPERATIVE(104)
OPERATIVE(105) OPERATIVE(106) OPERATIVE(107) OPERATIVE(108) OPERATIVE(109) OPERATIVE(110) OPERATIVE(111) OPERATIVE(112)
OPERATIVE(113) OPERATIVE(114) OPERATIVE(115) OPERATIVE(116) OPERATIVE(117) OPERATIVE(118) OPERATIVE(119) OPERATIVE(121)
OPERATIVE(123) OPERATIVE(124) OPERATIVE(125) OPERATIVE(126) OPERATIVE(127) OPERATIVE(128) OPERATIVE(129) OPERATIVE(130)
OPERATIVE(131) OPERATIVE(132) OPERATIVE(134) OPERATIVE(135) OPERATIVE(136) OPERATIVE(137) OPERATIVE(138) OPERATIVE(139)
OPERATIVE(140) OPERATIVE(141) OPERATIVE(142) OPERATIVE(143) OPERATIVE(144) OPERATIVE(145) OPERATIVE(146) OPERATIVE(147)
OPERATIVE(148) OPERATIVE(149) OPERATIVE(152) OPERATIVE(153) OPERATIVE(154) OPERATIVE(155) OPERATIVE(156) OPERATIVE(157)
OPERATIVE(158) OPERATIVE(159) OPERATIVE(161) OPERATIVE(162) OPERATIVE(163) OPERATIVE(164) OPERATIVE(165) OPERATIVE(166)
OPERATIVE(167) OPERATIVE(168) OPERATIVE(169) OPERATIVE(170) OPERATIVE(171) OPERATIVE(172) OPERATIVE(173) OPERATIVE(174)
OPERATIVE(175) OPERATIVE(176) OPERATIVE(177) OPERATIVE(179) OPERATIVE(180) OPERATIVE(181) OPERATIVE(182) OPERATIVE(183)
OPERATIVE(184) OPERATIVE(186) OPERATIVE(187) OPERATIVE(189) OPERATIVE(190) OPERATIVE(191) OPERATIVE(192) OPERATIVE(193)
OPERATIVE(194) OPERATIVE(195) OPERATIVE(196) OPERATIVE(197) OPERATIVE(198) OPERATIVE(199) OPERATIVE(200) OPERATIVE(201)
OPERATIVE(203) OPERATIVE(204) OPERATIVE(205) OPERATIVE(206) OPERATIVE(207) OPERATIVE(209) OPERATIVE(210) OPERATIVE(211)
OPERATIVE(212) OPERATIVE(213)

/* The engine: a 632-byte block from new that holds its factory; destroying it lets go of the factory. */
typedef struct {
    operative_factory *factory;
    char rest[624];
} engine;

engine *CreateEngine(void *args, operative_factory *factory, void *shared_memory)
{
    (void)args;
    (void)shared_memory;
    engine *created = new(sizeof(engine));
    memset(created, 0, sizeof(engine));
    created->factory = factory;
    return created;
}

void DestroyEngine(engine *self)
{
    self->factory = NULL;
}

/* A stream over a socket: a socket_abc here is a socket's file descriptor, and the stream reads its lines
 * until the end of the stream. */
typedef struct {
    int fd;
    bool ended;
    size_t length;
    char buffer[4096];
} line_stream;

line_stream *CreateStream(const int *socket)
{
    line_stream *stream = calloc(1, sizeof(line_stream));
    stream->fd = *socket;
    return stream;
}

/* The length of the next line with its newline. With no line left it waits, as a read on an idle socket does,
 * and returns 0 when a signal ends the wait, so that the runtime can stop the thread. After the end of the
 * stream, or with a full buffer and no newline, it never reads again: it waits for a signal, then returns 0. */
static size_t next_line(line_stream *stream)
{
    char *end;
    while (!(end = memchr(stream->buffer, '\n', stream->length))) {
        if (stream->ended || stream->length == sizeof stream->buffer) {
            pause();
            return 0;
        }
        ssize_t got = read(stream->fd, stream->buffer + stream->length, sizeof stream->buffer - stream->length);
        if (got < 0 && errno == EINTR)
            return 0;
        if (got <= 0)
            stream->ended = true;
        else
            stream->length += (size_t)got;
    }
    return (size_t)(end - stream->buffer) + 1;
}

/* Handles the next line, if a signal did not end the wait for it: counts it in the server's first 4 bytes and
 * answers it by writing it back. */
static void handle_line(int32_t *handled, line_stream *stream)
{
    size_t length = next_line(stream);
    if (length == 0)
        return;
    __atomic_add_fetch(handled, 1, __ATOMIC_RELEASE);
    if (write(stream->fd, stream->buffer, length) < 0)
        perror("module_native: write");
    stream->length -= length;
    memmove(stream->buffer, stream->buffer + length, stream->length);
}

void HandleCommand(int32_t *server, line_stream *stream, void *command, void *response)
{
    (void)command;
    (void)response;
    handle_line(server, stream);
}

bool ServeResponse(int32_t *server, line_stream *stream, void *response)
{
    (void)response;
    handle_line(server, stream);
    return true;
}
