/*
 * Stand-in for Windows' user32.dll: only the two calls that src/Logic/Player.cs makes.
 * Built as libuser32.so beside SharpAlarm.exe, where Mono finds it for DllImport("user32.dll").
 * The "Winamp v1.x" window is the stand-in player (winamp-standin.sh) while it holds its named
 * pipe open: $WINAMP_STANDIN, by default /tmp/winamp-standin.
 */
#include <fcntl.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <unistd.h>

/* Fails when no stand-in player reads the pipe: a non-blocking open for writing needs a reader. */
static int openPlayer(void)
{
    const char *path = getenv("WINAMP_STANDIN");
    return open(path != NULL ? path : "/tmp/winamp-standin", O_WRONLY | O_NONBLOCK);
}

void *FindWindow(const char *lpClassName, const char *lpWindowName)
{
    int fd;
    if (lpClassName == NULL || strcmp(lpClassName, "Winamp v1.x") != 0)
        return NULL;
    fd = openPlayer();
    if (fd < 0)
        return NULL;
    close(fd);
    return (void *)1;
}

/* Hands "message id" to the stand-in player as one line. */
int SendMessageA(void *hwnd, int wMsg, int wParam, unsigned int lParam)
{
    char line[32];
    int fd, length;
    if (hwnd == NULL)
        return 0;
    fd = openPlayer();
    if (fd < 0)
        return 0;
    length = snprintf(line, sizeof line, "%d %d\n", wMsg, wParam);
    write(fd, line, length);
    close(fd);
    return 0;
}
