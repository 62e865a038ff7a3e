/*
 * Stand-in for the Windows library user32.dll, for running the program on
 * Linux under Mono. Built as libUser32.so and libuser32.so, since the code
 * imports both spellings. Only the entry points that the code calls.
 */
#include <pthread.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>

#define MAX_MESSAGES 256

static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;
static char *messages[MAX_MESSAGES];
static int nmessages;

/* Each distinct name (compared without case, as on Windows) gets its own
   number from 0xC000 up. CharSet.Auto passes the name as UTF-8 under Mono. */
int RegisterWindowMessage(const char *name)
{
    int i, id = 0;

    if (!name || !*name)
        return 0;
    pthread_mutex_lock(&lock);
    for (i = 0; i < nmessages && !id; i++)
        if (strcasecmp(messages[i], name) == 0)
            id = 0xC000 + i;
    if (!id && nmessages < MAX_MESSAGES) {
        messages[nmessages] = strdup(name);
        id = 0xC000 + nmessages++;
    }
    pthread_mutex_unlock(&lock);
    return id;
}

/* There are no windows to post to; the message is accepted. */
int PostMessage(void *hwnd, int msg, int wparam, int lparam)
{
    (void)hwnd;
    (void)msg;
    (void)wparam;
    (void)lparam;
    return 1;
}

/* A dummy device context, for gdi32's GetDeviceCaps. */
void *GetDC(void *hwnd)
{
    (void)hwnd;
    return (void *)1;
}

int ReleaseDC(void *hwnd, void *hdc)
{
    (void)hwnd;
    (void)hdc;
    return 1;
}
