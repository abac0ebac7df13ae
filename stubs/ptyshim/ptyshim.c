/*
 * Stand-in part: the fiscal printer's serial cable (a COM port) is not here; a socat pty pair
 * stands for it (see ../printer-up.sh). Mono's SerialPort cannot open a pty by itself, so this
 * LD_PRELOAD library, loaded into the viewer, makes a pty behave like a COM port:
 *  - the modem-signal ioctls (TIOCMGET/TIOCMSET/TIOCMBIS/TIOCMBIC) succeed on a pty, TIOCMGET
 *    reporting DTR|RTS|CTS|DSR|CD;
 *  - a second open() of a pty the process already holds open fails with EBUSY, as a COM port
 *    that is open cannot be opened again on Windows.
 * Build: gcc -shared -fPIC -o libptyshim.so ptyshim.c -ldl
 */
#define _GNU_SOURCE
#include <dirent.h>
#include <dlfcn.h>
#include <errno.h>
#include <fcntl.h>
#include <stdarg.h>
#include <stdlib.h>
#include <sys/ioctl.h>
#include <sys/stat.h>
#include <sys/sysmacros.h>
#include <unistd.h>

/* UNIX98 pty slaves (/dev/pts/N) have majors 136..143. */
static int IsPty(int i_nFd, struct stat *o_pStat)
{
    return fstat(i_nFd, o_pStat) == 0 && S_ISCHR(o_pStat->st_mode)
        && major(o_pStat->st_rdev) >= 136 && major(o_pStat->st_rdev) <= 143;
}

int ioctl(int i_nFd, unsigned long i_nRequest, ...)
{
    static int (*s_pRealIoctl)(int, unsigned long, void *);
    struct stat oStat;
    va_list oArgs;
    void *pArg;

    va_start(oArgs, i_nRequest);
    pArg = va_arg(oArgs, void *);
    va_end(oArgs);
    if (!s_pRealIoctl)
        s_pRealIoctl = (int (*)(int, unsigned long, void *))dlsym(RTLD_NEXT, "ioctl");
    if ((i_nRequest == TIOCMGET || i_nRequest == TIOCMSET || i_nRequest == TIOCMBIS || i_nRequest == TIOCMBIC)
        && IsPty(i_nFd, &oStat))
    {
        if (i_nRequest == TIOCMGET)
            *(int *)pArg = TIOCM_DTR | TIOCM_RTS | TIOCM_CTS | TIOCM_DSR | TIOCM_CD;
        return 0;
    }
    return s_pRealIoctl(i_nFd, i_nRequest, pArg);
}

/* A new fd on a pty fails with EBUSY when another fd of this process is on the same pty. */
static int CheckBusy(int i_nFd)
{
    struct stat oNew, oOld;
    struct dirent *pEntry;
    DIR *pDir;
    int nOther, bBusy = 0;

    if (i_nFd < 0 || !IsPty(i_nFd, &oNew) || !(pDir = opendir("/proc/self/fd")))
        return i_nFd;
    while (!bBusy && (pEntry = readdir(pDir)))
    {
        nOther = atoi(pEntry->d_name);
        bBusy = nOther != i_nFd && IsPty(nOther, &oOld) && oOld.st_rdev == oNew.st_rdev;
    }
    closedir(pDir);
    if (!bBusy)
        return i_nFd;
    close(i_nFd);
    errno = EBUSY;
    return -1;
}

#define DEF_OPEN(name)                                                          \
    int name(const char *i_sPath, int i_nFlags, ...)                            \
    {                                                                           \
        static int (*s_pReal)(const char *, int, mode_t);                       \
        va_list oArgs;                                                          \
        mode_t nMode;                                                           \
                                                                                \
        va_start(oArgs, i_nFlags);                                              \
        nMode = (i_nFlags & (O_CREAT | O_TMPFILE)) ? va_arg(oArgs, mode_t) : 0; \
        va_end(oArgs);                                                          \
        if (!s_pReal)                                                           \
            s_pReal = (int (*)(const char *, int, mode_t))dlsym(RTLD_NEXT, #name); \
        return CheckBusy(s_pReal(i_sPath, i_nFlags, nMode));                    \
    }

DEF_OPEN(open)
DEF_OPEN(open64)
