/*
 * Stand-in for user32 under Mono, which has no window hooks: only the calls the project makes.
 * Built by the project (gcc -shared -fPIC) into the output folder as libuser32.dll.so, which Mono
 * finds for [DllImport("user32.dll")]. Hooks are accepted but never fire on X11; SendMessage
 * (EXTextBox's watermark) does nothing.
 */
#include <stdint.h>

typedef intptr_t (*HOOKPROC)(int nCode, intptr_t wParam, intptr_t lParam);

/* A non-zero handle: the hook id itself. */
intptr_t SetWindowsHookEx(int idHook, HOOKPROC lpfn, intptr_t hMod, uint32_t dwThreadId)
{
    (void)lpfn; (void)hMod; (void)dwThreadId;
    return (intptr_t)idHook;
}

intptr_t SetWindowsHookExW(int idHook, HOOKPROC lpfn, intptr_t hMod, uint32_t dwThreadId)
{
    return SetWindowsHookEx(idHook, lpfn, hMod, dwThreadId);
}

intptr_t SetWindowsHookExA(int idHook, HOOKPROC lpfn, intptr_t hMod, uint32_t dwThreadId)
{
    return SetWindowsHookEx(idHook, lpfn, hMod, dwThreadId);
}

/* No other hook in the chain. */
intptr_t CallNextHookEx(intptr_t hhk, int nCode, intptr_t wParam, intptr_t lParam)
{
    (void)hhk; (void)nCode; (void)wParam; (void)lParam;
    return 0;
}

/* Removal always succeeds (TRUE). */
int UnhookWindowsHookEx(intptr_t hhk)
{
    (void)hhk;
    return 1;
}

/* EM_SETCUEBANNER: no cue text on X11. */
int SendMessage(intptr_t hWnd, int msg, int wParam, const void *lParam)
{
    (void)hWnd; (void)msg; (void)wParam; (void)lParam;
    return 0;
}

int SendMessageW(intptr_t hWnd, int msg, int wParam, const void *lParam)
{
    return SendMessage(hWnd, msg, wParam, lParam);
}
